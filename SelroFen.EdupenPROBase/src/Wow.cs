using System;

namespace SelroFen.EdupenPRO
{
    /// <summary>
    /// What the 64-bit Windows (WOW64) layer means for the program.
    /// </summary>
    public static class Wow
    {
        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }
    }
}
