/*
 * Simulates pen pressure for input that has none. While a stroke is drawn, the custom renderer
 * derives each point's pressure from how far it moved since the previous point and records the
 * value in a shared array. When the stroke is collected in brush mode, the canvas copies those
 * recorded values onto the stroke's points. The array, its fill counter and the IsStylus flag are
 * the state the two classes share, so the renderer must handle the moves before StrokeCollected
 * reads them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Input.StylusPlugIns;
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO
{
    public class EdupenInkCanvas : InkCanvas
    {
        EdupenDynamicRenderer customRenderer = new EdupenDynamicRenderer();
        PageEditorViewModel _editor;
        public EdupenInkCanvas()
        {
            this.Loaded += EdupenInkCanvas_Loaded;
            this.DynamicRenderer = customRenderer;
            this.StrokeCollected += EP7InkCanvas_StrokeCollected;
        }

        void EdupenInkCanvas_Loaded(object sender, RoutedEventArgs e)
        {
            _editor = PageEditorViewModel.Instance;

        }

        void EP7InkCanvas_StrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {
            // Only brush strokes drawn without real pressure are rewritten; stylus strokes keep
            // the pressure the device reported.
            if (_editor.ScreenInput == PageEditorViewModel.ScreenInputMode.Brush && !customRenderer.IsStylus)
            {
                StylusPointCollection newPoints = new StylusPointCollection();

                for (int i = 0; i < e.Stroke.StylusPoints.Count; i++)
                {
                    StylusPoint newPoint = e.Stroke.StylusPoints[i];
                    // Points from index 9191 on keep their own pressure, because the renderer
                    // stores at most that many distinct values.
                    if (i < 9191)
                    {
                        newPoint.PressureFactor = customRenderer.PressureFactorList[i];
                    }
                    newPoints.Add(newPoint);

                }

                e.Stroke.StylusPoints = newPoints;


            }
        }

     }

    public class EdupenDynamicRenderer : DynamicRenderer
    {
        Point prevPoint;
        double prevPressure = 0.5;
        public float[] PressureFactorList = new float[9192];
        public bool IsStylus = false;
        int _strokeCount = 0;
        protected override void OnStylusDown(RawStylusInput rawStylusInput)
        {
            // Negative infinity makes the first move's distance infinite, which gives the stroke's
            // first point the lowest raw pressure.
            prevPoint = new Point(double.NegativeInfinity, double.NegativeInfinity);
            base.OnStylusDown(rawStylusInput);
        }

        protected override void OnStylusMove(RawStylusInput rawStylusInput)
        {
            double maxLength = 16;
            StylusPointCollection stylusPoints = rawStylusInput.GetStylusPoints();
            // A first point whose pressure is exactly 0.5 is treated as input that carries no real
            // pressure.
            if (stylusPoints[0].PressureFactor == 0.5F)
            {
                IsStylus = false;
                for (int i = 0; i < stylusPoints.Count; i++)
                {

                    Point nowPoint = (Point)stylusPoints[i];
                    var delta = Point.Subtract(prevPoint, nowPoint);
                    var len = delta.Length;
                    len = len > maxLength ? (maxLength - 0.01) : len;
                    len = maxLength - len;
                    // Shorter moves give more pressure: a 4-unit move gives (16-4)/16 = 0.75, and
                    // any move over 16 gives 0.01/16.
                    var nowPressure = len / maxLength;

                    double maxSpeed = 0.1;
                    // Pressure may change by at most 0.1 per point, so from 0.5 a raw 0.75 becomes
                    // 0.6; prevPressure is not reset between strokes.
                    nowPressure = nowPressure > (prevPressure + maxSpeed) ? (prevPressure + maxSpeed) : nowPressure;
                    nowPressure = nowPressure < (prevPressure - maxSpeed) ? (prevPressure - maxSpeed) : nowPressure;

                    StylusPoint stylusPoint = stylusPoints[i];
                    stylusPoint.PressureFactor = (float)nowPressure;
                    stylusPoints[i] = stylusPoint;
                    prevPoint = nowPoint;
                    prevPressure = nowPressure;

                    //저장해서 커밋시에 따로 넣어준다.
                    PressureFactorList[_strokeCount] = (float)nowPressure;
                    // The counter stops at 9191, so any further points overwrite the last slot.
                    if (_strokeCount < 9191)
                        _strokeCount++;

                }
                rawStylusInput.SetStylusPoints(stylusPoints);
            }
            else
            {
                IsStylus = true;
            }
            for (int j = 0; j < stylusPoints.Count; j++)
            {
                base.OnStylusMove(rawStylusInput);
            }
        }
        protected override void OnStylusUp(RawStylusInput rawStylusInput)
        {
            _strokeCount = 0;
            base.OnStylusUp(rawStylusInput);
        }
    }
}
