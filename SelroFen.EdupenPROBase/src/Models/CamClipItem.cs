using System;

namespace SelroFen.EdupenPRO.Models
{
    /// <summary>
    /// Camera clip; the snapshot is kept as encoded image bytes.
    /// </summary>
    [Serializable]
    public class CamClipItem : ClipItem
    {
        public byte[] ImageBytes { get; set; }
    }
}
