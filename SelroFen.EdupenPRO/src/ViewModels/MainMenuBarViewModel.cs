namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 메인 메뉴 바의 뷰 모델입니다: window or drawing mode, and the size of its buttons.
    /// </summary>
    public class MainMenuBarViewModel : EdupenPROViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static MainMenuBarViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MainMenuBarViewModel();
                }
                return _instance;
            }
        }
        private static MainMenuBarViewModel _instance;

        private MainMenuBarViewModel()
        {
        }

        private double _mainMenuButtonSize = 64;
        /// <summary>
        /// Width and height of each menu bar button, and so the thickness of a docked bar.
        /// </summary>
        public double MainMenuButtonSize
        {
            get { return _mainMenuButtonSize; }
            set
            {
                _mainMenuButtonSize = value;
                OnPropertyChanged("MainMenuButtonSize");
            }
        }

        #region CmdToggleWindowMode
        private RelayCommand _cmdToggleWindowMode;
        /// <summary>
        /// Drawing mode shows the page over the desktop; window mode hides it. With no page open,
        /// drawing mode starts a new page.
        /// </summary>
        public RelayCommand CmdToggleWindowMode
        {
            get
            {
                if (_cmdToggleWindowMode == null)
                {
                    _cmdToggleWindowMode = new RelayCommand(ToggleWindowModeExecute);
                }
                return _cmdToggleWindowMode;
            }
        }

        private void ToggleWindowModeExecute()
        {
            if (!WindowManager.IsMainWindowVisible && PageEditor.Page == null)
            {
                DocEditor.CmdAddNewPage.Execute(null);
            }
            else
            {
                WindowManager.CmdToggleMainWindowVisibility.Execute(null);
            }
        }
        #endregion
    }
}
