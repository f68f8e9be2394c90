using System.Windows;
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// ImageClipItemView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ImageClipItemView : ClipItemViewBase
    {
        /// <summary>
        /// InitializeComponent loads the XAML; named child elements exist only after it returns.
        /// </summary>
        public ImageClipItemView()
        {
            this.InitializeComponent();
        }
    }
}
