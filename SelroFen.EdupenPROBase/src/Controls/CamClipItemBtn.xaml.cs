using System.Windows;
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Controls
{
    /// <summary>
    /// CamClipItemBtn.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class CamClipItemBtn : UserControl
    {
        /// <summary>
        /// InitializeComponent loads the XAML; named child elements exist only after it returns.
        /// </summary>
        public CamClipItemBtn()
        {
            InitializeComponent();
        }
    }
}
