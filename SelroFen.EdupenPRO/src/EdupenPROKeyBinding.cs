/*
 * Maps keys pressed in a given window to commands of the app's view-model singletons. Page Up and
 * Page Down go through a preview key handler. F13 to F24, their Ctrl variants and three
 * Ctrl+Alt+Shift chords go through the window's input bindings. Many keys point straight at
 * commands owned by other view models, and the rest use the wrapper commands declared here. Each
 * wrapper is built once on first read and cached, and its handler sets the main menu's sub-menu
 * state and pen or eraser settings in a fixed order. Each binding keeps the command object it read
 * when InitBinding ran.
 */
using System.Windows;
using System.Windows.Input;
using SelroFen.EdupenPRO.ViewModels;
using SelroFen.EdupenPRO.AssistBoard.ViewModels;
using SelroFen.EdupenPRO.PlugInBoards.ViewModels;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace SelroFen.EdupenPRO
{
    /// <summary>
    /// One shared instance holds the cached wrapper commands, so every window bound through it uses
    /// the same command objects.
    /// </summary>
    public class EdupenPROKeyBinding
    {
        #region Singletone

        /// <summary>
        /// Created on first read of Instance and reused after that; the private constructor leaves
        /// Instance as the only way to get one.
        /// </summary>
        private static EdupenPROKeyBinding _instance;
        public static EdupenPROKeyBinding Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EdupenPROKeyBinding();
                }
                return _instance;
            }
        }
        private EdupenPROKeyBinding() { }

        #endregion

        /// <summary>
        /// Attaches only to the given window, so keys pressed while another window has focus reach
        /// none of these bindings. WPF compares a gesture's modifiers exactly, so plain F13 and
        /// Ctrl+F13 below never trigger each other.
        /// </summary>
        public void InitBinding(Window window)
        {
            KeyGesture kg;
            KeyBinding kb;

            // Page Up and Page Down do the same as F22 and F23 below. They are taken before the
            // window's controls see them, since a focused list or slider uses them itself; a text
            // box being typed in keeps them.
            window.PreviewKeyDown += (sender, e) =>
            {
                // Any held modifier lets the key pass untouched, so Ctrl+Page Up or Shift+Page
                // Down still reach the focused control.
                if (Keyboard.Modifiers != ModifierKeys.None || e.OriginalSource is TextBoxBase)
                    return;
                // Key.Prior and Key.Next are WPF's names for Page Up and Page Down; any other key
                // yields null and leaves the event alone.
                ICommand command = e.Key == Key.Prior ? DocEditorViewModel.Instance.CmdMovePreviousPage
                    : e.Key == Key.Next ? DocEditorViewModel.Instance.CmdMoveNextPage : null;
                if (command == null)
                    return;
                if (command.CanExecute(null))
                    command.Execute(null);
                // The key is marked handled even when CanExecute returned false, so the focused
                // control still never receives it.
                e.Handled = true;
            };


            // eraser : ctrl + alt + shift + D/P/`
            kg = new KeyGesture(Key.D, ModifierKeys.Control | ModifierKeys.Alt | ModifierKeys.Shift);
            // All three chords, plus F18 and Ctrl+F24 further down, share one cached wrapper
            // instance, and all of them switch to point erasing.
            kb = new KeyBinding(CmdEraseByPointWrapper, kg);
            window.InputBindings.Add(kb);
            kg = new KeyGesture(Key.P, ModifierKeys.Control | ModifierKeys.Alt | ModifierKeys.Shift);
            kb = new KeyBinding(CmdEraseByPointWrapper, kg);
            window.InputBindings.Add(kb);
            kg = new KeyGesture(Key.Oem3, ModifierKeys.Control | ModifierKeys.Alt | ModifierKeys.Shift);
            kb = new KeyBinding(CmdEraseByPointWrapper, kg);
            window.InputBindings.Add(kb);


            // Plain F13 runs the menu bar's own toggle command, the same one
            // CmdChangeWindowModeWrapper falls back on when the main window is hidden.
            kg = new KeyGesture(Key.F13);
            kb = new KeyBinding(MainMenuBarViewModel.Instance.CmdToggleWindowMode, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F14);
            // F14 and F15 only change the sub-menu state, to Pen and HPen respectively.
            kb = new KeyBinding(CmdPenModeWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F15);
            kb = new KeyBinding(CmdHPenModeWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F16);
            kb = new KeyBinding(SubMenuToolsViewModel.Instance.CmdOpenMagicWindow, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F18);
            kb = new KeyBinding(CmdEraseByPointWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F19);
            kb = new KeyBinding(AssistBoardPanelViewModel.Instance.CmdAddBoard, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F20);
            // F20 undoes on the current page only; with no page open it does nothing.
            kb = new KeyBinding(CmdUndoWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F21);
            kb = new KeyBinding(DocEditorViewModel.Instance.CmdAddNewPage, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F22);
            kb = new KeyBinding(DocEditorViewModel.Instance.CmdMovePreviousPage, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F23);
            kb = new KeyBinding(DocEditorViewModel.Instance.CmdMoveNextPage, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F24);
            // F24 goes directly to the magnifier view model's fixed-magnification command.
            kb = new KeyBinding(MagicWindowViewModel.Instance.CmdSetFixedMag, kg);
            window.InputBindings.Add(kb);


            // Ctrl+F13 sets the Hand sub-menu state, Ctrl+F14 opens the glass window, and Ctrl+F20
            // to Ctrl+F23 pick gray, blue, red and green pens.
            kg = new KeyGesture(Key.F13, ModifierKeys.Control);
            kb = new KeyBinding(CmdSelectionModeWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F14, ModifierKeys.Control);
            kb = new KeyBinding(SubMenuToolsViewModel.Instance.CmdOpenGlassWindow, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F20, ModifierKeys.Control);
            kb = new KeyBinding(CmdGrayPenWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F21, ModifierKeys.Control);
            kb = new KeyBinding(CmdBluePenWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F22, ModifierKeys.Control);
            kb = new KeyBinding(CmdRedPenWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F23, ModifierKeys.Control);
            kb = new KeyBinding(CmdGreenPenWrapper, kg);
            window.InputBindings.Add(kb);

            kg = new KeyGesture(Key.F24, ModifierKeys.Control);
            kb = new KeyBinding(CmdEraseByPointWrapper, kg);
            window.InputBindings.Add(kb);
        }

        /// <summary>
        /// Built on first read and cached, so the key binding and any later reader get the same
        /// RelayCommand; every wrapper property below follows this pattern.
        /// </summary>
        private RelayCommand _cmdUndoWrapper;
        public RelayCommand CmdUndoWrapper
        {
            get
            {
                return _cmdUndoWrapper ?? (_cmdUndoWrapper = new RelayCommand(ExecuteCmdUndoWrapper));
            }
        }
        /// <summary>
        /// Does nothing when no page is open or when the page's undo command reports it cannot run,
        /// so F20 is a no-op in those cases.
        /// </summary>
        private void ExecuteCmdUndoWrapper()
        {
            if (PageEditorViewModel.Instance.Page != null)
                if (PageEditorViewModel.Instance.Page.CmdStack.CmdUndo.CanExecute(null))
                    PageEditorViewModel.Instance.Page.CmdStack.CmdUndo.Execute(null);
        }

        private RelayCommand _cmdEraseByPointWrapper;
        public RelayCommand CmdEraseByPointWrapper
        {
            get
            {
                return _cmdEraseByPointWrapper ?? (_cmdEraseByPointWrapper = new RelayCommand(ExecuteCmdEraseByPointWrapper));
            }
        }
        private void ExecuteCmdEraseByPointWrapper()
        {
            // Switches the sub-menu to Eraser first and then picks point erasing, so the key lands
            // in point erase whichever eraser mode was chosen before.
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Eraser;
            SubMenuEraserViewModel.Instance.CurrentEraserMode = InkCanvasEditingMode.EraseByPoint;
        }

        private RelayCommand _cmdNextPenColorWrapper;
        public RelayCommand CmdNextPenColorWrapper
        {
            get
            {
                return _cmdNextPenColorWrapper ?? (_cmdNextPenColorWrapper = new RelayCommand(ExecuteCmdNextPenColorWrapper));
            }
        }
        private void ExecuteCmdNextPenColorWrapper()
        {
            // Moves to the Pen sub-menu, then advances the color loop by running its command
            // directly without asking CanExecute first.
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
            SubMenuPenViewModel.Instance.CmdSetStaticColorLoop.Execute(null);
        }

        private RelayCommand _cmdChangeWindowModeWrapper;
        public RelayCommand CmdChangeWindowModeWrapper
        {
            get
            {
                return _cmdChangeWindowModeWrapper ?? (_cmdChangeWindowModeWrapper = new RelayCommand(ExecuteCmdChangeWindowModeWrapper));
            }
        }
        /// <summary>
        /// Three outcomes: main window shown with a page open hides the main window; shown with no
        /// page switches to the Pen sub-menu and leaves the window visible; hidden runs the menu
        /// bar's toggle command without asking CanExecute.
        /// </summary>
        private void ExecuteCmdChangeWindowModeWrapper()
        {
            if (WindowManagerViewModel.Instance.IsMainWindowVisible)
            {
                if (PageEditorViewModel.Instance.Page != null)
                {
                    WindowManagerViewModel.Instance.IsMainWindowVisible = false;
                }
                else
                {
                    MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
                }
            }
            else
            {
                MainMenuBarViewModel.Instance.CmdToggleWindowMode.Execute(null);
            }
        }

        private RelayCommand _cmdPenThickness1Wrapper;
        public RelayCommand CmdPenThickness1Wrapper
        {
            get
            {
                return _cmdPenThickness1Wrapper ?? (_cmdPenThickness1Wrapper = new RelayCommand(ExecuteCmdPenThickness1Wrapper));
            }
        }
        /// <summary>
        /// Changes only the thickness preset and leaves the sub-menu state as it is, unlike the
        /// color wrappers below.
        /// </summary>
        private void ExecuteCmdPenThickness1Wrapper()
        {
            SubMenuPenViewModel.Instance.CurrentThicknessSet = ThicknessSet.Thickness1;
        }

        private RelayCommand _cmdPenThickness2Wrapper;
        public RelayCommand CmdPenThickness2Wrapper
        {
            get
            {
                return _cmdPenThickness2Wrapper ?? (_cmdPenThickness2Wrapper = new RelayCommand(ExecuteCmdPenThickness2Wrapper));
            }
        }
        private void ExecuteCmdPenThickness2Wrapper()
        {
            SubMenuPenViewModel.Instance.CurrentThicknessSet = ThicknessSet.Thickness2;
        }

        private RelayCommand _cmdPenThickness3Wrapper;
        public RelayCommand CmdPenThickness3Wrapper
        {
            get
            {
                return _cmdPenThickness3Wrapper ?? (_cmdPenThickness3Wrapper = new RelayCommand(ExecuteCmdPenThickness3Wrapper));
            }
        }
        private void ExecuteCmdPenThickness3Wrapper()
        {
            SubMenuPenViewModel.Instance.CurrentThicknessSet = ThicknessSet.Thickness3;
        }

        private RelayCommand _cmdPenModeWrapper;
        public RelayCommand CmdPenModeWrapper
        {
            get
            {
                return _cmdPenModeWrapper ?? (_cmdPenModeWrapper = new RelayCommand(ExecuteCmdPenModeWrapper));
            }
        }
        private void ExecuteCmdPenModeWrapper()
        {
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
        }

        private RelayCommand _cmdHPenModeWrapper;
        public RelayCommand CmdHPenModeWrapper
        {
            get
            {
                return _cmdHPenModeWrapper ?? (_cmdHPenModeWrapper = new RelayCommand(ExecuteCmdHPenModeWrapper));
            }
        }
        /// <summary>
        /// HPen is its own sub-menu state, set here without touching the Pen settings.
        /// </summary>
        private void ExecuteCmdHPenModeWrapper()
        {
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.HPen;
        }

        private RelayCommand _cmdBrushModeWrapper;
        public RelayCommand CmdBrushModeWrapper
        {
            get
            {
                return _cmdBrushModeWrapper ?? (_cmdBrushModeWrapper = new RelayCommand(ExecuteCmdBrushModeWrapper));
            }
        }
        private void ExecuteCmdBrushModeWrapper()
        {
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Brush;
        }

        private RelayCommand _cmdSelectionModeWrapper;
        public RelayCommand CmdSelectionModeWrapper
        {
            get
            {
                return _cmdSelectionModeWrapper ?? (_cmdSelectionModeWrapper = new RelayCommand(ExecuteCmdSelectionModeWrapper));
            }
        }
        /// <summary>
        /// Ctrl+F13 lands here, and the selection wrapper sets the Hand state.
        /// </summary>
        private void ExecuteCmdSelectionModeWrapper()
        {
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Hand;
        }


        private RelayCommand _cmdGrayPenWrapper;
        public RelayCommand CmdGrayPenWrapper
        {
            get
            {
                return _cmdGrayPenWrapper ?? (_cmdGrayPenWrapper = new RelayCommand(ExecuteCmdGrayPenWrapper));
            }
        }
        /// <summary>
        /// Moves to Pen, stores a new gray brush as the custom color, then selects the Custom set,
        /// so that set already holds the new color when it becomes current. Each press creates a
        /// fresh brush.
        /// </summary>
        private void ExecuteCmdGrayPenWrapper()
        {
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
            SubMenuPenViewModel.Instance.CustomColor = new SolidColorBrush(Colors.Gray);
            SubMenuPenViewModel.Instance.CurrentColorSet = ColorSet.Custom;
        }

        private RelayCommand _cmdBluePenWrapper;
        public RelayCommand CmdBluePenWrapper
        {
            get
            {
                return _cmdBluePenWrapper ?? (_cmdBluePenWrapper = new RelayCommand(ExecuteCmdBluePenWrapper));
            }
        }
        /// <summary>
        /// Same three steps as the gray wrapper, with blue.
        /// </summary>
        private void ExecuteCmdBluePenWrapper()
        {
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
            SubMenuPenViewModel.Instance.CustomColor = new SolidColorBrush(Colors.Blue);
            SubMenuPenViewModel.Instance.CurrentColorSet = ColorSet.Custom;
        }

        private RelayCommand _cmdRedPenWrapper;
        public RelayCommand CmdRedPenWrapper
        {
            get
            {
                return _cmdRedPenWrapper ?? (_cmdRedPenWrapper = new RelayCommand(ExecuteCmdRedPenWrapper));
            }
        }
        /// <summary>
        /// Same three steps as the gray wrapper, with red.
        /// </summary>
        private void ExecuteCmdRedPenWrapper()
        {
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
            SubMenuPenViewModel.Instance.CustomColor = new SolidColorBrush(Colors.Red);
            SubMenuPenViewModel.Instance.CurrentColorSet = ColorSet.Custom;
        }

        private RelayCommand _cmdGreenPenWrapper;
        public RelayCommand CmdGreenPenWrapper
        {
            get
            {
                return _cmdGreenPenWrapper ?? (_cmdGreenPenWrapper = new RelayCommand(ExecuteCmdGreenPenWrapper));
            }
        }
        /// <summary>
        /// Same three steps as the gray wrapper, with green; the sub-menu is forced to Pen even if
        /// another tool was active.
        /// </summary>
        private void ExecuteCmdGreenPenWrapper()
        {
            MainMenuViewModel.Instance.CurrentSubMenuState = MainMenuViewModel.SubMenuState.Pen;
            SubMenuPenViewModel.Instance.CustomColor = new SolidColorBrush(Colors.Green);
            SubMenuPenViewModel.Instance.CurrentColorSet = ColorSet.Custom;
        }
    }
}
