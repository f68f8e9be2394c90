namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// SubMenuMenuView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SubMenuMenuView
    {
        /// <summary>
        /// Loads the XAML content; this view holds no other logic.
        /// </summary>
        public SubMenuMenuView()
        {
            InitializeComponent();
        }
    }
}
