/*
 * Singleton view model that saves a screen region as a JPEG in the capture directory and then
 * opens it. Execute hides the window's layout on the UI thread and starts a worker thread. The
 * worker waits, captures, chooses an unused file name, and saves the file. It then posts back to
 * the dispatcher to close the window, open the file and show the layout again.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;

namespace SelroFen.EdupenPRO.PlugInBoards.ViewModels
{
    public class ScreenCaptureWindowViewModel : PlugInBoardViewModelBase
    {
        #region fields
        private static ScreenCaptureWindowViewModel _instance;
        /// <summary>
        /// Visibility.Visible is the enum's zero value, so the layout starts visible.
        /// </summary>
        private Visibility _layoutVisibility;
        private RelayCommand<Rect> _cmdCaptureScreen;
        #endregion

        #region constructors
        private ScreenCaptureWindowViewModel()
        {
            DisplayName = "EdupenPRO - " + LocalizedString.StringResource.ScreenCapture;
        }
        #endregion

        #region properties
        public static ScreenCaptureWindowViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ScreenCaptureWindowViewModel();
                }
                return _instance;
            }
        }
        public Visibility LayoutVisibility
        {
            get { return _layoutVisibility; }
            set
            {
                _layoutVisibility = value;
                OnPropertyChanged("LayoutVisibility");
            }
        }
        #endregion

        #region commands
        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        private bool CaptureScreenCanExecute(Rect param)
        {
            return true;
        }
        private void CaptureScreenExecute(Rect param)
        {
            if (CaptureScreenCanExecute(param))
            {
                // Hidden before the worker starts so the board's own layout is not in the capture;
                // the worker's sleep gives the UI time to apply it.
                LayoutVisibility = Visibility.Collapsed;
                Thread thd = new Thread(() =>
                {
                    //대략 InkCanvas의 Cursor 페이드아웃 시간과 맞춤
                    Thread.Sleep(1000);
                    //현재 컴퓨터 모니터 화면을 캡쳐
                    BitmapSource bmpSrc = ScreenCapture.Capture(false, param);
                    //캡쳐 디렉토리에 저장
                    string fileName = DateTime.Now.ToLongDateString();
                    // Tries name(0).jpg, name(1).jpg and so on until no file matches. Example: if
                    // (0) and (1) exist, (2) is used. The counter also increments after a match,
                    // but foundName is already fixed.
                    int fileCounter = 0;
                    bool found = false;
                    string foundName = "";
                    while (!found)
                    {
                        foundName = fileName + "(" + fileCounter.ToString() + ").jpg";
                        var findFile = AppManager.CaptureDir.GetFiles(foundName);
                        
                        if (findFile.Count() == 0)
                        {
                            found = true;
                        }
                        fileCounter++;
                    }
                    // Builds the full path by joining the directory and the file name with a
                    // backslash.
                    foundName = AppManager.CaptureDir.FullName + @"\" + foundName;
                    BitmapSourceHelper.SaveToJpg(BitmapSourceHelper.ToBitmapImage(bmpSrc), foundName, 100);
                    // Closing the window and changing a bound property are UI work, so they are
                    // posted to the window's dispatcher; BeginInvoke does not wait for them.
                    Window.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        //우선 뷰 닫기
                        CmdCloseWindow.Execute(null);
                        // Starting a process with a file path opens the image in the shell's
                        // associated application.
                        System.Diagnostics.Process.Start(foundName);
                        LayoutVisibility = Visibility.Visible;
                    }));
                });
                thd.Start();
            }
        }
        public RelayCommand<Rect> CmdCaptureScreen
        {
            get
            {
                if (_cmdCaptureScreen == null)
                {
                    _cmdCaptureScreen = new RelayCommand<Rect>(CaptureScreenExecute, CaptureScreenCanExecute);
                }
                return _cmdCaptureScreen;
            }
        }
        #endregion
    }
}
