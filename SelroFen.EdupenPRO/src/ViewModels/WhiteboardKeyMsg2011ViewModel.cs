/*
 * Receives a registered window message, "WhiteboardKeyMsg2011", on the main window and turns it
 * into editor actions. The constructor registers the message and hooks WndProc into the main
 * window's HwndSource; WndProc compares each message with the registered id and dispatches on
 * wParam: 1 goes to ProcessWParam1, which matches lParam against a fixed set of codes, and 2 goes
 * to ProcessWParam2, which handles three pen and eraser codes. The actions run through the shared
 * singleton view models for menus, pen, tools, eraser, documents and the assist board.
 * ToggleMenuBar keeps its own copy of the menu placement so a hidden menu bar can be restored
 * where it was.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using SelroFen.EdupenPRO.AssistBoard.ViewModels;
using SelroFen.EdupenPRO.PlugInBoards.ViewModels;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// The hook exists only once Instance has been read, because the constructor installs it.
    /// </summary>
    public class WhiteboardKeyMsg2011ViewModel : EdupenPROViewModelBase
    {   /// <summary>
        /// 등록된 단축키 창 메시지입니다.
        /// </summary>
        private static uint _hotKeyMsg;

        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static WhiteboardKeyMsg2011ViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WhiteboardKeyMsg2011ViewModel();
                }
                return _instance;
            }
        }
        private static WhiteboardKeyMsg2011ViewModel _instance;

        /// <summary>
        /// 클래스의 인스턴스를 초기화합니다.
        /// </summary>
        private WhiteboardKeyMsg2011ViewModel()
        {
            // Seeds the saved placement with the bottom position, so if the bar was hidden by
            // other means, the first restore in ToggleMenuBar shows it at the bottom.
            _isVisibleMainMenuBottom = true;

            // RegisterWindowMessage returns the same id for the same string in every process of
            // the session, which lets another program send this message to the window.
            _hotKeyMsg = RegisterWindowMessage("WhiteboardKeyMsg2011");

            // Needs Application.Current.MainWindow to exist and already have a window handle;
            // before that WindowInteropHelper.Handle is zero, HwndSource.FromHwnd finds no source,
            // and AddHook below cannot be called on it.
            HWndSource = HwndSource.FromHwnd(new WindowInteropHelper(Application.Current.MainWindow).Handle);
            HWndSource.AddHook(WndProc);
        }

        #region WPF에서 사용할 WndProc

        /// <summary>
        /// Static because it is passed to AddHook; it reaches the view model through Instance. Only
        /// the registered message with wParam 1 or 2 is marked handled, anything else passes on to
        /// WPF, and the return value is always zero.
        /// </summary>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == _hotKeyMsg)
            {
                switch ((uint)wParam)
                {
                    case 1:
                        Instance.ProcessWParam1((uint)lParam);
                        handled = true;
                        break;
                    case 2:
                        Instance.ProcessWParam2((uint)lParam);
                        handled = true;
                        break;
                }
            }
            return IntPtr.Zero;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint RegisterWindowMessage(string lpString);

        private void ProcessWParam1(uint lParam)
        {
            // This runs for every code, including unknown ones, so any wParam 1 message closes an
            // open plug-in board. The board that was open is kept for the glass toggle below.
            PlugInBoardViewModelBase openBoard = SubMenuTool.PlugInBoard;
            SubMenuTool.CmdClosePlugInBoard.Execute(null);

            // The lParam codes are compared as raw values, and several different codes lead to the
            // same action; a code not listed does nothing beyond closing the board above.
            switch (lParam)
            {
                case 4294967279:
                    // 저장
                    DocManager.CmdSaveAsFileDialogAndSave.Execute(null);
                    break;

                case 4294967263:
                    // 다음 페이지
                    DocEditor.CmdMoveNextPage.Execute(null);
                    break;

                case 4294443007:
                    // 새 페이지 추가
                    DocEditor.CmdAddNewPage.Execute(null);
                    break;

                case 4294770687:
                case 4294967287:
                case 4294967292:
                    // 새 페이지 추가
                    DocEditor.CmdAddNewPage.Execute(null);
                    break;

                case 4293918719:  //ctrl+s
                    // 화이트보드-저장
                    DocManager.CmdSaveAsFileDialogAndSave.Execute(null);
                    break;

                case 4294967039:
                    // 프로그램 종료
                    AppManager.CmdExit.Execute(null);
                    break;

                // Toggles the glass window: the board was already closed above, so if it was the
                // glass window this branch only closes again and leaves it shut; otherwise it
                // switches the main menu to Tools and opens the glass window.
                case 4291821567:
                    if (openBoard != null && openBoard is GlassWindowViewModel)
                    {
                        SubMenuTool.CmdClosePlugInBoard.Execute(null);
                    }
                    else
                    {
                        SubMenuTool.CmdClosePlugInBoard.Execute(null);

                        MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Tools;
                        SubMenuTool.CmdOpenGlassWindow.Execute(null);
                    }
                    break;


                case 4293394431:
                    // 도우미 보드 추가
                    AssistBoardPanelViewModel.Instance.CmdAddBoard.Execute(null);
                    break;

                case 4261412863:
                case 4269801471:
                case 4294966783:
                    // 메뉴 막대 표시 전환
                    ToggleMenuBar();
                    break;


                case 4292870143:
                    //슬래시 - 다음 페이지
                    DocEditor.CmdMoveNextPage.Execute(null);
                    break;

                case 4294574079:
                case 4294967289:
                    //Ctrl+Shift+Enter  선명도 개선 모드
                    MainMenuBar.CmdToggleWindowMode.Execute(null);
                    break;

                // Each pen case sets the sub-menu state to Pen, stores a new solid brush as the
                // custom color and then selects the Custom color set.
                case 4160749567:
                    // 파란 펜으로 변경
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
                    SubMenuPen.CustomColor = new SolidColorBrush(Colors.Blue);
                    SubMenuPen.CurrentColorSet = ColorSet.Custom;
                    break;

                // Opens the magic window from the tools sub-menu, then fixes it in highlighter
                // mode through the magic window's own singleton.
                case 3758096383:
                case 4294959103:
                    // 형광펜 모드로 변경
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Tools;
                    SubMenuTool.CmdOpenMagicWindow.Execute(null);
                    MagicWindowViewModel.Instance.CmdSetFixedHighlighter.Execute(null);
                    break;

                case 4227858431:
                    // 시력보완 모드로 변경
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Tools;
                    SubMenuTool.CmdOpenMagicWindow.Execute(null);
                    MagicWindowViewModel.Instance.CmdSetFixedMag.Execute(null);
                    break;

                // Assigning CurrentEraserMode runs SubMenuEraserViewModel.Activate, which applies
                // the stored eraser shape and sets the page editor's input to point erasing.
                case 4026531839:
                    // 지우개 기능으로 변경
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Eraser;
                    SubMenuEraser.CurrentEraserMode = InkCanvasEditingMode.EraseByPoint;
                    break;

                case 4294963199:
                    // shift + F8 지우개 기능으로 변경 
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Eraser;
                    SubMenuEraser.CurrentEraserMode = InkCanvasEditingMode.EraseByPoint;
                    break;

                case 4294966271:
                    // pageup         시력보완 모드로 변경
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Tools;
                    SubMenuTool.CmdOpenMagicWindow.Execute(null);
                    MagicWindowViewModel.Instance.CmdSetFixedMag.Execute(null);
                    break;

                case 4294965247:
                    // ctrl + pageup 
                     MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
                     SubMenuPen.CustomColor = new SolidColorBrush(Colors.Blue);
                    SubMenuPen.CurrentColorSet = ColorSet.Custom;
                     break;

                case 4286578687:
                case 4294967167:
                    // 빨간 펜으로 변경
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
                    SubMenuPen.CustomColor = new SolidColorBrush(Colors.Red);
                    SubMenuPen.CurrentColorSet = ColorSet.Custom;
                    break;

                case 4288675839:
                case 4294836223:
                case 4294967293:
                    // 핸드로 변경
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Hand;
                    break;

                case 4294705151:
                case 4294967291:
                    // 이전 페이지
                    DocEditor.CmdMovePreviousPage.Execute(null);
                    break;

                case 4294901759:
                case 4294967294:
                    // 검은 펜으로 변경
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
                    SubMenuPen.CustomColor = new SolidColorBrush(Colors.Black);
                    SubMenuPen.CurrentColorSet = ColorSet.Custom;
                    break;
            }
        }

        /// <summary>
        /// Unlike wParam 1, these codes leave any open plug-in board alone; codes other than 1, 4
        /// and 8 are ignored.
        /// </summary>
        private void ProcessWParam2(uint lParam)
        {
            switch (lParam)
            {
                case 1:
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
                    SubMenuPen.CustomColor = new SolidColorBrush(Colors.Blue);
                    SubMenuPen.CurrentColorSet = ColorSet.Custom;
                    break;
                case 4:
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
                    SubMenuPen.CustomColor = new SolidColorBrush(Colors.Red);
                    SubMenuPen.CurrentColorSet = ColorSet.Custom;
                    break;
                case 8:
                    MainMenu.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Eraser;
                    SubMenuEraser.CurrentEraserMode = InkCanvasEditingMode.EraseByPoint;
                    break;
            }
        }
        #endregion

        #region 뷰모델에서 가져온 항목
        public HwndSource HWndSource
        {
            get { return _hWndSource; }
            set
            {
                _hWndSource = value;
                OnPropertyChanged("HWndSource");
            }
        }

        public MainMenuBarViewModel MainMenuBar { get { return MainMenuBarViewModel.Instance; } }
        public MainMenuViewModel MainMenu { get { return MainMenuViewModel.Instance; } }
        public MenuWindowViewModel MenuWindow { get { return MenuWindowViewModel.Instance; } }
        public SubMenuPenViewModel SubMenuPen { get { return SubMenuPenViewModel.Instance; } }
        public SubMenuToolsViewModel SubMenuTool { get { return SubMenuToolsViewModel.Instance; } }
        public SubMenuEraserViewModel SubMenuEraser { get { return SubMenuEraserViewModel.Instance; } }
       
        private HwndSource _hWndSource;

        /// <summary>
        /// Saved placement of the menu bar from the last time ToggleMenuBar hid it; it is kept
        /// apart from MenuWindowViewModel's own flags.
        /// </summary>
        private bool _isVisibleMainMenuLeft;

        private bool _isVisibleMainMenuRight;

        private bool _isVisibleMainMenuTop;

        private bool _isVisibleMainMenuBottom;

        private bool _isVisibleMainMenuFloat;

        private void ToggleMenuBar()
        {
            // The bar counts as hidden when all five MenuWindow flags are false; then the saved
            // flags are written back, otherwise the current flags are saved and all five cleared.
            if (MenuWindow.IsVisibleMainMenuLeft != true && MenuWindow.IsVisibleMainMenuRight != true &&
                 MenuWindow.IsVisibleMainMenuTop != true && MenuWindow.IsVisibleMainMenuBottom != true && MenuWindow.IsVisibleMainMenuFloat != true)
            {

                // Assigned in the order Left, Right, Top, Bottom, Float; a true value clears the
                // others through MenuWindow's setters, and later false values do not undo it.
                // Example: with Right saved as true, Left gets false, Right true, then Top, Bottom
                // and Float false, so the bar returns to the right.
                MenuWindow.IsVisibleMainMenuLeft = _isVisibleMainMenuLeft;
                MenuWindow.IsVisibleMainMenuRight = _isVisibleMainMenuRight;
                MenuWindow.IsVisibleMainMenuTop = _isVisibleMainMenuTop;
                MenuWindow.IsVisibleMainMenuBottom = _isVisibleMainMenuBottom;
                MenuWindow.IsVisibleMainMenuFloat = _isVisibleMainMenuFloat;
            }
            else
            {
                _isVisibleMainMenuLeft = MenuWindow.IsVisibleMainMenuLeft;
                _isVisibleMainMenuRight = MenuWindow.IsVisibleMainMenuRight;
                _isVisibleMainMenuTop = MenuWindow.IsVisibleMainMenuTop;
                _isVisibleMainMenuBottom = MenuWindow.IsVisibleMainMenuBottom;
                _isVisibleMainMenuFloat = MenuWindow.IsVisibleMainMenuFloat;

                // Each false assignment recomputes the assist board margin in MenuWindow, so after
                // the last one the margin keeps only side-bar space.
                MenuWindow.IsVisibleMainMenuLeft = false;
                MenuWindow.IsVisibleMainMenuRight = false;
                MenuWindow.IsVisibleMainMenuTop = false;
                MenuWindow.IsVisibleMainMenuBottom = false;
                MenuWindow.IsVisibleMainMenuFloat = false;
            }
        }
        #endregion

    }
}
