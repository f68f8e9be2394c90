// STAND-IN: the webcam capture device manager. The real one drives a camera device, which this
// build does not have; this plain stand-in only lets the camera clip's code run. In place of the
// camera's picture it shows a plain grey 320×240 picture.
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SelroFen.EdupenPRO.WebCam
{
    public static class CapDeviceManager
    {
        /// <summary>
        /// Would show the camera's live picture in container; with no camera it shows a blank one.
        /// </summary>
        public static void SetSource(Image container)
        {
            const int width = 320, height = 240;
            byte[] pixels = new byte[width * height];
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = 128;
            }
            container.Source = BitmapSource.Create(width, height, 96, 96, PixelFormats.Gray8, null, pixels, width);
        }
    }
}
