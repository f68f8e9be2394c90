/*
 * Turns ink gestures drawn on GestureCanvas into two lenses over SourceBG. A circle shows MShape
 * as a magnifier, and a square shows HShape together with Blinder as a highlighter. Gestures are
 * set up and handled only when the OS major version is 6 or higher. Once a lens is shown, inking
 * is switched off. The MouseMove handlers then keep the lens centred on the pointer and slide its
 * brush Viewbox to match. On Loaded, the view hands itself to a MagicWindowViewModel when that is
 * the DataContext.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

namespace SelroFen.EdupenPRO.PlugInBoards.Views
{
    /// <summary>
    /// MagicWindowView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MagicWindowView : PlugInBoardWindow
    {
        /// <summary>
        /// True when the OS major version is 6 or higher. Gesture setup and the gesture handler
        /// both depend on it.
        /// </summary>
        private bool _osSupport;

        public MagicWindowView()
        {
            this.Loaded += new RoutedEventHandler(MagicWindowView_Loaded);
            InitializeComponent();
            OperatingSystem os = Environment.OSVersion;
            Version osVersion = os.Version;
            
            // For example, major version 5 gives false, so no gestures are enabled and no handler
            // is attached.
            _osSupport = (osVersion.Major < 6) ? false : true;

            if (_osSupport)
            {
                // Only square and circle are recognised, so any other shape reaches the handler as
                // NoGesture or one of these two.
                GestureCanvas.SetEnabledGestures(new ApplicationGesture[] {
                    ApplicationGesture.Square,
                    ApplicationGesture.Circle
                });

                GestureCanvas.Gesture += new InkCanvasGestureEventHandler(InkCanvas_Gesture);
            }
        }

        void MagicWindowView_Loaded(object sender, RoutedEventArgs e)
        {
            // Acts only when the DataContext is a MagicWindowViewModel, and passes this view to
            // it.
            if (this.DataContext != null && this.DataContext is SelroFen.EdupenPRO.PlugInBoards.ViewModels.MagicWindowViewModel)
            {
                (this.DataContext as PlugInBoards.ViewModels.MagicWindowViewModel).Loaded(this);
            }
        }

        private void InkCanvas_Gesture(object sender, InkCanvasGestureEventArgs e)
        {
            if (_osSupport)
            {
                // Results are scanned in order and the first one that is not NoGesture is taken.
                // If every result is NoGesture, _gesture stays NoGesture and this block does
                // nothing.
                ReadOnlyCollection<GestureRecognitionResult> gestures = e.GetGestureRecognitionResults();
                ApplicationGesture _gesture = ApplicationGesture.NoGesture;
                for (int i = 0; i < gestures.Count; i++)
                {
                    _gesture = gestures[i].ApplicationGesture;
                    if (_gesture != ApplicationGesture.NoGesture)
                    {
                        break;
                    }
                }
                if (_gesture != ApplicationGesture.NoGesture)
                {
                    // The bounds of the first stroke set both the area shown by the lens and where
                    // the lens is placed.
                    Rect boundRect = e.Strokes[0].GetBounds();

                    switch (_gesture)
                    {
                        case ApplicationGesture.Circle:
                            SetMag(boundRect);
                            break;
                        case ApplicationGesture.Square:
                            SetHighlighter(boundRect);
                            break;
                    }
                }

                // A second pass looks only at the top result and acts again if its confidence is
                // Intermediate. When that is the same gesture chosen above, the lens is simply set
                // again with the same bounds.
                if (gestures[0].RecognitionConfidence == RecognitionConfidence.Intermediate)
                {
                    Rect boundRect = e.Strokes[0].GetBounds();

                    switch (gestures[0].ApplicationGesture)
                    {
                        case ApplicationGesture.Circle:
                            SetMag(boundRect);
                            break;
                        case ApplicationGesture.Square:
                            SetHighlighter(boundRect);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the blinder, then shows HShape filled with the part of SourceBG under the stroke
        /// bounds. The shape has the same size and position as its Viewbox, so that part of the
        /// background is shown unscaled above the blinder. Editing is then set to None so no more
        /// ink is drawn.
        /// </summary>
        public void SetHighlighter(Rect bound)
        {
            Blinder.Visibility = Visibility.Visible;

            HShape.Visibility = Visibility.Visible;
            VisualBrush hBrush = (VisualBrush)HShape.Fill;
            hBrush.Viewbox = bound;
            hBrush.Visual = SourceBG;


            HShape.Width = bound.Width;
            HShape.Height = bound.Height;

            System.Windows.Controls.InkCanvas.SetLeft(HShape, bound.Left);
            System.Windows.Controls.InkCanvas.SetTop(HShape, bound.Top);
            GestureCanvas.EditingMode = InkCanvasEditingMode.None;
        }

        /// <summary>
        /// Places MShape over the stroke bounds with the whole bound area as its Viewbox, then
        /// shrinks the Viewbox below.
        /// </summary>
        public void SetMag(Rect bound)
        {
            MShape.Visibility = Visibility.Visible;
            VisualBrush mBrush = (VisualBrush)MShape.Fill;
            mBrush.Viewbox = bound;
            mBrush.Visual = SourceBG;

            // Halves the Viewbox while keeping its top-left corner, and the shape stays at full
            // size, so the content is stretched to twice its size. For example, 200×100 bounds
            // give a 100×50 Viewbox drawn into a 200×100 shape.
            Rect _r = mBrush.Viewbox;
            _r.Width *= 0.5;
            _r.Height *= 0.5;
            mBrush.Viewbox = _r;

            MShape.Width = bound.Width;
            MShape.Height = bound.Height;

            System.Windows.Controls.InkCanvas.SetLeft(MShape, bound.Left);
            System.Windows.Controls.InkCanvas.SetTop(MShape, bound.Top);
            GestureCanvas.EditingMode = InkCanvasEditingMode.None;
        }

        /// <summary>
        /// Keeps the Viewbox size and centres it on the pointer, measured in SourceBG, then centres
        /// the shape on the same point. For example, a 100×50 Viewbox and the pointer at (300,200)
        /// give a Viewbox origin of (250,175). A 200×100 shape then goes to (200,150).
        /// </summary>
        private void MShape_MouseMove(object sender, MouseEventArgs e)
        {

            VisualBrush mBrush = (VisualBrush)MShape.Fill;
            Point pt = e.MouseDevice.GetPosition(SourceBG);
            Rect _r = mBrush.Viewbox;
            double half_width = _r.Width / 2;
            double half_height = _r.Height / 2;
            _r.X = pt.X - half_width;
            _r.Y = pt.Y - half_height;
            
            System.Windows.Controls.InkCanvas.SetLeft(MShape, pt.X - MShape.Width / 2);
            System.Windows.Controls.InkCanvas.SetTop(MShape, pt.Y - MShape.Height / 2);
            mBrush.Viewbox = _r;
        }

        /// <summary>
        /// Works the same way for the highlighter. Its Viewbox keeps the shape's size, so the
        /// content stays unscaled while it follows the pointer.
        /// </summary>
        private void HShape_MouseMove(object sender, MouseEventArgs e)
        {

            VisualBrush mBrush = (VisualBrush)HShape.Fill;
            Point pt = e.MouseDevice.GetPosition(SourceBG);
            Rect _r = mBrush.Viewbox;
            double half_width = _r.Width / 2;
            double half_height = _r.Height / 2;
            _r.X = pt.X - half_width;
            _r.Y = pt.Y - half_height;
            mBrush.Viewbox = _r;

            System.Windows.Controls.InkCanvas.SetLeft(HShape, pt.X - HShape.Width/2);
            System.Windows.Controls.InkCanvas.SetTop(HShape, pt.Y - HShape.Height/2);
        }
    }
}
