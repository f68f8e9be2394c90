using SelroFen.EdupenPRO.PlugInBoards.Views;

namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// SubMenuWindowView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SubMenuWindowView
    {
        /// <summary>
        /// Loads the XAML content; this view holds no other logic.
        /// </summary>
        public SubMenuWindowView()
        {
            InitializeComponent();
        }
    }
}
