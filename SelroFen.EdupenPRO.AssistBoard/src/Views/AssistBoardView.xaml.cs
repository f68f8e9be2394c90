/*
 * Code-behind for the writing board. It forwards the container's measured width to the view model
 * and snaps the board to the panel's chosen side once loaded. It turns thumb drags into new
 * horizontal offsets bounded by the container width. It also sets the canvas cursor and eraser
 * shape.
 */
namespace SelroFen.EdupenPRO.AssistBoard.Views
{
    using SelroFen.EdupenPRO.AssistBoard.ViewModels;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// AssistBoardView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AssistBoardView : UserControl
    {
        public AssistBoardView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(AssistBoardView_Loaded);
            // LayoutUpdated fires after every layout pass; the view model ignores repeated widths.
            this.LayoutUpdated += new EventHandler(AssistBoardView_LayoutUpdated);

            // Forces the pen cursor from the start, matching the default Ink editing mode.
            InkBoard.ForceCursor = true;
            InkBoard.Cursor = Cursors.Pen;
        }

        public AssistBoardViewModel VM
        {
            get
            {
                // Null until the DataContext is an AssistBoardViewModel, which is why every
                // handler checks for it.
                if (this.DataContext is AssistBoardViewModel)
                {
                    return this.DataContext as AssistBoardViewModel;
                }
                return null;
            }
        }

        private void AssistBoardView_Loaded(object sender, RoutedEventArgs e)
        {
            if (VM != null)
            {
                // The width is set before the move, so the snap offset uses the measured width.
                VM.ActualWidth = this.ContainerDock.ActualWidth;

                if (AssistBoardPanelViewModel.Instance.IsRight)
                {
                    VM.CmdMoveRight.Execute(null);
                }
                else
                {
                    VM.CmdMoveLeft.Execute(null);
                }
            }

            // Gives the eraser a 42 by 42 rectangular tip.
            InkBoard.EraserShape = new RectangleStylusShape(42, 42);
        }
        
        private void AssistBoardView_LayoutUpdated(object sender, EventArgs e)
        {
            if (VM != null)
            {
                VM.ActualWidth = this.ContainerDock.ActualWidth;
            }
        }

        private void LeftThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            if (VM != null)
            {
                // The new offset is the transform's current X plus the drag change. It is applied
                // only when it lies strictly between 0 and width - 28; for example, width 800
                // accepts offsets above 0 and below 772.
                double moveX = this.ContainerDockTranslateTransform.X + e.HorizontalChange;
                if ((this.ContainerDock.ActualWidth - 28) > moveX && moveX > 0)
                {
                    VM.TranslateX = moveX;
                }
            }
        }

        private void RightThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            if (VM != null)
            {
                double moveX = this.ContainerDockTranslateTransform.X + e.HorizontalChange;
                // Mirror for the right thumb: only negative offsets are applied, and only while
                // they stay above -(width - 28).
                if ((this.ContainerDock.ActualWidth - 28) > (-moveX) && moveX < 0)
                {
                    VM.TranslateX = moveX;
                }
            }
        }

        private void Thumb_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            // Collapsing and at once re-showing the canvas makes WPF lay it out and render it
            // again after the drag.
            InkBoard.Visibility = Visibility.Collapsed;
            InkBoard.Visibility = Visibility.Visible;
        }

        private void InkBoard_EditingModeChanged(object sender, RoutedEventArgs e)
        {
            InkCanvasEditingMode mode = InkBoard.EditingMode;
            switch (mode)
            {
                // Only Ink mode forces the pen cursor; other modes, such as erasing, fall back to
                // the canvas's own cursor.
                case InkCanvasEditingMode.Ink:
                    InkBoard.ForceCursor = true;
                    InkBoard.Cursor = Cursors.Pen;
                    break;
                default:
                    InkBoard.ForceCursor = false;
                    break;
            }
        }
    }
}
