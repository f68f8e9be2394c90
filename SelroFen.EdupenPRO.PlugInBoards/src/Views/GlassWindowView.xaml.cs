/*
 * Code-behind for an ink overlay window. On load it hides the main window, remembering whether it
 * was visible, and restores that state when the overlay closes. Ink mode forces a pen cursor. A
 * short stylus tap becomes a click-through: the dot the tap drew is removed, the window briefly
 * gets WS_EX_TRANSPARENT so input passes through it, and a synthetic left click is sent at the
 * current cursor position to whatever lies beneath. The original style is then restored and focus
 * taken back.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Interop;
using SelroFen.EdupenPRO.ViewModels;
using System;
using System.Linq;
using System.Windows.Media;
using System.Threading;

namespace SelroFen.EdupenPRO.PlugInBoards.Views
{
    /// <summary>
    /// GlassWindowView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class GlassWindowView : PlugInBoardWindow
    {
        #region dll import
        /// <summary>
        /// Win32 extended-style bit that makes a window transparent to mouse hit-testing;
        /// GWL_EXSTYLE is the index for reading and writing extended styles.
        /// </summary>
        public const int WS_EX_TRANSPARENT = 0x00000020;
        public const int GWL_EXSTYLE = (-20);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hwnd, int index);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

        [DllImport("user32.dll")]
        private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, int dwExtraInfo);

        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int X, int Y);

        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        internal static extern IntPtr SetFocus(IntPtr hwnd);

        /// <summary>
        /// Only LEFTDOWN and LEFTUP are sent by this class.
        /// </summary>
        [Flags]
        public enum MouseEventFlags : int
        {
            LEFTDOWN = 0x00000002,
            LEFTUP = 0x00000004,
            MIDDLEDOWN = 0x00000020,
            MIDDLEUP = 0x00000040,
            MOVE = 0x00000001,
            ABSOLUTE = 0x00008000,
            RIGHTDOWN = 0x00000008,
            RIGHTUP = 0x00000010
        }
        #endregion
        
        /// <summary>
        /// Main window visibility captured on load and written back on close.
        /// </summary>
        private bool _mainWindowVisible;

        private DateTime _touchClickDownTime;

        public GlassWindowView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(GlassWindowView_Loaded);
            Closed += new EventHandler(GlassWindowView_Closed);
            // Set here and again whenever the editing mode returns to ink.
            CanvasPanel.ForceCursor = true;
            CanvasPanel.Cursor = System.Windows.Input.Cursors.Pen;
        }
       
        private void GlassWindowView_Closed(object sender, EventArgs e)
        {
            WindowManagerViewModel.Instance.IsMainWindowVisible = _mainWindowVisible;
        }

        private void GlassWindowView_Loaded(object sender, RoutedEventArgs e)
        {
            // A 42×42 rectangular eraser.
            CanvasPanel.EraserShape = new RectangleStylusShape(42, 42);

            _mainWindowVisible = WindowManagerViewModel.Instance.IsMainWindowVisible;
            if (_mainWindowVisible)
            {
                WindowManagerViewModel.Instance.IsMainWindowVisible = false;
            }
        }

        /// <summary>
        /// In modes other than ink, ForceCursor is turned off so the canvas picks its own cursor.
        /// </summary>
        private void CanvasPanel_EditingModeChanged(object sender, RoutedEventArgs e)
        {
            var mode = CanvasPanel.EditingMode;
            if (mode == InkCanvasEditingMode.Ink)
            {
                CanvasPanel.ForceCursor = true;
                CanvasPanel.Cursor = System.Windows.Input.Cursors.Pen;
            }
            else
            {
                CanvasPanel.ForceCursor = false;
            }
        }

        private void CanvasPanel_StylusDown(object sender, StylusDownEventArgs e)
        {
            _touchClickDownTime = DateTime.Now;
        }

        private void CanvasPanel_StylusUp(object sender, StylusEventArgs e)
        {
            DateTime now = DateTime.Now;
            var touchClickGap = now.Subtract(_touchClickDownTime);
            // Ticks are 100 ns, so Ticks/1000 counts 0.1 ms units and 400 means 40 ms. Example: a
            // 25 ms tap gives 250, which counts as a tap; a 50 ms press gives 500, which stays
            // ink.
            long pressTime = touchClickGap.Ticks / 1000;
            if (pressTime < 400)
            {
                // Removes the last stroke, which is the dot left by the tap. The guard avoids
                // Last() throwing on an empty collection.
                if (CanvasPanel.Strokes.Count > 0)
                {
                    CanvasPanel.Strokes.Remove(CanvasPanel.Strokes.Last());
                }

                IntPtr hWnd = new WindowInteropHelper(this).Handle;
                // Blocks the UI thread for 200 ms before the style change.
                System.Threading.Thread.Sleep(200);
                int extendedStyle = GetWindowLong(hWnd, GWL_EXSTYLE);
                // With the transparent bit set, the clicks below go to the window underneath. With
                // dx and dy at 0 and no MOVE flag, they land at the current cursor position.
                SetWindowLong(hWnd, GWL_EXSTYLE, extendedStyle | WS_EX_TRANSPARENT);
                mouse_event((uint)MouseEventFlags.LEFTDOWN, 0, 0, 0, 0);
                mouse_event((uint)MouseEventFlags.LEFTUP, 0, 0, 0, 0);
                // Restores the saved style so the overlay takes input again, then reclaims focus.
                SetWindowLong(hWnd, GWL_EXSTYLE, extendedStyle);
                SetFocus(hWnd);
            }
        }
    }
}
