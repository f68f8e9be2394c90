using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using SelroFen.EdupenPRO.PlugInBoards.ViewModels;
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.PlugInBoards.Views
{
    /// <summary>
    /// Window of a plug-in board: borderless and topmost over the current screen. Its background
    /// is all but clear, so the board takes the input while the screen shows through.
    /// </summary>
    public class PlugInBoardWindow : Window
    {
        private PlugInBoardViewModelBase _vm;

        public PlugInBoardWindow()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            AllowsTransparency = true;
            Background = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
            Topmost = true;
            ShowInTaskbar = false;

            Rect bounds = WindowManagerViewModel.Instance.CurrentScreen.DeviceBounds;
            Left = bounds.Left;
            Top = bounds.Top;
            Width = bounds.Width;
            Height = bounds.Height;

            SetBinding(TitleProperty, new Binding("DisplayName"));
            Closed += PlugInBoardWindow_Closed;
        }

        /// <summary>
        /// The board's view model: the window's data context, and it gets this window.
        /// </summary>
        public PlugInBoardViewModelBase VM
        {
            get { return _vm; }
            set
            {
                _vm = value;
                DataContext = _vm;
                if (_vm != null)
                {
                    _vm.Window = this;
                }
            }
        }

        private void PlugInBoardWindow_Closed(object sender, EventArgs e)
        {
            if (_vm != null && _vm.Window == this)
            {
                _vm.Window = null;
            }
        }
    }
}
