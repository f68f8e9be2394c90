/*
 * Draws a frame over a stroke selection and turns drag and touch gestures on its thumbs into
 * moves, rotations and uniform scaling of those strokes. The frame keeps its own rotate, scale and
 * translate transforms for the whole gesture. Each event builds a matrix for just its own step,
 * applies it to the strokes in place and enqueues it on the page's command stack. Commands from
 * one gesture carry the same EraseOperationCount, and each completed handler then raises that
 * count by one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Ink;
using SelroFen.EdupenPRO.ViewModels;
using SelroFen.EdupenPRO.UndoRedoCommands;
using SelroFen.EdupenPRO.Views;

namespace SelroFen.EdupenPRO.Adorners
{
    /// <summary>
    /// StrokesAdornerControl.xaml
    /// </summary>
    public partial class StrokesAdornerControl : UserControl
    {
        /// <summary>
        /// The selection itself; Transform changes these stroke objects in place rather than
        /// copies.
        /// </summary>
        private StrokeCollection _strokes;
        private TransformGroup _transformGroup;
        private TranslateTransform _transT;
        private ScaleTransform _scaleT;
        private RotateTransform _rotateT;
        /// <summary>
        /// Last pointer position in LayoutRoot, set by TransformThumb_DragStarted and advanced on
        /// every drag step.
        /// </summary>
        private Point _mousePos;

        /// <summary>
        /// Half the frame's diagonal at drag start, the distance that stands for a scale of 1 in
        /// SizeThumb_DragDelta.
        /// </summary>
        private double _length;

        public StrokesAdornerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Strokes Adorner Control
        /// </summary>
        /// <param name="strokes">Selected strokes</param>
        public StrokesAdornerControl(StrokeCollection strokes)
        {
            _strokes = strokes;

            InitializeComponent();

            Rect rect = _strokes.GetBounds();

            Width = rect.Width;
            Height = rect.Height;

            _transformGroup = new TransformGroup();
            // Starting the translate at the bounds' top-left puts the frame over the strokes;
            // _transT.X/Y plus half the size is then the centre in the strokes' coordinates, which
            // every handler uses as its pivot.
            _transT = new TranslateTransform(rect.Left, rect.Top);
            _scaleT = new ScaleTransform(1, 1, Width / 2, Height / 2);
            _rotateT = new RotateTransform(0, Width / 2, Height / 2);

            // Children apply in order, so rotate and scale act about this control's own centre,
            // the point the strokes turn and scale about, then the translate moves it to the
            // selection's top-left. Width and Height keep the original size; only these
            // transforms change.
            _transformGroup.Children.Add(_rotateT);
            _transformGroup.Children.Add(_scaleT);
            _transformGroup.Children.Add(_transT);

            this.RenderTransform = _transformGroup;
        }

        #region TransformThumb

        private void TransformThumb_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            // Ends a touch gesture, so later commands get a higher count than every step of this
            // one.
            PageEditorViewModel.Instance.Page.EraseOperationCount += 1;
        }

        private void TransformThumb_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            Point rotateCenter = new Point(Width / 2, Height / 2);

            // The frame accumulates the whole gesture in its own transforms, while the strokes
            // receive only this event's delta below. Its translate moves only after the strokes'
            // pivot is taken, so they turn and scale about the frame's centre before this step.
            _scaleT.ScaleX *= e.DeltaManipulation.Scale.X;
            _scaleT.ScaleY *= e.DeltaManipulation.Scale.Y;
            _rotateT.Angle += e.DeltaManipulation.Rotation;

            //rotate
            Matrix matrix = new Matrix();

            // Manipulations are incremental so we only apply the transform for
            // this point of the manipulation

            matrix.RotateAt(e.DeltaManipulation.Rotation,
                _transT.X + rotateCenter.X,
                _transT.Y + rotateCenter.Y); //RotateAt is given the actual center of the rectangle.			

            // now scale
            matrix.ScaleAt(e.DeltaManipulation.Scale.X,
                           e.DeltaManipulation.Scale.Y,
                           _transT.X + rotateCenter.X,
                           _transT.Y + rotateCenter.Y); //ScaleAt is also given the actual center of the rectangle.

            // now translate 
            matrix.Translate(e.DeltaManipulation.Translation.X,
                             e.DeltaManipulation.Translation.Y);
            _transT.X += e.DeltaManipulation.Translation.X;
            _transT.Y += e.DeltaManipulation.Translation.Y;

            _strokes.Transform(matrix, false);

            PageViewModel page = PageEditorViewModel.Instance.Page;
            StrokeSelectionMovedOrResizedCI ci = new StrokeSelectionMovedOrResizedCI(PageEditorViewModel.Instance.Page.EraseOperationCount,
                                                     _strokes,
                                                     matrix);

            // Each event enqueues its own delta command, so one gesture adds many entries, all
            // carrying the same EraseOperationCount.
            page.CmdStack.Enqueue(ci);
        }

        private void TransformThumb_ManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            // Deltas are then reported in LayoutRoot's coordinates rather than those of the thumb,
            // which itself moves and turns with the frame.
            e.ManipulationContainer = PageEditorView.Instance.LayoutRoot;
        }

        private void TransformThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            _mousePos = Mouse.GetPosition(PageEditorView.Instance.LayoutRoot);
        }

        private void TransformThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // The step is the pointer's movement in LayoutRoot since the last event; e.g. going
            // from (100,50) to (104,47) moves both frame and strokes by (4,-3).
            Point p = Mouse.GetPosition(PageEditorView.Instance.LayoutRoot);
            _transT.X += p.X - _mousePos.X;
            _transT.Y += p.Y - _mousePos.Y;

            Matrix matrix = new Matrix();
            matrix.Translate(p.X - _mousePos.X, p.Y - _mousePos.Y);

            _mousePos = p; //让 p 成为下一次拖拽的起始点 

            _strokes.Transform(matrix, false);

            PageViewModel page = PageEditorViewModel.Instance.Page;
            StrokeSelectionMovedOrResizedCI ci = new StrokeSelectionMovedOrResizedCI(PageEditorViewModel.Instance.Page.EraseOperationCount,
                                                     _strokes,
                                                     matrix);

            page.CmdStack.Enqueue(ci);

            e.Handled = true;
        }

        private void TransformThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            PageEditorViewModel.Instance.Page.EraseOperationCount += 1;
        }

        #endregion

        #region RotateThumb

        /// <summary>
        /// Mouse.GetPosition(this) already undoes the frame's transforms, so the angle found is the
        /// pointer's extra turn from the frame's current top, clockwise from straight up about the
        /// centre, and it is applied as an increment.
        /// </summary>
        private void RotateThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Point oldPoint = Mouse.GetPosition(this);
            Point rotateCenter = new Point(Width / 2, Height / 2);

            // Offsets map to angles like this: (0,-50) gives 0, (50,-50) gives atan(-1) = -45 and
            // then 45, (50,50) gives 45 and then 135, and (-50,50) gives 135 and then -135. A
            // pointer level with the centre is ignored, since the division would be by zero.
            double atanValue1 = oldPoint.X - rotateCenter.X;
            double atanValue2 = oldPoint.Y - rotateCenter.Y;
            if (atanValue2.Equals(0))
            {
                return;
            }

            double tanValue = atanValue1 / atanValue2;
            double angleValue = Math.Atan(tanValue);
            angleValue = angleValue * 180 / Math.PI;

            if (atanValue2 > 0)
            {
                angleValue = 180 - Math.Abs(angleValue);
            }
            if (atanValue1 < 0)
            {
                angleValue = -Math.Abs(angleValue);
            }
            else
            {
                angleValue = Math.Abs(angleValue);
            }

            if (double.IsNaN(angleValue))
            {
                return;
            }

            Matrix matrix = new Matrix();
            matrix.RotateAt(angleValue, _transT.X + rotateCenter.X, _transT.Y + rotateCenter.Y);

            _strokes.Transform(matrix, false);

            // Frame and strokes turn by the same angle about the same point, which keeps the frame
            // on the selection.
            _rotateT.Angle += angleValue;

            PageViewModel page = PageEditorViewModel.Instance.Page;
            StrokeSelectionMovedOrResizedCI ci = new StrokeSelectionMovedOrResizedCI(PageEditorViewModel.Instance.Page.EraseOperationCount,
                                                     _strokes,
                                                     matrix);

            page.CmdStack.Enqueue(ci);
        }

        private void RotateThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            PageEditorViewModel.Instance.Page.EraseOperationCount += 1;
        }

        #endregion

        #region SizeThumb

        private void SizeThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            // Uses ActualWidth and ActualHeight, the unscaled layout size, so _length does not
            // depend on the current scale; e.g. 60×80 gives 50.
            _length = Math.Sqrt(Math.Pow(ActualWidth / 2, 2) + Math.Pow(ActualHeight / 2, 2)); //对角线的一半
        }

        private void SizeThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Point changedPoint = Mouse.GetPosition(this);
            Point scaleCenter = new Point(Width / 2, Height / 2);

            // The pointer offset is in the frame's unscaled space, so multiplying by the current
            // scale turns it into the on-page distance from the centre.
            double x = (changedPoint.X - scaleCenter.X) * _scaleT.ScaleX;
            double y = (changedPoint.Y - scaleCenter.Y) * _scaleT.ScaleY;

            double changedlength = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            double ratio = changedlength / _length; //strokes 中心点和鼠标的距离与原来距离的比值

            // ratio is the new absolute scale, and newScale = ratio / ScaleX is the step for this
            // event. With _length 50, scale 1 and offset (60,80), the length is 100, ratio 2 and
            // step 2. Next, offset (45,60) times 2 gives 150, ratio 3 and step 1.5.
            double oldScale = _scaleT.ScaleX / ratio;

            double newScale = 1 / oldScale;

            _scaleT.ScaleX = ratio;
            _scaleT.ScaleY = ratio;

            Matrix matrix = new Matrix();
            matrix.ScaleAt(newScale, newScale,
                           _transT.X + scaleCenter.X,
                           _transT.Y + scaleCenter.Y);

            _strokes.Transform(matrix, false);

            PageViewModel page = PageEditorViewModel.Instance.Page;
            StrokeSelectionMovedOrResizedCI ci = new StrokeSelectionMovedOrResizedCI(PageEditorViewModel.Instance.Page.EraseOperationCount,
                                                     _strokes,
                                                     matrix);

            page.CmdStack.Enqueue(ci);
        }

        private void SizeThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            // Closes the resize gesture like the drag, touch and rotate handlers, so the next
            // gesture's commands carry a new count.
            PageEditorViewModel.Instance.Page.EraseOperationCount += 1;
        }

        #endregion
    }
}
