/*
 * Backs one writing board: a pen canvas whose strokes, pen attributes and colour are exposed for
 * binding, plus a horizontal offset that slides the board to the left or right edge. The view
 * pushes its measured width into ActualWidth. That setter re-runs the left or right move command
 * when the current offset no longer fits, so width changes keep the board snapped to its side.
 * Commands clear the stroke collection in place, pick a pen colour through a modal dialog, and
 * render a passed InkCanvas to a PNG, GIF or JPEG file. Each new instance takes its frame colour
 * from a rotation shared across all instances.
 */
namespace SelroFen.EdupenPRO.AssistBoard.ViewModels
{
    using SelroFen.EdupenPRO.Controls;
    using SelroFen.EdupenPRO.ViewModels;
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// [AssistBoardViewModel]
    /// 설명 : 판서 화면을 위한 뷰
    /// </summary>
    public class AssistBoardViewModel : EdupenPROViewModelBase
    {
        /// <summary>
        /// Shared by every instance, so successive boards take successive colours from the
        /// ten-entry rotation in LayoutColor.
        /// </summary>
        private static int _colorNum = 0;
        /// <summary>
        /// Bottom margin stays 256 until SetLayout replaces it.
        /// </summary>
        private Thickness _thumbMargin = new Thickness(0, 0, 0, 256);

        private SolidColorBrush _layoutColor;
        private double _actualWidth = 0;
        /// <summary>
        /// Horizontal offset of the board: negative after MoveLeft, positive after MoveRight.
        /// </summary>
        private double _translateX = 0;

        private InkCanvasEditingMode _editingMode = InkCanvasEditingMode.Ink;
        private DrawingAttributes _drawingAttrs;
        private StrokeCollection _strokes;

        private SolidColorBrush _currentColor = new SolidColorBrush(Colors.Black);

        public AssistBoardViewModel()
        {
            
        }

        public AssistBoardPanelViewModel AssistBoardPanel
        {
            get
            {
                return AssistBoardPanelViewModel.Instance;
            }
        }

        #region UI Properties

        public SolidColorBrush LayoutColor
        {
            get
            {
                // A colour is picked only while no brush is set. A counter of 0 gives
                // MediumOrchid, and after case 9 (BlueViolet) the counter wraps to 0, so the
                // eleventh board repeats the first colour. Setting null through the setter makes
                // the next read take the next colour in the rotation.
                if (_layoutColor == null)
                {
                    switch (_colorNum)
                    {
                        case 0:
                            _layoutColor = new SolidColorBrush(Colors.MediumOrchid);
                            break;
                        case 1:
                            _layoutColor = new SolidColorBrush(Colors.Brown);
                            break;
                        case 2:
                            _layoutColor = new SolidColorBrush(Colors.CadetBlue);
                            break;
                        case 3:
                            _layoutColor = new SolidColorBrush(Colors.Chocolate);
                            break;
                        case 4:
                            _layoutColor = new SolidColorBrush(Colors.Coral);
                            break;
                        case 5:
                            _layoutColor = new SolidColorBrush(Colors.CornflowerBlue);
                            break;
                        case 6:
                            _layoutColor = new SolidColorBrush(Colors.Crimson);
                            break;
                        case 7:
                            _layoutColor = new SolidColorBrush(Colors.Goldenrod);
                            break;
                        case 8:
                            _layoutColor = new SolidColorBrush(Colors.ForestGreen);
                            break;
                        case 9:
                            _layoutColor = new SolidColorBrush(Colors.BlueViolet);
                            break;
                    }
                    _colorNum++;
                    if (_colorNum > 9)
                    {
                        _colorNum = 0;
                    }
                }

                return _layoutColor;
            }
            set
            {
                _layoutColor = value;
                OnPropertyChanged("LayoutColor");
            }
        }

        public double ActualWidth
        {
            get
            {
                return _actualWidth;    
            }
            set
            {
                // The view sets this on every layout pass, so an unchanged width returns early
                // without raising a notification or re-snapping.
                if (_actualWidth == value)
                {
                    return;
                }

                _actualWidth = value;
                OnPropertyChanged("ActualWidth");

                // Re-snaps when the width less 256 is smaller than the size of the offset.
                // Example: after MoveLeft at width 1000 the offset is -972; shrinking to 800 gives
                // 544 < 972, so MoveLeft runs again and the offset becomes -772. With an offset of
                // 0 this fires only below a width of 256, and then the board moves right.
                if ((ActualWidth - 256) < Math.Abs(TranslateX))
                {
                    if (TranslateX < 0)
                    {
                        CmdMoveLeft.Execute(null);
                    }
                    else
                    {
                        CmdMoveRight.Execute(null);
                    }
                }
            }
        }

        public double TranslateX
        {
            get { return _translateX; }
            set 
            { 
                _translateX = value;
                OnPropertyChanged("TranslateX");
            }
        }

        public Thickness ThumbMargin
        {
            get
            {
                return _thumbMargin;
            }
            set
            {
                _thumbMargin = value;
                OnPropertyChanged("ThumbMargin");
            }
        }

        public void SetLayout(int thumbCount)
        {
            // Example: 3 thumbnails give a bottom margin of 60*3+15 = 195.
            ThumbMargin = new Thickness(0, 0, 0, (60 * thumbCount) + 15);
        }

        #endregion

        #region Command

        private void MoveLeftExecute()
        {
            // Shifts the board left by all but 28 units of its width, the same 28 the view keeps
            // when limiting thumb drags.
            TranslateX = -ActualWidth + 28;
        }

        private RelayCommand _cmdMoveLeft;
        public RelayCommand CmdMoveLeft
        {
            get
            {
                if (_cmdMoveLeft == null)
                {
                    _cmdMoveLeft = new RelayCommand(MoveLeftExecute);
                }
                return _cmdMoveLeft;
            }
        }

        private void MoveRightExecute()
        {
            // Mirror of MoveLeftExecute: the offset goes right by all but 28 units.
            TranslateX = ActualWidth - 28;
        }

        private RelayCommand _cmdMoveRight;
        public RelayCommand CmdMoveRight
        {
            get
            {
                if (_cmdMoveRight == null)
                {
                    _cmdMoveRight = new RelayCommand(MoveRightExecute);
                }
                return _cmdMoveRight;
            }
        }

        public DrawingAttributes DrawingAttrs
        {
            get
            {
                // Created once and returned on every read, so the bound canvas and CurrentColor
                // share one object: fitted to curves, pressure ignored, and a 4 by 4 tip.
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

        public InkCanvasEditingMode EditingMode
        {
            get
            {
                return _editingMode;
            }
            set
            {
                _editingMode = value;
                OnPropertyChanged("EditingMode");
            }
        }

        public StrokeCollection Strokes
        {
            get
            {
                if (_strokes == null)
                {
                    _strokes = new StrokeCollection();
                }
                return _strokes;
            }
        }

        public SolidColorBrush CurrentColor
        {
            get
            {
                return _currentColor;
            }
            set
            {
                _currentColor = value;
                // Copies the colour into the shared pen attributes, so strokes drawn afterwards
                // use it. The attributes are created here if they have not been read yet.
                DrawingAttrs.Color = _currentColor.Color;
                OnPropertyChanged("CurrentColor");
            }
        }

        private void ClearCanvasExecute()
        {
            // Clears in place; the collection instance stays the same, so bindings to Strokes keep
            // working.
            Strokes.Clear();
        }

        private RelayCommand _cmdClearCanvas;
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
            ColorPickerWindow win = new ColorPickerWindow();
            // The dialog is modal and seeded with the current colour. The colour changes only when
            // it closes with a true result, and a new brush is then built from the chosen colour.
            win.SetCurrentColor(CurrentColor.Color);
            win.ShowDialog();
            if (win.DialogResult == true)
            {
                CurrentColor = new SolidColorBrush(win.CurrentColor.Color);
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

        private bool SaveToImageCanExecute(InkCanvas param)
        {
            if (param == null)
                return false;

            return true;
        }

        private void SaveToImageExecute(InkCanvas param)
        {
            // Repeats the null check because the method can be called directly, without going
            // through CanExecute.
            if (SaveToImageCanExecute(param))
            {
                Microsoft.Win32.SaveFileDialog saveDlg = new Microsoft.Win32.SaveFileDialog();
                saveDlg.DefaultExt = ".png"; // Default file extension
                saveDlg.Filter = "Png ImageFile (.png)|*.png"; // Filter files by extension
                // The filter offers only .png, but the extension switch below also accepts .gif
                // and .jpg names typed by the user.
                saveDlg.InitialDirectory = AppManager.CaptureDir.ToString();
                bool? result = saveDlg.ShowDialog();

                if (result == true)
                {
                    string fileName = saveDlg.FileName;

                    // The canvas's current rendered size is truncated to whole pixels. It is
                    // rendered at 96 DPI, so one pixel matches one device-independent unit.
                    var height = (int)param.ActualHeight;
                    var width = (int)param.ActualWidth;
                    var dpi = 96d;
                    var target = new RenderTargetBitmap(
                        width, height, dpi, dpi, PixelFormats.Pbgra32);
                    target.Render(param);

                    BitmapEncoder encoder;
                    // Lower-cased so ".PNG" matches. Any other extension, ".jpeg" included,
                    // returns without writing a file.
                    string extension = Path.GetExtension(fileName).ToLower();
                    switch (extension)
                    {
                        case ".gif":
                            encoder = new GifBitmapEncoder();
                            break;
                        case ".png":
                            encoder = new PngBitmapEncoder();
                            break;
                        case ".jpg":
                            encoder = new JpegBitmapEncoder();
                            break;
                        default:
                            return;
                    }

                    encoder.Frames.Add(BitmapFrame.Create(target));
                    // File.Create overwrites an existing file of that name.
                    using (var stream = File.Create(fileName))
                    {
                        encoder.Save(stream);
                    }
                }
            }
        }

        private RelayCommand<InkCanvas> _cmdSaveToImage;
        public RelayCommand<InkCanvas> CmdSaveToImage
        {
            get
            {
                if (_cmdSaveToImage == null)
                {
                    // The command stays disabled until its parameter is a non-null InkCanvas.
                    _cmdSaveToImage = new RelayCommand<InkCanvas>(SaveToImageExecute, SaveToImageCanExecute);
                }
                return _cmdSaveToImage;
            }
        }

        #endregion
    }
}
