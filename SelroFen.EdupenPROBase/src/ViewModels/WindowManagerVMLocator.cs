namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// Blend에서 WindowManager ViewModel에 접근하기 위한 용도
    /// </summary>
    public class WindowManagerVMLocator
    {
        /// <summary>
        /// Every locator returns the same shared view model instance.
        /// </summary>
        public WindowManagerViewModel WindowManager
        {
            get
            {
                return WindowManagerViewModel.Instance;
            }
        }
    }
}
