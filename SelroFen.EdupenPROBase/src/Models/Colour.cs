using System;

namespace SelroFen.EdupenPRO.Models
{
    /// <summary>
    /// Saved colour as alpha, red, green and blue bytes, so the page model holds no WPF type.
    /// </summary>
    [Serializable]
    public class Colour
    {
        public Colour()
        {
        }

        public Colour(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }
}
