/*
 * Singleton view model behind two independent ink surfaces, left and right. Each side has its own
 * brush, drawing attributes, editing mode and stroke collection. A color command opens a
 * ColorPickerWindow seeded with that side's color; on confirmation the brush setter copies the
 * chosen color into the side's DrawingAttributes. Attributes and stroke collections are created on
 * first access and never replaced, so bound canvases keep the same objects, and clearing empties a
 * collection in place.
 */
using SelroFen.EdupenPRO.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;

namespace SelroFen.EdupenPRO.PlugInBoards.ViewModels
{
    public class MultiDrawingWindowViewModel : PlugInBoardViewModelBase
    {
        #region fields
        private static MultiDrawingWindowViewModel _instance;
        /// <summary>
        /// Both sides start black, which matches the default color of a new DrawingAttributes, so
        /// brush and pen agree before any change.
        /// </summary>
        private SolidColorBrush _currentColorLeft = new SolidColorBrush(Colors.Black);
        private SolidColorBrush _currentColorRight = new SolidColorBrush(Colors.Black);
        /// <summary>
        /// Built lazily by the matching property; never reassigned after creation.
        /// </summary>
        private DrawingAttributes _drawingAttrsLeft;
        private DrawingAttributes _drawingAttrsRight;
        /// <summary>
        /// Both sides start in ink mode.
        /// </summary>
        private InkCanvasEditingMode _editingModeLeft = InkCanvasEditingMode.Ink;
        private InkCanvasEditingMode _editingModeRight = InkCanvasEditingMode.Ink;
        /// <summary>
        /// Created lazily and kept as the same instance, so Clear is seen by whatever is bound to
        /// it.
        /// </summary>
        private StrokeCollection _strokesLeft;
        private StrokeCollection _strokesRight;

        private RelayCommand _cmdClearCanvasLeft;
        private RelayCommand _cmdClearCanvasRight;
        private RelayCommand _cmdChangeColorLeft;
        private RelayCommand _cmdChangeColorRight;
        #endregion

        #region constructors
        private MultiDrawingWindowViewModel()
        {
            DisplayName = "EdupenPRO - " + LocalizedString.StringResource.MultiCanvas;
        }
        #endregion

        #region properties
        public static MultiDrawingWindowViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MultiDrawingWindowViewModel();
                }
                return _instance;
            }
        }
        /// <summary>
        /// The first get creates a 4×4 pen with pressure ignored, so stroke width stays constant,
        /// and without curve fitting. There is no change notification, so color changes mutate this
        /// same instance.
        /// </summary>
        public DrawingAttributes DrawingAttrsLeft
        {
            get
            {
                if (_drawingAttrsLeft == null)
                {
                    _drawingAttrsLeft = new DrawingAttributes();
                    _drawingAttrsLeft.FitToCurve = false;
                    _drawingAttrsLeft.IgnorePressure = true;
                    _drawingAttrsLeft.Width = 4;
                    _drawingAttrsLeft.Height = 4;
                }
                return _drawingAttrsLeft;
            }
        }
        public DrawingAttributes DrawingAttrsRight
        {
            get
            {
                if (_drawingAttrsRight == null)
                {
                    _drawingAttrsRight = new DrawingAttributes();
                    _drawingAttrsRight.FitToCurve = false;
                    _drawingAttrsRight.IgnorePressure = true;
                    _drawingAttrsRight.Width = 4;
                    _drawingAttrsRight.Height = 4;
                }
                return _drawingAttrsRight;
            }
        }
        /// <summary>
        /// The setter reads value.Color, so a null brush would throw. It also pushes the color into
        /// DrawingAttrsLeft, creating the attributes if they do not exist yet.
        /// </summary>
        public SolidColorBrush CurrentColorLeft
        {
            get { return _currentColorLeft; }
            set
            {
                _currentColorLeft = value;
                DrawingAttrsLeft.Color = _currentColorLeft.Color;
                OnPropertyChanged("CurrentColorLeft");
            }
        }
        /// <summary>
        /// Mirror of CurrentColorLeft for the right surface.
        /// </summary>
        public SolidColorBrush CurrentColorRight
        {
            get { return _currentColorRight; }
            set
            {
                _currentColorRight = value;
                DrawingAttrsRight.Color = _currentColorRight.Color;
                OnPropertyChanged("CurrentColorRight");
            }
        }
        /// <summary>
        /// Notifies so a bound canvas switches between ink, erase or other modes.
        /// </summary>
        public InkCanvasEditingMode EditingModeLeft
        {
            get { return _editingModeLeft; }
            set
            {
                _editingModeLeft = value;
                OnPropertyChanged("EditingModeLeft");
            }
        }
        public InkCanvasEditingMode EditingModeRight
        {
            get { return _editingModeRight; }
            set
            {
                _editingModeRight = value;
                OnPropertyChanged("EditingModeRight");
            }
        }
        /// <summary>
        /// Getter-only, with no notification. The instance must stay the same for Clear to reach
        /// the bound canvas.
        /// </summary>
        public StrokeCollection StrokesLeft
        {
            get
            {
                if (_strokesLeft == null)
                {
                    _strokesLeft = new StrokeCollection();
                }
                return _strokesLeft;
            }
        }
        public StrokeCollection StrokesRight
        {
            get
            {
                if (_strokesRight == null)
                {
                    _strokesRight = new StrokeCollection();
                }
                return _strokesRight;
            }
        }
        #endregion

        #region commands
        /// <summary>
        /// Empties the existing collection in place; StrokeCollection raises its own change event.
        /// </summary>
        private void ClearCanvasLeftExecute()
        {
            StrokesLeft.Clear();
        }
        public RelayCommand CmdClearCanvasLeft
        {
            get
            {
                if (_cmdClearCanvasLeft == null)
                {
                    // Built without a can-execute delegate.
                    _cmdClearCanvasLeft = new RelayCommand(ClearCanvasLeftExecute);
                }
                return _cmdClearCanvasLeft;
            }
        }

        private void ClearCanvasRightExecute()
        {
            StrokesRight.Clear();
        }
        public RelayCommand CmdClearCanvasRight
        {
            get
            {
                if (_cmdClearCanvasRight == null)
                {
                    _cmdClearCanvasRight = new RelayCommand(ClearCanvasRightExecute);
                }
                return _cmdClearCanvasRight;
            }
        }

        /// <summary>
        /// Opens a modal picker seeded with the current left color. DialogResult is nullable, so
        /// only an explicit true applies the choice; cancelling or closing leaves the color
        /// unchanged.
        /// </summary>
        private void ChangeColorLeftExecute()
        {
            var wnd = new ColorPickerWindow();
            wnd.SetCurrentColor(CurrentColorLeft.Color);
            wnd.ShowDialog();
            if (wnd.DialogResult == true)
            {
                // A new brush is built from the picker's color rather than reusing the picker's
                // brush, and the setter syncs the pen color.
                CurrentColorLeft = new SolidColorBrush(wnd.CurrentColor.Color);
            }
        }
        public RelayCommand CmdChangeColorLeft
        {
            get
            {
                if (_cmdChangeColorLeft == null)
                {
                    _cmdChangeColorLeft = new RelayCommand(ChangeColorLeftExecute);
                }
                return _cmdChangeColorLeft;
            }
        }

        /// <summary>
        /// Same flow as ChangeColorLeftExecute, for the right surface.
        /// </summary>
        private void ChangeColorRightExecute()
        {
            var wnd = new ColorPickerWindow();
            wnd.SetCurrentColor(CurrentColorRight.Color);
            wnd.ShowDialog();
            if (wnd.DialogResult == true)
            {
                CurrentColorRight = new SolidColorBrush(wnd.CurrentColor.Color);
            }
        }
        public RelayCommand CmdChangeColorRight
        {
            get
            {
                if (_cmdChangeColorRight == null)
                {
                    _cmdChangeColorRight = new RelayCommand(ChangeColorRightExecute);
                }
                return _cmdChangeColorRight;
            }
        }
        #endregion
    }
}
