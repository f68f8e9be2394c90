/*
 * Reports each monitor's full and working bounds in WPF device-independent units by wrapping a
 * Windows Forms Screen and rescaling its pixel rectangles. AllScreens and Primary build fresh
 * wrappers on each call, and both bound properties pass through ToDips, which reads the desktop's
 * DPI each time it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// A monitor, with its bounds in device-independent units (1/96 inch) as WPF windows use them.
    /// </summary>
    public class WpfScreen
    {
        private readonly System.Windows.Forms.Screen _screen;

        private WpfScreen(System.Windows.Forms.Screen screen)
        {
            _screen = screen;
        }

        public static IEnumerable<WpfScreen> AllScreens()
        {
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                yield return new WpfScreen(screen);
            }
        }

        public static WpfScreen Primary
        {
            get { return new WpfScreen(System.Windows.Forms.Screen.PrimaryScreen); }
        }

        /// <summary>
        /// The whole screen.
        /// </summary>
        public Rect DeviceBounds
        {
            get { return ToDips(_screen.Bounds); }
        }

        /// <summary>
        /// The screen less the taskbar and docked bars.
        /// </summary>
        public Rect WorkingArea
        {
            get { return ToDips(_screen.WorkingArea); }
        }

        private static Rect ToDips(System.Drawing.Rectangle pixels)
        {
            double scaleX, scaleY;
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                // Example: at 144 DPI the factor is 96/144 ≈ 0.667, so a 1920×1080 pixel screen
                // becomes 1280×720; the same factor is applied to every screen's rectangle.
                scaleX = 96.0 / graphics.DpiX;
                scaleY = 96.0 / graphics.DpiY;
            }

            return new Rect(pixels.X * scaleX, pixels.Y * scaleY, pixels.Width * scaleX, pixels.Height * scaleY);
        }
    }
}
