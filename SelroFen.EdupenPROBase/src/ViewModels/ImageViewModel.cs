/*
 * Pairs a bitmap with a display name for data binding. Each setter raises a change notification
 * named after its property, so bound views refresh whenever either value is replaced.
 */
using System.Windows.Media.Imaging;
using System.Windows;

namespace SelroFen.EdupenPRO.ViewModels
{
    public class ImageViewModel : ViewModelBase
    {
        private BitmapSource _source;
        private string _name;

        public ImageViewModel(BitmapSource source, string name)
        {

            this.Source = source;
            this.Name = name;
        }

        public BitmapSource Source
        {
            get { return _source; }
            set
            {
                _source = value;
                // This string must match the property name for bindings to update.
                OnPropertyChanged("Source");
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
    }
}
