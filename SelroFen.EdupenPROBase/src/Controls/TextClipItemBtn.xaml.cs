using System.Windows;
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Controls
{
    /// <summary>
    /// TextClipItemBtn.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TextClipItemBtn : UserControl
    {
        #region [Constructor]

        /// <summary>
        /// Only hosts the TextInputBox declared in its XAML; no behaviour here.
        /// </summary>
        public TextClipItemBtn()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
