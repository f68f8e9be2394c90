namespace SelroFen.EdupenPRO.Views
{
    /// <summary>
    /// SubMenuLanguageView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SubMenuLanguageView
    {
        /// <summary>
        /// Loads the XAML content; this view holds no other logic.
        /// </summary>
        public SubMenuLanguageView()
        {
            InitializeComponent();
        }
    }
}
