using System;

namespace SelroFen.EdupenPRO.Models
{
    /// <summary>
    /// Saved picture clip; the picture is kept as encoded image bytes.
    /// </summary>
    [Serializable]
    public class ImageClipItem : ClipItem
    {
        public byte[] ImageBytes { get; set; }
    }
}
