using System.Windows.Controls;
using SelroFen.EdupenPRO.Models;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// Text written on the page. The saved page has no text clip kind, so it is not saved.
    /// </summary>
    public class TextClipItemViewModel : ClipItemViewModel
    {
        private string _text;

        public TextClipItemViewModel()
        {
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// The text box shown in the clip's adorner.
        /// </summary>
        public UserControl Btns
        {
            get { return new SelroFen.EdupenPRO.Controls.TextClipItemBtn(); }
        }

        public override ClipItem GetModel()
        {
            return null;
        }

        public override ClipItemViewModel GetCopy()
        {
            TextClipItemViewModel ret = new TextClipItemViewModel();
            ret.Text = Text;
            ret.IsAdornerControlVisible = IsAdornerControlVisible;

            return ret;
        }
    }
}
