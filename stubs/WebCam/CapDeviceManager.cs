// STAND-IN: the webcam capture device manager. The real one drives a camera device, which this
// build does not have; this plain stand-in only lets the camera clip's code run. It shows no
// picture: the clip's image stays empty.
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.WebCam
{
    public static class CapDeviceManager
    {
        /// <summary>
        /// Would show the camera's live picture in container; with no camera it clears it.
        /// </summary>
        public static void SetSource(Image container)
        {
            container.Source = null;
        }
    }
}
