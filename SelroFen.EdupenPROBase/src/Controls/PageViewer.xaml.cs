using System.Windows;
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Controls
{
    /// <summary>
    /// PageViewer.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PageViewer : UserControl
    {
        /// <summary>
        /// Its XAML shows the bound page; no logic lives here.
        /// </summary>
        public PageViewer()
        {
            this.InitializeComponent();
        }
    }
}
