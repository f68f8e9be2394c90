/*
 * Lets the user drag out a rectangle on DrawingArea with the left mouse button. Pressing adds a
 * translucent red rectangle at the press point, and moving resizes it between that point and the
 * pointer. Releasing rounds the selection to whole units with an even width and height, then turns
 * both corners into screen points. If the result is wider and taller than 4, it passes that area
 * to the view model's CmdCaptureScreen. _isDrawing links the three handlers, and the rectangle is
 * removed on release.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using SelroFen.EdupenPRO.PlugInBoards.ViewModels;

namespace SelroFen.EdupenPRO.PlugInBoards.Views
{
    /// <summary>
    /// ScreenCaptureWindowView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ScreenCaptureWindowView : PlugInBoardWindow
    {
        /// <summary>
        /// True from the press until the release.
        /// </summary>
        bool _isDrawing = false;
        Point _startPoint;
        Point _endPoint;

        public ScreenCaptureWindowView()
        {
            InitializeComponent();
        }

        Rectangle rect;

        private void DrawingArea_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!_isDrawing)
            {
                // Removes any rectangle left from an earlier drag before starting a new one.
                DrawingArea.Children.Clear();
                _isDrawing = true;
                _startPoint = e.MouseDevice.GetPosition(DrawingArea);

                rect = new Rectangle();
                // Alpha 64 out of 255 gives a faint red fill under a solid red outline.
                rect.Fill = new SolidColorBrush(Color.FromArgb(64, 0xFF, 0, 0));
                rect.StrokeThickness = 2.0;
                rect.Stroke = new SolidColorBrush(Colors.Red);
                // Starts as 1 by 1 at the press point, and MouseMove sizes it from there.
                rect.Width = 1;
                rect.Height = 1;
                Canvas.SetLeft(rect, _startPoint.X);
                Canvas.SetTop(rect, _startPoint.Y);

                DrawingArea.Children.Add(rect);
                e.Handled = true;
            }
        }
        private void DrawingArea_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isDrawing)
            {
                _endPoint = e.MouseDevice.GetPosition(DrawingArea);

                // The top-left corner is the smaller of each coordinate, cut down to whole units.
                // Width and height are cut down too, then raised to even. For example, start
                // (10.7,40.2) and end (3.4,20.9) give X 3, Y 20, W 7.3→7→8 and H 19.3→19→20.
                double X = _startPoint.X > _endPoint.X ? _endPoint.X : _startPoint.X;
                X = (int)X;
                double Y = _startPoint.Y > _endPoint.Y ? _endPoint.Y : _startPoint.Y;
                Y = (int)Y;
                double W = Math.Abs(_endPoint.X - _startPoint.X);
                int tempW = (int)W;
                if (tempW % 2 == 1) tempW++;
                W = tempW;
                double H = Math.Abs(_endPoint.Y - _startPoint.Y);
                int tempH = (int)H;
                if (tempH % 2 == 1) tempH++;
                H = tempH;
                // 가상에서의 X, Y
                Point virtual_pt = this.PointToScreen(new Point(X, Y));

                // 캡쳐 좌표
                // Both corners are turned into device pixels, so the size scales with the display
                // as the origin does.
                Rect CaptureArea = new Rect(virtual_pt, this.PointToScreen(new Point(X + W, Y + H)));

                // 캡쳐
                if (CaptureArea.Width > 4 && CaptureArea.Height > 4 && VM != null)
                    (VM as ScreenCaptureWindowViewModel).CmdCaptureScreen.Execute(CaptureArea);

                // The reset runs whether or not the capture ran, so a drag smaller than the
                // threshold also ends the selection.
                DrawingArea.Children.Clear();
                _isDrawing = false;
                rect = null;
            }
        }

        /// <summary>
        /// Keeps the rectangle's left and top at the smaller coordinate and its size at the
        /// absolute difference, so dragging up or left works. For example, start (100,100) and
        /// pointer (60,130) give left 60, width 40, top 100 and height 30.
        /// </summary>
        private void DrawingArea_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isDrawing)
            {
                Point pt = e.MouseDevice.GetPosition(DrawingArea);


                if (pt.X > _startPoint.X)
                {
                    Canvas.SetLeft(rect, _startPoint.X);
                    rect.Width = pt.X - _startPoint.X;
                }
                else
                {
                    Canvas.SetLeft(rect, pt.X);
                    rect.Width = _startPoint.X - pt.X;
                }
                if (pt.Y > _startPoint.Y)
                {
                    Canvas.SetTop(rect, _startPoint.Y);
                    rect.Height = pt.Y - _startPoint.Y;
                }
                else
                {
                    Canvas.SetTop(rect, pt.Y);
                    rect.Height = _startPoint.Y - pt.Y;
                }
            }
        }

    }
}
