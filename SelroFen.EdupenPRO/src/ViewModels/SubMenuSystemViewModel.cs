/*
 * Backs the system sub-menu: it chooses which of up to four monitors the app uses, shows a
 * checkbox for each connected monitor, and opens the About dialog. CurrentMonitor reads and writes
 * WindowManager.CurrentScreen by its position in WindowManager.AllScreens and caches the result in
 * a field until it is set again. The visibility properties read the screen count fresh on every
 * call.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media.Animation;
using SelroFen.EdupenPRO.Views;

namespace SelroFen.EdupenPRO.ViewModels
{
    public class SubMenuSystemViewModel : SubMenuViewModelBase
    {
        #region Singletone

        /// <summary>
        /// Created on first read of Instance; the private constructor keeps it the only instance.
        /// </summary>
        private static SubMenuSystemViewModel _instance;
        public static SubMenuSystemViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SubMenuSystemViewModel();
                }
                return _instance;
            }
        }
        private SubMenuSystemViewModel() { }

        #endregion

        #region Functions.Monitor


        /// <summary>
        /// None means the value has not been worked out yet; the getter fills it from the current
        /// screen on first read.
        /// </summary>
        private MonitorNum _currentMonitor = MonitorNum.None;
        public MonitorNum CurrentMonitor
        {
            get
            {
                // Maps list position to enum, from index 0 to Monitor1 up to index 3 to Monitor4.
                // If the current screen is not in the list (index -1) or sits fifth or later, the
                // field stays None and is worked out again on the next read.
                if (_currentMonitor == MonitorNum.None)
                {
                    int index = WindowManager.AllScreens.IndexOf(WindowManager.CurrentScreen);
                    switch (index)
                    {
                        case 0:
                            _currentMonitor = MonitorNum.Monitor1;
                            break;
                        case 1:
                            _currentMonitor = MonitorNum.Monitor2;
                            break;
                        case 2:
                            _currentMonitor = MonitorNum.Monitor3;
                            break;
                        case 3:
                            _currentMonitor = MonitorNum.Monitor4;
                            break;
                    }
                }

                return _currentMonitor;
            }
            set
            {
                // The new value is stored and announced before the screen changes, and it is kept
                // even when that screen does not exist: with two screens, setting Monitor3 leaves
                // CurrentMonitor at Monitor3 while CurrentScreen stays where it was.
                _currentMonitor = value;
                OnPropertyChanged("CurrentMonitor");

                // Setting None moves no screen and makes the next read recompute the value from
                // the current screen.
                switch (_currentMonitor)
                {
                    case MonitorNum.Monitor1:
                        // Monitor1 has no count check, so AllScreens must hold at least one screen
                        // here.
                        WindowManager.CurrentScreen = WindowManager.AllScreens[0];
                        break;
                    case MonitorNum.Monitor2:
                        if (WindowManager.AllScreens.Count > 1)
                        {
                            WindowManager.CurrentScreen = WindowManager.AllScreens[1];
                        }
                        break;
                    case MonitorNum.Monitor3:
                        if (WindowManager.AllScreens.Count > 2)
                        {
                            WindowManager.CurrentScreen = WindowManager.AllScreens[2];
                        }
                        break;
                    case MonitorNum.Monitor4:
                        if (WindowManager.AllScreens.Count > 3)
                        {
                            WindowManager.CurrentScreen = WindowManager.AllScreens[3];
                        }
                        break;
                }
            }
        }

        public Visibility IsVisibleMonitor1CheckBox
        {
            get
            {
                // Monitor 1's box is hidden only when exactly one screen exists. Box n appears
                // once the count exceeds n minus one, so three screens show boxes 1 to 3 and hide
                // box 4.
                if (WindowManager.AllScreens.Count == 1)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        public Visibility IsVisibleMonitor2CheckBox
        {
            get
            {
                if (WindowManager.AllScreens.Count <= 1)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        public Visibility IsVisibleMonitor3CheckBox
        {
            get
            {
                if (WindowManager.AllScreens.Count <= 2)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        public Visibility IsVisibleMonitor4CheckBox
        {
            get
            {
                if (WindowManager.AllScreens.Count <= 3)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Values 1 to 4 are one more than the screen's index in AllScreens; None is 0.
        /// </summary>
        public enum MonitorNum
        {
            None = 0,
            Monitor1 = 1,
            Monitor2 = 2,
            Monitor3 = 3,
            Monitor4 = 4,
        }

        #endregion

        #region Functions.About

        /// <summary>
        /// ShowDialog blocks until the About window is closed.
        /// </summary>
        private void ShowAboutWindowExecute()
        {
            AboutWindowView aboutWindow = new AboutWindowView();
            aboutWindow.ShowDialog();
        }

        /// <summary>
        /// Created on first read and cached, so every binding shares one command.
        /// </summary>
        private RelayCommand _cmdShowAboutWindow;
        public RelayCommand CmdShowAboutWindow
        {
            get
            {
                if (_cmdShowAboutWindow == null)
                {
                    _cmdShowAboutWindow = new RelayCommand(ShowAboutWindowExecute);
                }
                return _cmdShowAboutWindow;
            }
        }

        #endregion

    }
}
