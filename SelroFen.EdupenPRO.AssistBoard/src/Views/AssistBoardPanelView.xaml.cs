/*
 * Code-behind for the panel view. Its constructor only loads the XAML markup through
 * InitializeComponent.
 */
namespace SelroFen.EdupenPRO.AssistBoard.Views {
    using System.Windows.Controls;
    
    
    /// <summary>
    /// AssistBoardPanelView
    /// </summary>
    public partial class AssistBoardPanelView : UserControl {
        
        public AssistBoardPanelView() {
            InitializeComponent();
        }
    }
}
