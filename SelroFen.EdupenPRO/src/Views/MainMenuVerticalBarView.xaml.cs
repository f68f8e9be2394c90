namespace SelroFen.EdupenPRO.Views {
    
    
    /// <summary>
    /// MainMenuVerticalBarView
    /// </summary>
    public partial class MainMenuVerticalBarView : System.Windows.Controls.UserControl {
        
        public MainMenuVerticalBarView() {
            InitializeComponent();
        }
    }
}
