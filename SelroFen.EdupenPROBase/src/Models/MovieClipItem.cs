using System;

namespace SelroFen.EdupenPRO.Models
{
    /// <summary>
    /// Saved movie clip; the movie itself stays where MediaPath points.
    /// </summary>
    [Serializable]
    public class MovieClipItem : ClipItem
    {
        public string MediaPath { get; set; }
    }
}
