/*
 * Holds the ink state for one drawing canvas: a single shared instance, its pen attributes, its
 * strokes, its editing mode, its current colour and two commands. The instance is created on first
 * read and reached directly or through the locator. Picking a colour runs through
 * ChangeColorExecute and then the CurrentColor setter, which copies the colour into DrawingAttrs
 * and raises the change notice. Clearing empties Strokes in place rather than replacing it.
 */
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Ink;
using System.Windows;
using System.Windows.Controls;
using SelroFen.EdupenPRO.Controls;

namespace SelroFen.EdupenPRO.PlugInBoards.ViewModels
{
    /// <summary>
    /// Gives bindings a non-static path to the shared view model, and every locator returns that
    /// same object.
    /// </summary>
    public class GlassWindowVMLocator
    {
        public GlassWindowViewModel GlassWindow
        {
            get
            {
                return GlassWindowViewModel.Instance;
            }
        }
    }

    public class GlassWindowViewModel : PlugInBoardViewModelBase
    {
        /// <summary>
        /// Set on the first read of Instance and kept from then on; the private constructor leaves
        /// Instance as the only way to get one.
        /// </summary>
        private static GlassWindowViewModel _instance = null;
        private DrawingAttributes _drawingAttrs = null;
        private StrokeCollection _strokes = null;
        
        public static GlassWindowViewModel Instance
        {
            get 
            {
                if(_instance == null)
                {
                    _instance = new GlassWindowViewModel();
                }
                return _instance; 
            }
        }

        /// <summary>
        /// Built on first read with curve fitting on, pressure ignored and a 4 by 4 tip. The same
        /// object is returned from then on, so the colour that CurrentColor writes reaches whatever
        /// holds these attributes.
        /// </summary>
        public DrawingAttributes DrawingAttrs
        {
            get
            {  
                if (_drawingAttrs == null)
                {
                    _drawingAttrs = new DrawingAttributes();
                    _drawingAttrs.FitToCurve = true;
                    _drawingAttrs.IgnorePressure = true;
                    _drawingAttrs.Width = 4;
                    _drawingAttrs.Height = 4;
                }
                return _drawingAttrs;
            }
        }

        /// <summary>
        /// Starts in Ink, so the canvas accepts strokes until the mode is changed.
        /// </summary>
        private InkCanvasEditingMode _editingMode = InkCanvasEditingMode.Ink;
        public InkCanvasEditingMode EditingMode
        {
            get{ return _editingMode; }
            set 
            { 
                _editingMode = value; 
                OnPropertyChanged("EditingMode"); 
            }
        }

        /// <summary>
        /// Created on first read. It is the same collection that CmdClearCanvas empties.
        /// </summary>
        public StrokeCollection Strokes
        {
            get
            {
                if(_strokes == null)
                {
                   _strokes = new StrokeCollection();
                }
                return _strokes;
            }
        }

        /// <summary>
        /// Black matches the default colour of a new DrawingAttributes, so the pen and the brush
        /// agree before any colour is picked.
        /// </summary>
        private SolidColorBrush _currentColor = new SolidColorBrush(Colors.Black);
        public SolidColorBrush CurrentColor
        {
            get { return _currentColor; }
            set 
            { 
                _currentColor = value;
                // Reading DrawingAttrs here creates it if needed, so setting a colour first still
                // leaves the pen coloured.
                DrawingAttrs.Color = _currentColor.Color;
               
                OnPropertyChanged("CurrentColor");
            }
        }

        private GlassWindowViewModel()
        {
            DisplayName = "EdupenPRO - " + LocalizedString.StringResource.GlassCanvas;
        }

        private void ClearCanvasExecute()
        {
            // Clears the collection in place, so anything bound to Strokes sees the removal.
            Strokes.Clear();
        }

        private RelayCommand _cmdClearCanvas;
        /// <summary>
        /// The command is created once, on first read, and the same instance is returned after
        /// that.
        /// </summary>
        public RelayCommand CmdClearCanvas
        {
            get
            {
                if (_cmdClearCanvas == null)
                {
                    _cmdClearCanvas = new RelayCommand(ClearCanvasExecute);
                }
                return _cmdClearCanvas;
            }
        }

        private void ChangeColorExecute()
        {
            // The dialog is seeded with the current colour. Only a DialogResult of true sends a
            // new brush through the setter, so a cancel leaves the pen unchanged.
            ColorPickerWindow colorPicker = new ColorPickerWindow();
            colorPicker.SetCurrentColor(CurrentColor.Color);
            colorPicker.ShowDialog();
            if(colorPicker.DialogResult == true)
            {
                CurrentColor = new SolidColorBrush(colorPicker.CurrentColor.Color);
            }
        }

        private RelayCommand _cmdChangeColor;
        public RelayCommand CmdChangeColor
        {
            get
            {
                if (_cmdChangeColor == null)
                {
                    _cmdChangeColor = new RelayCommand(ChangeColorExecute);
                }
                return _cmdChangeColor;
            }
        }
    }
}
