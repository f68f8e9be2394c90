using System.Windows.Controls;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// SubMenuEraserView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SubMenuEraserView : UserControl
    {
        public SubMenuEraserView()
        {
            InitializeComponent();
        }
    }
}
