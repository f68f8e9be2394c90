/*
 * Turns the pen sub menu's choices into the page editor's drawing attributes and input mode. A
 * colour is one of four presets, read from the settings on each use, or a custom colour from the
 * picker. A thickness is one of four presets, loaded from the settings once and then editable in
 * the thickness picker. Each change of the chosen colour set or thickness set, and each accepted
 * thickness pick, writes colour and size to PageEditor.DrawingAttrs through ApplyDrawingAttrs.
 */
using System.Windows.Media;
using SelroFen.EdupenPRO.Controls;
using SelroFen.EdupenPRO.Properties;

namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// 펜 하위 메뉴의 뷰 모델입니다: the pen and highlighter colour and thickness. The presets come
    /// from the settings.
    /// </summary>
    public class SubMenuPenViewModel : SubMenuViewModelBase
    {
        /// <summary>
        /// 클래스의 인스턴스를 반환합니다.
        /// </summary>
        public static SubMenuPenViewModel Instance
        {
            // Made on first read; the constructor is private, so all callers share this one
            // object.
            get
            {
                if (_instance == null)
                {
                    _instance = new SubMenuPenViewModel();
                }
                return _instance;
            }
        }
        private static SubMenuPenViewModel _instance;

        private SubMenuPenViewModel()
        {
        }

        /// <summary>
        /// Draws with the chosen colour and thickness, as a highlighter when the main menu is on
        /// HPen.
        /// </summary>
        public override void Activate()
        {
            // The attributes go first so that the mode switched on below draws with the chosen
            // colour and size at once.
            ApplyDrawingAttrs();

            // MainMenuViewModel stores the new state before calling Activate, so Pen and HPen both
            // land here and this check tells them apart.
            if (MainMenuViewModel.Instance.CurrentSubMenuState == MainMenuViewModel.SubMenuState.HPen)
                PageEditor.ScreenInput = PageEditorViewModel.ScreenInputMode.HPen;
            else
                PageEditor.ScreenInput = PageEditorViewModel.ScreenInputMode.Pen;
        }

        /// <summary>
        /// The page's drawing attributes are shared by pen, highlighter and brush.
        /// </summary>
        private void ApplyDrawingAttrs()
        {
            // Width and height both take the thickness, so the tip is round: a thickness of 4
            // gives a 4 by 4 tip.
            PageEditor.DrawingAttrs.Color = CurrentColor.Color;
            PageEditor.DrawingAttrs.Width = CurrentThickness;
            PageEditor.DrawingAttrs.Height = CurrentThickness;
        }

        #region Colour
        private ColorSet _currentColorSet = ColorSet.Color1;
        public ColorSet CurrentColorSet
        {
            get { return _currentColorSet; }
            set
            {
                _currentColorSet = value;
                OnPropertyChanged("CurrentColorSet");
                // CurrentColor is worked out from the set, so its change is announced too, for
                // bindings that show it.
                OnPropertyChanged("CurrentColor");
                ApplyDrawingAttrs();
            }
        }

        /// <summary>
        /// Starts black, the same as the PenColor1 default, and is used only while the set is
        /// Custom.
        /// </summary>
        private SolidColorBrush _customColor = new SolidColorBrush(Colors.Black);
        /// <summary>
        /// The colour used while CurrentColorSet is Custom.
        /// </summary>
        public SolidColorBrush CustomColor
        {
            get { return _customColor; }
            set
            {
                _customColor = value;
                OnPropertyChanged("CustomColor");
                OnPropertyChanged("CurrentColor");
            }
        }

        /// <summary>
        /// Each read builds a new brush from the setting, so a changed setting shows on the next
        /// read and no two reads give the same brush object.
        /// </summary>
        public SolidColorBrush Color1 { get { return new SolidColorBrush(EdupenPROSettings.Default.PenColor1); } }
        public SolidColorBrush Color2 { get { return new SolidColorBrush(EdupenPROSettings.Default.PenColor2); } }
        public SolidColorBrush Color3 { get { return new SolidColorBrush(EdupenPROSettings.Default.PenColor3); } }
        public SolidColorBrush Color4 { get { return new SolidColorBrush(EdupenPROSettings.Default.PenColor4); } }

        public SolidColorBrush CurrentColor
        {
            get
            {
                // The default arm covers Color1 and any value not listed.
                switch (CurrentColorSet)
                {
                    case ColorSet.Color2:
                        return Color2;
                    case ColorSet.Color3:
                        return Color3;
                    case ColorSet.Color4:
                        return Color4;
                    case ColorSet.Custom:
                        return CustomColor;
                    default:
                        return Color1;
                }
            }
        }

        private RelayCommand _cmdSetStaticColorLoop;
        /// <summary>
        /// Steps through the four preset colours: 1, 2, 3, 4, then 1 again. From the custom colour
        /// it goes to 1.
        /// </summary>
        public RelayCommand CmdSetStaticColorLoop
        {
            get
            {
                return _cmdSetStaticColorLoop ?? (_cmdSetStaticColorLoop = new RelayCommand(SetStaticColorLoopExecute));
            }
        }

        /// <summary>
        /// Example: Color3 goes to Color4, while Color4 falls to the default arm and goes back to
        /// Color1, and Custom does the same.
        /// </summary>
        private void SetStaticColorLoopExecute()
        {
            switch (CurrentColorSet)
            {
                case ColorSet.Color1:
                    CurrentColorSet = ColorSet.Color2;
                    break;
                case ColorSet.Color2:
                    CurrentColorSet = ColorSet.Color3;
                    break;
                case ColorSet.Color3:
                    CurrentColorSet = ColorSet.Color4;
                    break;
                default:
                    CurrentColorSet = ColorSet.Color1;
                    break;
            }
        }

        private RelayCommand _cmdSetCustomColor;
        /// <summary>
        /// Picks the custom colour in the colour picker, starting from the current colour.
        /// </summary>
        public RelayCommand CmdSetCustomColor
        {
            get
            {
                return _cmdSetCustomColor ?? (_cmdSetCustomColor = new RelayCommand(SetCustomColorExecute));
            }
        }

        private void SetCustomColorExecute()
        {
            ColorPickerWindow colorPicker = new ColorPickerWindow();
            colorPicker.SetCurrentColor(CurrentColor.Color);
            // ShowDialog blocks until the picker closes; only an accepted pick changes anything,
            // and a cancel keeps the colour as it was.
            colorPicker.ShowDialog();
            if (colorPicker.DialogResult == true)
            {
                // CustomColor is set before CurrentColorSet, whose setter applies the drawing
                // attributes and so reads the new colour; that setter runs even when the set was
                // already Custom.
                CustomColor = new SolidColorBrush(colorPicker.CurrentColor.Color);
                CurrentColorSet = ColorSet.Custom;
            }
        }
        #endregion

        #region Thickness
        private ThicknessSet _currentThicknessSet = ThicknessSet.Thickness1;
        public ThicknessSet CurrentThicknessSet
        {
            get { return _currentThicknessSet; }
            set
            {
                _currentThicknessSet = value;
                OnPropertyChanged("CurrentThicknessSet");
                ApplyDrawingAttrs();
            }
        }

        private double _thickness1;
        public double Thickness1
        {
            // A zero field means the value is not loaded yet: the first read copies the setting,
            // for example 2 for PenThickness1, and later reads keep that copy. Setting 0 makes the
            // next read load the preset again. A set value stays in this field and is not written
            // to the settings.
            get { return _thickness1 == 0 ? (_thickness1 = EdupenPROSettings.Default.PenThickness1) : _thickness1; }
            set { _thickness1 = value; OnPropertyChanged("Thickness1"); }
        }

        private double _thickness2;
        public double Thickness2
        {
            get { return _thickness2 == 0 ? (_thickness2 = EdupenPROSettings.Default.PenThickness2) : _thickness2; }
            set { _thickness2 = value; OnPropertyChanged("Thickness2"); }
        }

        private double _thickness3;
        public double Thickness3
        {
            get { return _thickness3 == 0 ? (_thickness3 = EdupenPROSettings.Default.PenThickness3) : _thickness3; }
            set { _thickness3 = value; OnPropertyChanged("Thickness3"); }
        }

        private double _thickness4;
        public double Thickness4
        {
            get { return _thickness4 == 0 ? (_thickness4 = EdupenPROSettings.Default.PenThickness4) : _thickness4; }
            set { _thickness4 = value; OnPropertyChanged("Thickness4"); }
        }

        public double CurrentThickness
        {
            get
            {
                // As with colours, the default arm returns Thickness1.
                switch (CurrentThicknessSet)
                {
                    case ThicknessSet.Thickness2:
                        return Thickness2;
                    case ThicknessSet.Thickness3:
                        return Thickness3;
                    case ThicknessSet.Thickness4:
                        return Thickness4;
                    default:
                        return Thickness1;
                }
            }
        }

        private RelayCommand _cmdChangeThickness;
        /// <summary>
        /// Sets the chosen preset's thickness in the thickness picker.
        /// </summary>
        public RelayCommand CmdChangeThickness
        {
            get
            {
                return _cmdChangeThickness ?? (_cmdChangeThickness = new RelayCommand(ChangeThicknessExecute));
            }
        }

        private void ChangeThicknessExecute()
        {
            ThicknessPickerWindow thicknessPicker = new ThicknessPickerWindow();
            thicknessPicker.CurrentThickness = CurrentThickness;
            // The picker opens at the current size; ShowDialog returns true only when the pick is
            // accepted.
            if (thicknessPicker.ShowDialog() == true)
            {
                // The pick replaces the preset now chosen: with Thickness3 current and a pick of
                // 12, Thickness3 becomes 12 and so does CurrentThickness.
                switch (CurrentThicknessSet)
                {
                    case ThicknessSet.Thickness2:
                        Thickness2 = thicknessPicker.CurrentThickness;
                        break;
                    case ThicknessSet.Thickness3:
                        Thickness3 = thicknessPicker.CurrentThickness;
                        break;
                    case ThicknessSet.Thickness4:
                        Thickness4 = thicknessPicker.CurrentThickness;
                        break;
                    default:
                        Thickness1 = thicknessPicker.CurrentThickness;
                        break;
                }
                // The ThicknessN setters only store and announce the value, so the new size
                // reaches the page here.
                ApplyDrawingAttrs();
            }
        }
        #endregion
    }
}
