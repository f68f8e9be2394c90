using System;

namespace SelroFen.EdupenPRO.Models
{
    /// <summary>
    /// Saved clip: its place (Left, Top), scale and angle on the page.
    /// </summary>
    [Serializable]
    public class ClipItem
    {
        public bool PosInitialized { get; set; }
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
        public double Angle { get; set; }
        public double Left { get; set; }
        public double Top { get; set; }
    }
}
