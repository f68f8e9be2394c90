/*
 * Lets several fingers draw at once on two ink canvases, CanvasLeft and CanvasRight, building the
 * strokes by hand from touch events. Touch down adds a one-point stroke to the touched canvas and
 * records it in that side's list under the touch device id. Touch move appends points to that
 * stroke. Touch up turns on curve fitting and frees the slot. While a stylus is down on a canvas,
 * all touch events there are marked handled and ignored. The editing-mode handlers force the pen
 * cursor only in Ink mode, and Loaded gives both canvases a 42 by 42 rectangular eraser.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;

namespace SelroFen.EdupenPRO.PlugInBoards.Views
{
    /// <summary>
    /// MultiDrawingWindowView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MultiDrawingWindowView : PlugInBoardWindow
    {
        /// <summary>
        /// Each flag is set by a stylus down on its canvas and cleared by a stylus up or leave.
        /// While a flag is set, the three touch handlers for that canvas return early.
        /// </summary>
        bool _leftStylusDown = false;
        bool _rightStylusDown = false;

        /// <summary>
        /// Indexed by TouchDevice.Id, with one open stroke per finger, so several fingers can draw
        /// at once on each side. A null slot, or an id past the end, means no stroke is open for
        /// that id.
        /// </summary>
        List<Stroke> LeftTouchIDStrokes = new List<Stroke>();
        List<Stroke> RightTouchIDStrokes = new List<Stroke>(); 

        public MultiDrawingWindowView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MultiDrawingWindowView_Loaded);

            // Pre-fills 120 null slots so a device id can be used directly as an index. A touch
            // down with a higher id adds slots up to it.
            for (int i = 0; i < 120; i++)
            {
                LeftTouchIDStrokes.Add(null);
                RightTouchIDStrokes.Add(null);
            }

            // ForceCursor keeps the Pen cursor in place of any cursor that child elements ask for.
            CanvasLeft.ForceCursor = true;
            CanvasLeft.Cursor = System.Windows.Input.Cursors.Pen;

            CanvasRight.ForceCursor = true;
            CanvasRight.Cursor = System.Windows.Input.Cursors.Pen;
        }

        void MultiDrawingWindowView_Loaded(object sender, RoutedEventArgs e)
        {
            // Both canvases get the same 42 by 42 rectangular eraser.
            CanvasLeft.EraserShape = new System.Windows.Ink.RectangleStylusShape(42, 42);
            CanvasRight.EraserShape = new System.Windows.Ink.RectangleStylusShape(42, 42);
        }

        void Canvas_TouchDown(object sender, TouchEventArgs e)
        {
            // The canvas is told apart by Name. In the branches below, any canvas not named
            // CanvasLeft is treated as the right one.
            InkCanvas this_canvas = sender as InkCanvas;

            if (this_canvas.Name == "CanvasLeft" && _leftStylusDown)
            {
                e.Handled = true;
                return;
            }

            if (this_canvas.Name == "CanvasRight" && _rightStylusDown)
            {
                e.Handled = true;
                return;
            }
            
            if (this_canvas != null)
            {
                StylusPointCollection stylusPointCollection = new StylusPointCollection();
                TouchPoint touchpoint = e.GetTouchPoint(this_canvas);
                stylusPointCollection.Add(new StylusPoint(touchpoint.Position.X, touchpoint.Position.Y));
                
                Stroke stroke = new Stroke(stylusPointCollection);
                // The default attributes are cloned, so setting FitToCurve on touch up changes
                // only this stroke and not the canvas default.
                stroke.DrawingAttributes = this_canvas.DefaultDrawingAttributes.Clone();
                this_canvas.Strokes.Add(stroke);

                // Both lists grow together so they keep the same length. For example, with 120
                // slots and id 125, six nulls are added to each, giving a Count of 126.
                while (LeftTouchIDStrokes.Count <= e.TouchDevice.Id)
                {
                    LeftTouchIDStrokes.Add(null);
                    RightTouchIDStrokes.Add(null);
                }

                // A new touch down with an id whose slot is still filled replaces that stroke
                // without fitting it.
                if (this_canvas.Name == "CanvasLeft")
                    LeftTouchIDStrokes[e.TouchDevice.Id] = stroke;
                else
                    RightTouchIDStrokes[e.TouchDevice.Id] = stroke;
            }
            e.Handled = true;
        }

        void Canvas_TouchMove(object sender, TouchEventArgs e)
        {
            InkCanvas this_canvas = sender as InkCanvas;

            if (this_canvas.Name == "CanvasLeft" && _leftStylusDown)
            {
                e.Handled = true;
                return;
            }

            if (this_canvas.Name == "CanvasRight" && _rightStylusDown)
            {
                e.Handled = true;
                return;
            }
            if (this_canvas.Name == "CanvasLeft")
            {
                // Points are added only for an id that is in range and has an open stroke on this
                // side, so a move without a matching down is ignored. Points are in this canvas's
                // coordinates.
                if (this_canvas != null && e.TouchDevice.Id < LeftTouchIDStrokes.Count && LeftTouchIDStrokes[e.TouchDevice.Id] != null)
                {
                    TouchPoint touchpoint = e.GetTouchPoint(this_canvas);
                    LeftTouchIDStrokes[e.TouchDevice.Id].StylusPoints.Add(new StylusPoint(touchpoint.Position.X, touchpoint.Position.Y));
                }
            }
            else
            {
                if (this_canvas != null && e.TouchDevice.Id < RightTouchIDStrokes.Count && RightTouchIDStrokes[e.TouchDevice.Id] != null)
                {
                    TouchPoint touchpoint = e.GetTouchPoint(this_canvas);
                    RightTouchIDStrokes[e.TouchDevice.Id].StylusPoints.Add(new StylusPoint(touchpoint.Position.X, touchpoint.Position.Y));
                }
            }
            e.Handled = true;
        }

        void Canvas_TouchUp(object sender, TouchEventArgs e)
        {
            InkCanvas this_canvas = sender as InkCanvas;

            if (this_canvas.Name == "CanvasLeft" && _leftStylusDown)
            {
                e.Handled = true;
                return;
            }

            if (this_canvas.Name == "CanvasRight" && _rightStylusDown)
            {
                e.Handled = true;
                return;
            }
            if (this_canvas.Name == "CanvasLeft")
            {
                if (this_canvas != null && e.TouchDevice.Id < LeftTouchIDStrokes.Count && LeftTouchIDStrokes[e.TouchDevice.Id] != null)
                {
                    // Curve fitting is turned on only when the finger lifts. Clearing the slot
                    // makes later moves with this id do nothing until the next touch down.
                    LeftTouchIDStrokes[e.TouchDevice.Id].DrawingAttributes.FitToCurve = true;
                    LeftTouchIDStrokes[e.TouchDevice.Id] = null;
                }
            }
            else
            {
                if (this_canvas != null && e.TouchDevice.Id < RightTouchIDStrokes.Count && RightTouchIDStrokes[e.TouchDevice.Id] != null)
                {
                    RightTouchIDStrokes[e.TouchDevice.Id].DrawingAttributes.FitToCurve = true;
                    RightTouchIDStrokes[e.TouchDevice.Id] = null;
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// The flag is raised for any stylus down on the left canvas and lowered by StylusUp or
        /// StylusLeave.
        /// </summary>
        private void CanvasLeft_StylusDown(object sender, StylusDownEventArgs e)
        {
            _leftStylusDown = true;
        }

        /// <summary>
        /// Leaving the canvas also clears the flag, so touch input there works again even if the
        /// stylus never lifted over it.
        /// </summary>
        private void CanvasLeft_StylusLeave(object sender, StylusEventArgs e)
        {
            _leftStylusDown = false;
        }

        private void CanvasLeft_StylusUp(object sender, StylusEventArgs e)
        {
            _leftStylusDown = false;
        }

        private void CanvasRight_StylusDown(object sender, StylusDownEventArgs e)
        {
            _rightStylusDown = true;
        }

        private void CanvasRight_StylusLeave(object sender, StylusEventArgs e)
        {
            _rightStylusDown = false;
        }

        private void CanvasRight_StylusUp(object sender, StylusEventArgs e)
        {
            _rightStylusDown = false;
        }

        /// <summary>
        /// The Pen cursor is forced only in Ink mode. Other modes release ForceCursor so the canvas
        /// can show its own cursor for that mode.
        /// </summary>
        private void CanvasLeft_EditingModeChanged(object sender, RoutedEventArgs e)
        {
            InkCanvasEditingMode mode = CanvasLeft.EditingMode;

            if (mode == InkCanvasEditingMode.Ink)
            {
                CanvasLeft.ForceCursor = true;
                CanvasLeft.Cursor = System.Windows.Input.Cursors.Pen;
            }
            else
            {
                CanvasLeft.ForceCursor = false;
            }
        }

        /// <summary>
        /// Mirrors the left-canvas handler for CanvasRight.
        /// </summary>
        private void CanvasRight_EditingModeChanged(object sender, RoutedEventArgs e)
        {
            InkCanvasEditingMode mode = CanvasRight.EditingMode;

            if (mode == InkCanvasEditingMode.Ink)
            {
                CanvasRight.ForceCursor = true;
                CanvasRight.Cursor = System.Windows.Input.Cursors.Pen;
            }
            else
            {
                CanvasRight.ForceCursor = false;
            }
        }
    }
}
