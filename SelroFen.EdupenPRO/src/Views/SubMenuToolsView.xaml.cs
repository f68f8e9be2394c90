using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// SubMenuToolsView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SubMenuToolsView : UserControl
    {
        public SubMenuToolsView()
        {
            InitializeComponent();
        }
    }
}
