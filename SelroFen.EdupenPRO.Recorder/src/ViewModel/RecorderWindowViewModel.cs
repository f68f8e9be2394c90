/*
 * Drives a screen-recording ActiveX control from WPF through one shared view model. Opening the
 * window creates the control, and the start, pause, resume and stop commands then act on it. Two
 * flags, _onRecord and _isPaused, record the state, and each command's CanExecute reads them, so
 * the buttons follow the cycle idle → recording ⇄ paused → idle. The window must be shown before
 * recording starts, because StartRecExecute uses _axScreen without a null check. UnLoaded disposes
 * the control and clears all state, so the next show starts again from nothing.
 */
using System;
using System.Diagnostics;
using System.Windows;
using AxSCREEN2VIDEOLib;
using System.Windows.Threading;
using System.Windows.Controls;
using SelroFen.EdupenPRO.ViewModels;
using SelroFen.EdupenPRO.Recorder.Views;


namespace SelroFen.EdupenPRO.Recorder.ViewModel
{
    public class RecorderWindowViewModel : EdupenPROViewModelBase
    {
        #region 변수선언부

        // AxActiveX Video Recorder Control
        private AxScreen2Video _axScreen;

        /// <summary>
        /// 화면녹화 UI
        /// </summary>
        private RecorderWindowView _recorderWindow;

        /// <summary>
        /// True from a successful Start until Stop or UnLoaded. StartRec needs it false, while
        /// StopRec, PauseRec and ResumeRec need it true.
        /// </summary>
        private bool _onRecord = false;

        /// <summary>
        /// Only meaningful while _onRecord is true. Together the two flags give three states: idle,
        /// recording and paused.
        /// </summary>
        private bool _isPaused = false;

        // 생성된 파일명
        private string _filename;
        #endregion


        #region 인스턴스 생성 (싱글톤 패턴)

        private RecorderWindowViewModel()
        {
            
        }

        private static RecorderWindowViewModel _instance;
       
        /// <summary>
        /// Created lazily on the first get and then returned on every later access, so all bindings
        /// share one control and one set of flags.
        /// </summary>
        public static RecorderWindowViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RecorderWindowViewModel();
                }

                return _instance;
            }
        }
        #endregion

        #region 화면녹화 명령 핸들러 
        RelayCommand _cmdShowWindow;
        /// <summary>
        /// Only one recorder window can exist at a time. The field is cleared only by UnLoaded, so
        /// after a window is shown the command stays disabled until UnLoaded runs.
        /// </summary>
        private bool ShowWindowCanExecute()
        {
            if (_recorderWindow != null) 
                return false;

            return true;
        }

        private void ShowWindowExecute()
        {

            // CanExecute is checked again here because Execute can be called directly, which
            // bypasses the command's enabled state.
            if (this.ShowWindowCanExecute())
            {
                try
                {
                    //화면캡쳐 컨트롤 생성
                    if (_axScreen == null)
                    {
                        _axScreen = new AxScreen2Video();
                        _axScreen.CreateControl();

                        _axScreen.LicenseKey = "<LICENSE_KEY>";
                        
                    }
                    _recorderWindow = new RecorderWindowView();
                    _recorderWindow.Show();
                }
                catch (Exception)
                {
                    // A control that failed to be made is dropped, so the next click asks again.
                    UnLoaded();
                    //화면캡쳐 설치
                    MessageBoxResult result = MessageBox.Show(this.LocalizedString.StringResource.InstallRecorderLib, "warning", MessageBoxButton.OKCancel);
                    // Cancel leaves nothing installed, and the command stays enabled because
                    // UnLoaded cleared _recorderWindow.
                    if (result == MessageBoxResult.OK)
                    {
                        Process.Start("http://downloads.example/recorder/screen2videoprofull4setup.exe");                        
                    }
                }
            }
        }

        /// <summary>
        /// The command is built once on first access. Its CanExecute delegate reads the window
        /// field each time it is queried.
        /// </summary>
        public RelayCommand CmdShowWindow
        {
            get
            {
                if (_cmdShowWindow == null)
                    _cmdShowWindow = new RelayCommand(() => ShowWindowExecute(), () => this.ShowWindowCanExecute());

                return _cmdShowWindow;
            }
        }

        /// <summary>
        /// After this, the next ShowWindowExecute builds a fresh control and sets its license key
        /// again. A recording still running is stopped first, so its file is finished.
        /// </summary>
        public void UnLoaded()
        {
            // The IsDisposed check avoids disposing the same control twice. If the control is
            // already disposed, the field is left as it is and only the flags and the window are
            // reset.
            if (_axScreen != null && !_axScreen.IsDisposed)
            {
                // Stop is sent only while recording; a paused recording also has _onRecord true,
                // so it is stopped too.
                if (_onRecord)
                    _axScreen.Stop();
                _axScreen.Dispose();
                _axScreen = null;
            }
            _onRecord = false;
            _isPaused = false;
            // Clearing the window reference is what makes ShowWindowCanExecute return true again.
            _recorderWindow = null;
        }

        #endregion

        #region 파일형식 콤보박스 처리

        // 영상 포맷 선택.
        private ComboBoxItem _fileformat;
        public ComboBoxItem FileFormat
        {
            get { return this._fileformat; }
            set
            {
                _fileformat = value;

                OnPropertyChanged("FileFormat");

                // The warning appears every time "wmv" is picked on a 64-bit OS, but the selection
                // is still stored. Content is compared as a string, so the items' Content must be
                // plain text.
                if (_fileformat.Content as string == "wmv")
                {
                    if (Environment.Is64BitOperatingSystem)
                    {
                        MessageBox.Show(this.LocalizedString.StringResource.WarningWMV64Bit, "Warning", MessageBoxButton.OK);
                    }
                }
            }
        }
        #endregion

        #region Recorder 시작 비디오 리코더 액션 핸들러

        //Recorder 시작
        RelayCommand _cmdStartRec;
        public RelayCommand CmdStartRec
        {
            get
            {
                if (_cmdStartRec == null)
                    _cmdStartRec = new RelayCommand(() => this.StartRecExecute(), () => this.StartRecCanExecute());

                return _cmdStartRec;
            }
        }

        private bool StartRecCanExecute()
        {
            return (!this._onRecord);
        }


        /// <summary>
        /// Sets the capture size from the primary screen, picks the output type and extension from
        /// FileFormat, builds a file path in AppManager.RecDir, and then starts the control.
        /// FileFormat must already be set, or reading its Content fails.
        /// </summary>
        private void StartRecExecute()
        {
            if (this.StartRecCanExecute())
            {
                SCREEN2VIDEOLib.MYOUTPUT output = SCREEN2VIDEOLib.MYOUTPUT.AVI;
                string fileExt = "";

                //녹화 영역 설정.
                Rect dArea = this.GetRecordingArea();

                // GetRecordingArea puts the screen width in X and the height in Y, so these two
                // lines set width and height.
                _axScreen.CaptureWidth = (Int16)dArea.X;
                _axScreen.CaptureHeight = (Int16)dArea.Y;

                /*
                * 녹화할 포맷 지정
                */
                switch (this.FileFormat.Content as string)
                {
                    // A Content that matches none of the four cases keeps the AVI default and
                    // leaves fileExt empty, so the file gets no extension.
                    case "avi":
                        output = SCREEN2VIDEOLib.MYOUTPUT.AVI; // AVI.
                        fileExt = ".avi";
                        break;
                    case "wmv":
                        _axScreen.WMVProfile = 10;
                        output = SCREEN2VIDEOLib.MYOUTPUT.WMV; // WMV.
                        fileExt = ".wmv";
                        break;
                    case "swf":
                        // SWF output is half the screen size in each dimension; for example, a
                        // 1920×1080 screen gives 960×540. FLV below uses the same halving.
                        _axScreen.SWFOutputWidth = (Int16)(dArea.X / 2d);
                        _axScreen.SWFOutputHeight = (Int16)(dArea.Y / 2d);

                        output = SCREEN2VIDEOLib.MYOUTPUT.SWF; // SWF.
                        fileExt = ".swf";
                        break;
                    case "flv":
                        output = SCREEN2VIDEOLib.MYOUTPUT.FLV;                        
                        _axScreen.FLVOutputWidth = (Int16)(dArea.X / 2d);
                        _axScreen.FLVOutputHeight = (Int16)(dArea.Y / 2d);
                        fileExt = ".flv";
                        break;
                }

                _axScreen.OutputType = output;
                DateTime now = DateTime.Now;

                //파일명 : 2012_7_18_0_18_39
                string filename = now.Year.ToString() + '_' + now.Month.ToString() + '_' + now.Day.ToString() + '_' + now.Hour.ToString() + '_' + now.Minute.ToString() + '_' + now.Second.ToString();


                // The name comes from local time fields without zero padding, so 9:05 gives
                // "_9_5_" in the name.
                string path = AppManager.RecDir.FullName;
                this._filename = path + "\\" + filename + fileExt;
                _axScreen.FileName = this._filename;

                //영상 프레임 설정
                //15프레임이면 거의 부드럽다.
                _axScreen.FPS = 15;

                //캡쳐영역
                _axScreen.CaptureArea(0, 0, this.GetRecordingWidth(), this.GetRecordingHeight());

                // 비디오 녹화 시작.
                _axScreen.Start();

                // The flags are set only after Start returns. If Start throws, they stay idle and
                // StartRec remains enabled.
                this._onRecord = true;
                this._isPaused = false;
            }
        }
        #endregion

        #region Recorder 중지/재생 액션 핸들러

        //Recorder 중직/재생

        RelayCommand _cmdStopRec;

        public RelayCommand CmdStopRec
        {
            get
            {
                if (_cmdStopRec == null)
                    _cmdStopRec = new RelayCommand(() => this.StopRecExecute(), () => this.StopRecCanExecute());

                return _cmdStopRec;
            }
        }

        private bool StopRecCanExecute()
        {
            return this._onRecord;
        }


        /// <summary>
        /// Stops the recording, resets the flags, and then offers to open the finished file.
        /// </summary>
        private void StopRecExecute()
        {
            if (this.StopRecCanExecute())
            {
                // 비디오 녹화 중지.
                _axScreen.Stop();
                this._onRecord = false;
                this._isPaused = false;

                //녹화완료시 파일 실행여부
                MessageBoxResult result = MessageBox.Show(this.LocalizedString.StringResource.PlayVideoFile, "", MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    //파일을 재생할 때...EduPenPro Window를 숨긴다.
                    if (base.WindowManager.IsMainWindowVisible)
                    {
                        // Toggling is done only when the main window is visible, because the same
                        // toggle would otherwise show a hidden main window.
                        base.WindowManager.CmdToggleMainWindowVisibility.Execute(null);
                    }
                    try
                    {
                       
                        // Opens _filename with its shell-associated player. If there is no player
                        // or the file is missing, Start throws, and the catch shows a message
                        // instead.
                        Process.Start(this._filename);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.LocalizedString.StringResource.CantPlayfile, "Warning",
                              MessageBoxButton.OK);
                    }
                }
            }
        }
        #endregion

        #region Recorder 일시중지 액션 핸들러 

        RelayCommand _cmdPauseRec;

        public RelayCommand CmdPauseRec
        {
            get
            {
                if (_cmdPauseRec == null)
                    _cmdPauseRec = new RelayCommand(() => this.PauseRecExecute(), () => this.PauseRecCanExecute());

                return _cmdPauseRec;
            }
        }

        /// <summary>
        /// Enabled only while recording and not paused, so Pause and Resume are never enabled
        /// together.
        /// </summary>
        private bool PauseRecCanExecute()
        {
            if (!this._onRecord) return false;
            //비디오 녹화 중이고 일시 중지 아닐 때만 활성화
            return !this._isPaused;
        }


        private void PauseRecExecute()
        {
            if (this.PauseRecCanExecute())
            {
                // Pause
                _axScreen.Pause();
                this._isPaused = true;
            }
        }
        #endregion

        #region Recorder 재시작 액션 핸들러

        // Recorder 재시작 
        RelayCommand _cmdResumeRec;

        public RelayCommand CmdResumeRec
        {
            get
            {
                if (_cmdResumeRec == null)
                    _cmdResumeRec = new RelayCommand(() => this.ResumeRecExecute(), () => this.ResumeRecCanExecute());

                return _cmdResumeRec;
            }
        }

        /// <summary>
        /// Mirror of PauseRecCanExecute: enabled only while recording and paused.
        /// </summary>
        private bool ResumeRecCanExecute()
        {
            if (!this._onRecord) return false;
            //비디오 녹화 중이고 일시 중지일 때만 활성화
            return this._isPaused;
        }

        private void ResumeRecExecute()
        {
            if (this.ResumeRecCanExecute())
            {
                // Pause Released.
                _axScreen.Resume();
                this._isPaused = false;
            }
        }
        #endregion

        #region Utils functions

        /// <summary>
        /// Returns a Rect whose X and Y hold the primary screen's device width and height, not a
        /// position. Width and Height stay zero.
        /// </summary>
        private Rect GetRecordingArea()
        {
            Rect area = new Rect();

            Rect screenBounds = WpfScreen.Primary.DeviceBounds;

            area.X = screenBounds.Width;
            area.Y = screenBounds.Height;       
            return area;
        }

        /// <summary>
        /// Returns a fixed value that CaptureArea receives as its width, regardless of the screen
        /// size.
        /// </summary>
        private Int16 GetRecordingWidth()
        {
            return 100;
        }

        private Int16 GetRecordingHeight()
        {
            return 100;
        }
        #endregion
    }
}
