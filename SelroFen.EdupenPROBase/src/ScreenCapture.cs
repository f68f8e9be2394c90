/*
 * Copies a rectangle of the screen into a WPF bitmap, optionally hiding every open application
 * window first so that none of them appears in the image. The GDI+ bitmap is encoded as PNG into a
 * memory stream and then decoded as a BitmapImage. CaptureCurrentWindow passes the current
 * screen's device bounds as the rectangle.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace SelroFen.EdupenPRO
{
    using System.Drawing;

    using SelroFen.EdupenPRO.ViewModels;

    public static class ScreenCapture
    {
        public static BitmapSource Capture(bool hideCurrentWindow, Rect area)
        {
            if (hideCurrentWindow)
            {
                for (int i = 0; i < Application.Current.Windows.Count; i++)
                {
                    Application.Current.Windows[i].Hide();
                }
            }
            //create a bitmap and using it to construct a graphics, then copy the screen
            //from the graphics to the bitmap
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap((int)area.Width, (int)area.Height);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            // The area's coordinates and size are truncated to whole pixels, so a width of 100.7
            // gives a 100-pixel-wide bitmap.
            System.Drawing.Size size = new System.Drawing.Size((int)area.Width, (int)area.Height);
            graphics.CopyFromScreen((int)area.Left, (int)area.Top, 0, 0, size);
            //convert the bimap to a memory stream
            MemoryStream ms = new MemoryStream();
            bitmap.Save(ms, ImageFormat.Png);
            graphics.Dispose();
            bitmap.Dispose();
            // The stream must be rewound before the BitmapImage reads it; otherwise decoding would
            // start at the end of the PNG data.
            ms.Position = 0;
            //create a BitmapImage from the memory stream
            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = ms;
            bitmapImage.EndInit();
            if (hideCurrentWindow)
            {
                for (int i = 0; i < Application.Current.Windows.Count; i++)
                {
                    Application.Current.Windows[i].Show();
                }
            }
            return bitmapImage;
        }
        public static BitmapSource CaptureCurrentWindow(bool hideCurrentWindow)
        {
            Rect area = WindowManagerViewModel.Instance.CurrentScreen.DeviceBounds;
            return Capture(hideCurrentWindow, area);
        }
    }
}
