/*
 * Holds the menu window's layout state: where the main menu bar sits (left, right, top, bottom or
 * floating), which side bar is shown, and the margin that keeps the assist board clear of both.
 * The five menu-position flags stay mutually exclusive because each setter that receives true
 * clears the other four through their own setters. Each docked-position and side-bar setter ends
 * by recomputing AssistBoardMargin, and a change of MainMenuBar's MainMenuButtonSize recomputes it
 * too, so the margin follows layout changes. One lazily created instance is shared through
 * Instance.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 메뉴 창의 뷰모델입니다.
    /// </summary>
    public class MenuWindowViewModel : EdupenPROViewModelBase
    {
        /// <summary>
        /// 흐름 메뉴 상태를 구분합니다.
        /// </summary>
        public enum MainMenuState
        {
            Bottom,
            Top,
            Left,
            Right,
            Float
        }

        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static MenuWindowViewModel Instance
        {
            // Created on first read; later reads return the same object, so all bindings and
            // callers share one layout state.
            get
            {
                if (_instance == null)
                {
                    _instance = new MenuWindowViewModel();
                }
                return _instance;
            }
        }
        private static MenuWindowViewModel _instance;

        /// <summary>
        /// 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        private MenuWindowViewModel()
        {
            // Goes through the Bottom setter rather than the field, so the other flags are cleared
            // and the margin is computed at once; with a button size of, say, 48 the margin starts
            // as Bottom 48 and 0 on the other sides.
            IsVisibleMainMenuBottom = true;
            // The button size feeds the margin of a docked menu, so a size change must recompute
            // it; other property changes of the bar are ignored.
            MainMenuBar.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "MainMenuButtonSize")
                {
                    UpdateAssistBoardMargin();
                }
            };
        }

        /// <summary>
        /// 메뉴 막대 뷰모델을 참조합니다.
        /// </summary>
        public MainMenuBarViewModel MainMenuBar { get { return MainMenuBarViewModel.Instance; } }

        /// <summary>
        /// 흐름 메뉴의 좌측 노출 상태를 얻거나 설정합니다.
        /// </summary>
        public bool IsVisibleMainMenuLeft
        {
            get { return _isVisibleMainMenuLeft; }
            set
            {
                _isVisibleMainMenuLeft = value;
                // Raised even when the value is unchanged, since this setter has no equality
                // check; the same holds for the other menu and side-bar flags.
                OnPropertyChanged("IsVisibleMainMenuLeft");

                // Only true cascades: the other setters then receive false, which clears nothing
                // further, so the chain stops after one level. Setting false leaves all five flags
                // false rather than moving the menu elsewhere.
                if (value)
                {
                    IsVisibleMainMenuRight = false;
                    IsVisibleMainMenuBottom = false;
                    IsVisibleMainMenuTop = false;
                    IsVisibleMainMenuFloat = false;
                }
                UpdateAssistBoardMargin();
            }
        }
        private bool _isVisibleMainMenuLeft;

        /// <summary>
        /// 흐름 메뉴의 우측 노출 상태를 얻거나 설정합니다.
        /// </summary>
        public bool IsVisibleMainMenuRight
        {
            get { return _isVisibleMainMenuRight; }
            set
            {
                _isVisibleMainMenuRight = value;
                OnPropertyChanged("IsVisibleMainMenuRight");
                if (value)
                {
                    IsVisibleMainMenuLeft = false;
                    IsVisibleMainMenuBottom = false;
                    IsVisibleMainMenuTop = false;
                    IsVisibleMainMenuFloat = false;
                }
                UpdateAssistBoardMargin();
            }
        }
        private bool _isVisibleMainMenuRight;

        /// <summary>
        /// 흐름 메뉴의 하단 노출 상태를 얻거나 설정합니다.
        /// </summary>
        public bool IsVisibleMainMenuBottom
        {
            get { return _isVisibleMainMenuBottom; }
            set
            {
                _isVisibleMainMenuBottom = value;
                OnPropertyChanged("IsVisibleMainMenuBottom");
                // Same exclusivity rule as the Left setter; each cleared flag's setter also
                // recomputes the margin, so the margin is refreshed several times before the final
                // call below.
                if (value)
                {
                    IsVisibleMainMenuLeft = false;
                    IsVisibleMainMenuRight = false;
                    IsVisibleMainMenuTop = false;
                    IsVisibleMainMenuFloat = false;
                }
                UpdateAssistBoardMargin();
            }
        }
        private bool _isVisibleMainMenuBottom;

        /// <summary>
        /// 흐름 메뉴의 상단 노출 상태를 얻거나 설정합니다.
        /// </summary>
        public bool IsVisibleMainMenuTop
        {
            get { return _isVisibleMainMenuTop; }
            set
            {
                _isVisibleMainMenuTop = value;
                OnPropertyChanged("IsVisibleMainMenuTop");
                if (value)
                {
                    IsVisibleMainMenuLeft = false;
                    IsVisibleMainMenuRight = false;
                    IsVisibleMainMenuBottom = false;
                    IsVisibleMainMenuFloat = false;
                }
                UpdateAssistBoardMargin();
            }
        }
        private bool _isVisibleMainMenuTop;

        /// <summary>
        /// 흐름 메뉴의 부유 상태를 얻거나 설정합니다.
        /// </summary>
        public bool IsVisibleMainMenuFloat
        {
            get { return _isVisibleMainMenuFloat; }
            set
            {
                _isVisibleMainMenuFloat = value;
                OnPropertyChanged("IsVisibleMainMenuFloat");
                // Float clears the docked flags but does not call UpdateAssistBoardMargin itself:
                // a floating menu adds no margin, and the cleared setters' own calls already drop
                // the old menu's margin. Setting Float to false therefore leaves the margin as it
                // was.
                if (value)
                {
                    IsVisibleMainMenuLeft = false;
                    IsVisibleMainMenuRight = false;
                    IsVisibleMainMenuBottom = false;
                    IsVisibleMainMenuTop = false;
                }
            }
        }
        private bool _isVisibleMainMenuFloat;

        /// <summary>
        /// 부유 메뉴의 표시 상태를 얻거나 설정합니다.
        /// </summary>
        public Visibility MainMenuFloatVisibility
        {
            get { return _mainMenuFloatVisibility; }
            set
            {
                _mainMenuFloatVisibility = value;
                OnPropertyChanged("MainMenuFloatVisibility");
            }
        }
        /// <summary>
        /// Not linked to IsVisibleMainMenuFloat; it starts as Visibility.Visible, the enum's
        /// default value, and changes only when assigned directly.
        /// </summary>
        private Visibility _mainMenuFloatVisibility;

        /// <summary>
        /// 레코더 상태를 얻거나 설정합니다.
        /// </summary>
        public bool IsVisibleRecorder
        {
            get { return _isVisibleRecorder; }
            set
            {
                _isVisibleRecorder = value;
                OnPropertyChanged("IsVisibleRecorder");
            }
        }
        private bool _isVisibleRecorder;

        /// <summary>
        /// 좌측 사이드 바 표시 여부를 얻거나 설정합니다.
        /// </summary>
        public bool IsVisibleLeftSideBar
        {
            get { return _isVisibleLeftSideBar; }
            set
            {
                _isVisibleLeftSideBar = value;
                OnPropertyChanged("IsVisibleLeftSideBar");
                // Turning the left bar on turns the right one off first, and that setter collapses
                // SideBarVisibility, so Visible must be set after the call or the bar would stay
                // hidden.
                if (_isVisibleLeftSideBar)
                {
                    IsVisibleRightSideBar = false;
                    SideBarDock = Dock.Left;
                    SideBarVisibility = Visibility.Visible;
                }
                else
                {
                    // The two flags share one panel, so setting either flag to false collapses it.
                    SideBarVisibility = Visibility.Collapsed;
                }
                UpdateAssistBoardMargin();
            }
        }
        private bool _isVisibleLeftSideBar;

        /// <summary>
        /// 우측 사이드 바 표시 여부를 얻거나 설정합니다.
        /// </summary>
        public bool IsVisibleRightSideBar
        {
            get { return _isVisibleRightSideBar; }
            set
            {
                _isVisibleRightSideBar = value;
                OnPropertyChanged("IsVisibleRightSideBar");
                // Mirror of the left bar: the cleared left flag collapses the panel, and the dock
                // and visibility below then move it to the right and show it.
                if (_isVisibleRightSideBar)
                {
                    IsVisibleLeftSideBar = false;
                    SideBarDock = Dock.Right;
                    SideBarVisibility = Visibility.Visible;
                }
                else
                {
                    SideBarVisibility = Visibility.Collapsed;
                }
                UpdateAssistBoardMargin();
            }
        }
        private bool _isVisibleRightSideBar;

        /// <summary>
        /// 사이드 바 표시 상태를 얻거나 설정합니다.
        /// </summary>
        public Visibility SideBarVisibility
        {
            get { return _sideBarVisibility; }
            set
            {
                // Equal values return early, so repeated collapses from the side-bar setters raise
                // no extra notifications.
                if (_sideBarVisibility == value)
                {
                    return;
                }
                _sideBarVisibility = value;
                OnPropertyChanged("SideBarVisibility");
            }
        }
        private Visibility _sideBarVisibility = Visibility.Collapsed;

        /// <summary>
        /// 사이드 바 부착 상태를 얻거나 설정합니다.
        /// </summary>
        public Dock SideBarDock
        {
            get { return _sideBarDock; }
            set
            {
                // Dock.Left is the enum's default, so a first assignment of Left returns here with
                // no notification; the side-bar setters recompute the margin themselves anyway.
                if (_sideBarDock == value)
                {
                    return;
                }
                _sideBarDock = value;
                OnPropertyChanged("SideBarDock");
                UpdateAssistBoardMargin();
            }
        }
        private Dock _sideBarDock;

        /// <summary>
        /// 도구 도우미 보드의 여백을 업데이트합니다.
        /// </summary>
        private void UpdateAssistBoardMargin()
        {
            // Built from zero on every call rather than adjusted, so nothing accumulates across
            // calls. Each side bar reserves a fixed 160 and a docked menu adds MainMenuButtonSize
            // on its side; the floating menu adds nothing. Example: left side bar plus left menu
            // with a button size of 60 gives Left 220 and 0 on the other sides.
            var newMargin = new Thickness();
            if (IsVisibleLeftSideBar)
            {
                newMargin.Left += 160;
            }

            if (IsVisibleRightSideBar)
            {
                newMargin.Right += 160;
            }

            if (IsVisibleMainMenuLeft)
            {
                newMargin.Left += MainMenuBar.MainMenuButtonSize;
            }

            if (IsVisibleMainMenuRight)
            {
                newMargin.Right += MainMenuBar.MainMenuButtonSize;
            }

            if (IsVisibleMainMenuBottom)
            {
                newMargin.Bottom += MainMenuBar.MainMenuButtonSize;
            }

            if (IsVisibleMainMenuTop)
            {
                newMargin.Top += MainMenuBar.MainMenuButtonSize;
            }

            // Always assigns and notifies, even when the new margin equals the old one.
            AssistBoardMargin = newMargin;
        }

        /// <summary>
        /// 도구 도우미 보드의 여백을 얻거나 설정합니다.
        /// </summary>
        public Thickness AssistBoardMargin
        {
            get { return _assistBoardMargin; }
            set
            {
                _assistBoardMargin = value;
                OnPropertyChanged("AssistBoardMargin");
            }
        }
        private Thickness _assistBoardMargin;
    }
}
