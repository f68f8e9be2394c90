namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 메인 메뉴의 뷰 모델입니다. The current sub menu state chooses the sub menu shown.
    /// </summary>
    public class MainMenuViewModel : EdupenPROViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static MainMenuViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MainMenuViewModel();
                }
                return _instance;
            }
        }
        private static MainMenuViewModel _instance;

        private MainMenuViewModel()
        {
        }

        /// <summary>
        /// HPen shares the pen sub menu, drawing as a highlighter.
        /// </summary>
        public enum SubMenuState
        {
            Pen,
            HPen,
            Brush,
            Hand,
            Eraser,
            Tools,
            System,
            Window,
            Language,
            Menu
        }

        private SubMenuState _currentSubMenuState;
        /// <summary>
        /// Setting a state activates its sub menu, so the page's input mode follows it.
        /// </summary>
        public SubMenuState CurrentSubMenuState
        {
            get { return _currentSubMenuState; }
            set
            {
                _currentSubMenuState = value;
                OnPropertyChanged("CurrentSubMenuState");

                SubMenuViewModelBase subMenu = GetSubMenu(_currentSubMenuState);
                if (subMenu != null)
                {
                    subMenu.Activate();
                }
            }
        }

        /// <summary>
        /// The language and menu sub menus have no view model of their own.
        /// </summary>
        private static SubMenuViewModelBase GetSubMenu(SubMenuState state)
        {
            switch (state)
            {
                case SubMenuState.Pen:
                case SubMenuState.HPen:
                    return SubMenuPenViewModel.Instance;
                case SubMenuState.Brush:
                    return SubMenuBrushViewModel.Instance;
                case SubMenuState.Hand:
                    return SubMenuHandViewModel.Instance;
                case SubMenuState.Eraser:
                    return SubMenuEraserViewModel.Instance;
                case SubMenuState.Tools:
                    return SubMenuToolsViewModel.Instance;
                case SubMenuState.System:
                    return SubMenuSystemViewModel.Instance;
                case SubMenuState.Window:
                    return SubMenuWindowViewModel.Instance;
                default:
                    return null;
            }
        }
    }
}
