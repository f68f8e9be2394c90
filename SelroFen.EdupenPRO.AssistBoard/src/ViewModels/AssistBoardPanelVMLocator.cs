namespace SelroFen.EdupenPRO.AssistBoard.ViewModels
{
    /// <summary>
    /// 교시대 패널 VM을 위한 Locator
    /// </summary>
    public class AssistBoardPanelVMLocator
    {
        /// <summary>
        /// Hands out the single shared panel view model so XAML can bind to it through this
        /// locator.
        /// </summary>
        public AssistBoardPanelViewModel AssistBoardPanel
        {
            get
            {
                return AssistBoardPanelViewModel.Instance;
            }
        }
    }
}
