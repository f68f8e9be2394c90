/*
 * Wraps a camera clip item for the view. Image bytes from a saved model become a BitmapSource. A
 * live Image control can be attached and handed to CapDeviceManager, and its source is cleared
 * when the view unloads.
 */
using System.Windows.Media.Imaging;

using SelroFen.EdupenPRO.Models;
using SelroFen.EdupenPRO.WebCam;
using System.Windows.Controls;


namespace SelroFen.EdupenPRO.ViewModels
{
    public class CamClipItemViewModel : ClipItemViewModel
    {
        //내장 카메라 자신만 쓰이는 것 
        private Image _container;
        private BitmapSource _bitmapSrc;

        public CamClipItemViewModel()
        {
        }

        public CamClipItemViewModel(CamClipItem model) : base(model)
        {
            // Without image bytes, BitmapSrc stays null.
            if (model.ImageBytes != null)
            {
                BitmapSrc = BitmapSourceHelper.GetBitmapSource(model.ImageBytes);
            }
        }

        public UserControl Btns
        {
            get
            {
                // This always returns null, so the item supplies no button control.
                return null;
            }
        }

        public BitmapSource BitmapSrc
        {
            get
            {
                return _bitmapSrc;
            }
            set
            {
                _bitmapSrc = value;
                OnPropertyChanged("BitmapSrc");
            }
        }

        public void SetCamContainer(Image container)
        {
            _container = container;

            CapDeviceManager.SetSource(_container);
        }

        /// <summary>
        /// Call this only after SetCamContainer; before that, _container is null and this line
        /// throws.
        /// </summary>
        public void UnLoaded()
        {
            _container.Source = null;
        }


        public override ClipItem GetModel()
        {
            // This returns null, so callers asking this item for a model get none.
            return null;
        }

        public override ClipItemViewModel GetCopy()
        {
            // The copy shares the same BitmapSource instance but has no container attached.
            var vm = new CamClipItemViewModel();
            vm.BitmapSrc = BitmapSrc;

            return vm;
        }
    }
}
