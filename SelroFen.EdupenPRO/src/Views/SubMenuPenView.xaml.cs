using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// SubMenuPenView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SubMenuPenView : UserControl
    {
        public SubMenuPenView()
        {
            InitializeComponent();
        }
    }
}
