/*
 * Keeps the list of connected screens and the chosen one, rebuilding both whenever display
 * settings or user preferences change. Across rebuilds it keeps the chosen screen by index, or
 * takes the saved index when none is chosen. Choosing a screen saves its index and raises
 * MainWindowPosChanged with that screen and the taskbar flag, and changing the taskbar flag raises
 * it as well. Main-window visibility drives the taskbar flag as its inverse, and a command toggles
 * that visibility.
 */
using System.Collections.ObjectModel;
using System.Threading;
using SelroFen.EdupenPRO.Properties;
using Microsoft.Win32;
namespace SelroFen.EdupenPRO.ViewModels
{
    public class WindowManagerViewModel : EdupenPROViewModelBase
    {
        /// <summary>
        /// Created on first read of Instance; the constructor subscribes to system events, so from
        /// then on the instance follows display changes.
        /// </summary>
        private static WindowManagerViewModel _instance;

        #region Event

        public delegate void WindowPosChangedEventHandler(object sender, WindowPosChangedEventArgs e);

        public event WindowPosChangedEventHandler MainWindowPosChanged;

        #endregion Event

        #region NotificationObject Members

        private ObservableCollection<WpfScreen> _allScreens = new ObservableCollection<WpfScreen>();

        private bool _isMainWindowVisible;
        private bool _isMenuWindowVisible = true;

        private WpfScreen _currentScreen;
        private bool _isTaskBarVisible = true;

        #endregion NotificationObject Memebers

        private RelayCommand _cmdToggleMainWindowVisibility;

        /// <summary>
        /// Singleton
        /// </summary>
        public static WindowManagerViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WindowManagerViewModel();
                }
                return _instance;
            }
        }

        private WindowManagerViewModel()
        {
            SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;
            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
        }

        private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            InitWindow();
        }

        private void SystemEvents_DisplaySettingsChanged(object sender, System.EventArgs e)
        {
            InitWindow();
        }

        /// <summary>
        /// Reads the index to restore before resetting anything, since clearing CurrentScreen and
        /// AllScreens afterwards would lose it. Each CurrentScreen assignment sleeps twice for 200
        /// ms, so a rebuild that finds screens blocks the calling thread for about 800 ms.
        /// </summary>
        public void InitWindow()
        {
            //windows internal screens index
            int nWIndex = 0;

            if (CurrentScreen != null)
            {
                nWIndex = AllScreens.IndexOf(CurrentScreen);
            }
            else
            {
                nWIndex = EdupenPROBaseSettings.Default.MonitorNum;
            }

            var currentAllScreens = WpfScreen.AllScreens();

            //清掉旧的再赋值，避免界面引用不能刷新
            CurrentScreen = null;
            AllScreens.Clear();

            //将当前的所有的屏幕信息装载到集合中
            foreach (WpfScreen wpfScreen in currentAllScreens)
            {
                AllScreens.Add(wpfScreen);
            }
            //如果序号错乱
            if (AllScreens.Count > 0 && AllScreens.Count < nWIndex + 1)
            {
                CurrentScreen = AllScreens[0];
                return;
            }
            //如果当前屏幕信息存在
            if (AllScreens.Count > 0)
            {
                CurrentScreen = AllScreens[nWIndex];
            }
        }

        public void OnMainWindowChanged(WpfScreen screen, bool isTaskBarVisible)
        {
            // No event args are built when nobody listens; ScreenRect can be null when this is
            // called from IsTaskBarVisible before any screen is chosen.
            if (MainWindowPosChanged != null)
            {
                var e = new WindowPosChangedEventArgs();
                e.ScreenRect = screen;
                e.IsTaskBarVisible = isTaskBarVisible;

                MainWindowPosChanged(this, e);
            }
        }

        #region NotificationObject Members

        public ObservableCollection<WpfScreen> AllScreens
        {
            get { return _allScreens; }
        }

        public bool IsMainWindowVisible
        {
            get { return _isMainWindowVisible; }
            // Only a real change proceeds; showing the main window hides the taskbar and hiding it
            // shows the taskbar, each raising MainWindowPosChanged through IsTaskBarVisible.
            set
            {
                if (_isMainWindowVisible == value)
                    return;
                _isMainWindowVisible = value;
                OnPropertyChanged("IsMainWindowVisible");

                IsTaskBarVisible = !_isMainWindowVisible;
            }
        }


        public bool IsMenuWindowVisible
        {
            get { return _isMenuWindowVisible; }
            // Unlike the other setters, this raises a change even when the value is the same.
            set
            {
                _isMenuWindowVisible = value;
                OnPropertyChanged("IsMenuWindowVisible");
            }
        }

        public WpfScreen CurrentScreen
        {
            get
            {
                return _currentScreen;
            }
            set
            {
                //为了避免干扰，做一下延迟
                Thread.Sleep(200);

                _currentScreen = value;
                OnPropertyChanged("CurrentScreen");

                Thread.Sleep(200);

                //不要把IF放在屏幕改变之前，因为屏幕敲定之后IsTaskbarVisible才变化
                if (_currentScreen != null)
                {
                    OnMainWindowChanged(_currentScreen, IsTaskBarVisible);

                    //记录当前属性
                    EdupenPROBaseSettings.Default.MonitorNum = AllScreens.IndexOf(_currentScreen);
                    EdupenPROBaseSettings.Default.Save();
                }
            }
        }

        public bool IsTaskBarVisible
        {
            get { return _isTaskBarVisible; }
            set
            {
                if (_isTaskBarVisible == value)
                {
                    return;
                }

                _isTaskBarVisible = value;
                OnPropertyChanged("IsTaskBarVisible");

                OnMainWindowChanged(CurrentScreen, _isTaskBarVisible);
            }
        }

        public bool IsTopMostWindow
        {
            // Always true; nothing here changes it.
            get { return true; }
        }
        #endregion NotificationObject Members

        #region CmdToggleMainWindowVisibility
        private bool ToggleMainWindowVisibilityCanExecute()
        {
            // A visible main window can always be hidden; a hidden one can be shown only when
            // PageEditor has a page.
            if (IsMainWindowVisible)
            {
                return true;
            }

            if (PageEditor.Page != null)
            {
                return true;
            }
            return false;
        }

        private void ToggleMainWindowVisibilityExecute()
        {
            // The condition is checked again, so a direct call with no page never shows the
            // window.
            if (ToggleMainWindowVisibilityCanExecute())
            {
                IsMainWindowVisible = !IsMainWindowVisible;
            }
        }

        public RelayCommand CmdToggleMainWindowVisibility
        {
            get
            {
                if (_cmdToggleMainWindowVisibility != null)
                {
                    return _cmdToggleMainWindowVisibility;
                }
                // Built on first read and reused, so every binding shares one command.
                return _cmdToggleMainWindowVisibility = new RelayCommand(() => ToggleMainWindowVisibilityExecute(),
                                                                () => ToggleMainWindowVisibilityCanExecute());
            }
        }

        #endregion
    }
}
