using SelroFen.EdupenPRO.PlugInBoards.ViewModels;
using SelroFen.EdupenPRO.PlugInBoards.Views;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 도구 하위 메뉴의 뷰 모델입니다: opens the plug-in boards, one at a time.
    /// </summary>
    public class SubMenuToolsViewModel : SubMenuViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static SubMenuToolsViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SubMenuToolsViewModel();
                }
                return _instance;
            }
        }
        private static SubMenuToolsViewModel _instance;

        private SubMenuToolsViewModel()
        {
        }

        private PlugInBoardViewModelBase _plugInBoard;
        /// <summary>
        /// The open board, until its window closes.
        /// </summary>
        public PlugInBoardViewModelBase PlugInBoard
        {
            get { return _plugInBoard; }
            private set
            {
                _plugInBoard = value;
                OnPropertyChanged("PlugInBoard");
            }
        }

        /// <summary>
        /// Closes the open board first, so only one is open.
        /// </summary>
        private void OpenPlugInBoard(PlugInBoardViewModelBase board, PlugInBoardWindow window)
        {
            CmdClosePlugInBoard.Execute(null);

            window.VM = board;
            window.Closed += (sender, e) =>
            {
                if (PlugInBoard == board)
                    PlugInBoard = null;
            };
            PlugInBoard = board;
            // The board's window takes the focus, so the shortcuts go with it.
            EdupenPROKeyBinding.Instance.InitBinding(window);
            window.Show();
        }

        private RelayCommand _cmdOpenGlassWindow;
        public RelayCommand CmdOpenGlassWindow
        {
            get
            {
                return _cmdOpenGlassWindow ?? (_cmdOpenGlassWindow = new RelayCommand(
                    () => OpenPlugInBoard(GlassWindowViewModel.Instance, new GlassWindowView())));
            }
        }

        private RelayCommand _cmdOpenMagicWindow;
        /// <summary>
        /// The magic board shows the screen as it is now, so the picture is taken before it opens.
        /// </summary>
        public RelayCommand CmdOpenMagicWindow
        {
            get
            {
                return _cmdOpenMagicWindow ?? (_cmdOpenMagicWindow = new RelayCommand(OpenMagicWindowExecute));
            }
        }

        private void OpenMagicWindowExecute()
        {
            MagicWindowViewModel magic = MagicWindowViewModel.Instance;
            magic.BgImage = ScreenCapture.CaptureCurrentWindow(false);
            // Forgets the view of a board closed before, so a fixed magnifier or spotlight asked
            // for now waits for the new view.
            magic.Loaded(null);
            OpenPlugInBoard(magic, new MagicWindowView());
        }

        private RelayCommand _cmdOpenMultiDrawingWindow;
        public RelayCommand CmdOpenMultiDrawingWindow
        {
            get
            {
                return _cmdOpenMultiDrawingWindow ?? (_cmdOpenMultiDrawingWindow = new RelayCommand(
                    () => OpenPlugInBoard(MultiDrawingWindowViewModel.Instance, new MultiDrawingWindowView())));
            }
        }

        private RelayCommand _cmdOpenScreenCaptureWindow;
        public RelayCommand CmdOpenScreenCaptureWindow
        {
            get
            {
                return _cmdOpenScreenCaptureWindow ?? (_cmdOpenScreenCaptureWindow = new RelayCommand(
                    () => OpenPlugInBoard(ScreenCaptureWindowViewModel.Instance, new ScreenCaptureWindowView())));
            }
        }

        private RelayCommand _cmdClosePlugInBoard;
        public RelayCommand CmdClosePlugInBoard
        {
            get
            {
                return _cmdClosePlugInBoard ?? (_cmdClosePlugInBoard = new RelayCommand(ClosePlugInBoardExecute));
            }
        }

        private void ClosePlugInBoardExecute()
        {
            if (PlugInBoard != null)
            {
                PlugInBoard.CmdCloseWindow.Execute(null);
            }
        }
    }
}
