namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// View model base that reaches the application's shared view models.
    /// </summary>
    public abstract class EdupenPROViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Each property returns a shared singleton and creates it on first read. The first read of
        /// DocManager also runs its create-new command.
        /// </summary>
        public AppManagerViewModel AppManager
        {
            get { return AppManagerViewModel.Instance; }
        }

        public DocManagerViewModel DocManager
        {
            get { return DocManagerViewModel.Instance; }
        }

        public DocEditorViewModel DocEditor
        {
            get { return DocEditorViewModel.Instance; }
        }

        public PageEditorViewModel PageEditor
        {
            get { return PageEditorViewModel.Instance; }
        }

        public WindowManagerViewModel WindowManager
        {
            get { return WindowManagerViewModel.Instance; }
        }

        public LocalizedStringViewModel LocalizedString
        {
            get { return LocalizedStringViewModel.Instance; }
        }
    }
}
