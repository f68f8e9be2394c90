/*
 * Implements a color picker window that opens next to the mouse pointer and keeps the
 * application's main window disabled while it is open. It holds the chosen color both as a brush
 * and as separate red, green and blue integers, raising PropertyChanged for each so the XAML can
 * bind to them. Swatch clicks and SetCurrentColor go through SetColor, which writes the brush and
 * then the three channels under a flag. Editing a single channel instead rebuilds the brush from
 * all three. Ok and Cancel set DialogResult and close, and the Closed handler re-enables the main
 * window.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SelroFen.EdupenPRO.Controls
{
    /// <summary>
    /// ColorPickerWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ColorPickerWindow : Window, INotifyPropertyChanged
    {
        #region [Resource]

        public LocalizedStringViewModel LocalizedString
        {
            get
            {
                return LocalizedStringViewModel.Instance;
            }
        }
        #endregion

        #region [member]

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the handler to a local first, so a subscriber removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler temp = this.PropertyChanged;
            if (temp != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                temp(this, e);
            }
        }
        /// <summary>
        /// Starts as red while the channel fields start at 0, so the brush and Red/Green/Blue only
        /// agree once SetColor or a channel setter runs.
        /// </summary>
        private SolidColorBrush _currentColor = new SolidColorBrush(Colors.Red);
        #endregion

        #region [Constructor]

        public ColorPickerWindow()
        {
            InitializeComponent();
            this.Loaded += EP7ColorPickerWindow_Loaded;
            this.Closed += EP7ColorPickerWindow_Closed;
            this.Owner = Application.Current.MainWindow;
        }
        #endregion

        #region [Event Handler]

        private void EP7ColorPickerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Stays disabled until the Closed handler sets it back to true.
            Application.Current.MainWindow.IsEnabled = false;

            // Converts the pointer position from window coordinates to screen coordinates, which
            // are then compared only against the primary screen's size.
            Point pos = this.PointToScreen(Mouse.GetPosition(this));
            double width = SystemParameters.PrimaryScreenWidth;
            double height = SystemParameters.PrimaryScreenHeight;
            int PosTypeH = 0;
            int PosTypeW = 0;

            // Within the bottom 15% gives 1, within the top 15% gives 0 (height minus Y above 85%
            // means Y is below 15%), and anything else gives 2. For example, with a height of 1000
            // and Y of 900, 100 is below 150, so the value is 1.
            if (height - pos.Y < height * 0.15)
                PosTypeH = 1;
            else if (height - pos.Y > height * 0.85)
                PosTypeH = 0;
            else
                PosTypeH = 2;
            if (width - pos.X < width * 0.15)
                PosTypeW = 1;
            else if (width - pos.X > width * 0.85)
                PosTypeW = 0;
            else
                PosTypeW = 2;

            // 0 places the window 24 below the pointer, 1 places it fully above the pointer with a
            // 24 gap, and 2 centers it vertically on the pointer.
            switch (PosTypeH)
            {
                case 0:
                    this.Top = pos.Y + 24;
                    break;
                case 1:
                    this.Top = pos.Y - this.Height - 24;
                    break;
                case 2:
                    this.Top = pos.Y - this.Height / 2.0f;
                    break;
            }
            // Uses the same three cases horizontally: right of the pointer, left of it, or
            // centered on it.
            switch (PosTypeW)
            {
                case 0:
                    this.Left = pos.X + 24;
                    break;
                case 1:
                    this.Left = pos.X - this.Width - 24;
                    break;
                case 2:
                    this.Left = pos.X - this.Width / 2.0f;
                    break;
            }
        }

        private void EP7ColorPickerWindow_Closed(object sender, EventArgs e)
        {
            Application.Current.MainWindow.IsEnabled = true;
        }

        private void Click_SetColor(object sender, RoutedEventArgs e)
        {
            // Reads the color from the clicked swatch, so the sender must be a Button whose
            // Background is a SolidColorBrush.
            Button button = sender as Button;
            SetColor(((button.Background as SolidColorBrush).Color));
        }

        private void Click_Cancel(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult requires the window to have been opened with ShowDialog; WPF
            // throws otherwise.
            DialogResult = false;
            this.Close();
        }

        private void Click_Ok(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }

        public void SetCurrentColor(Color color)
        {
            SetColor(color);
        }
        #endregion

        #region [Public Property]

        public SolidColorBrush CurrentColor
        {
            get
            {
                return this._currentColor;
            }
            set
            {
                this._currentColor = value;
                this.OnPropertyChanged("CurrentColor");
            }
        }

        private int _red;
        public int Red
        {
            get
            {
                return this._red;
            }
            set
            {
                this._red = value;
                this.OnPropertyChanged("Red");
                // Rebuilds the brush from all three fields. The byte cast keeps only the low 8
                // bits, so 300 becomes 44.
                if(_isColorSetting == false)
                    this.CurrentColor = new SolidColorBrush(Color.FromRgb((byte)this._red, (byte)this._green, (byte)this._blue));
            }
        }
        private int _green;
        public int Green
        {
            get
            {
                return this._green;
            }
            set
            {
                this._green = value;
                this.OnPropertyChanged("Green");
                if (_isColorSetting == false)
                    this.CurrentColor = new SolidColorBrush(Color.FromRgb((byte)this._red, (byte)this._green, (byte)this._blue));
                }
        }
        private int _blue;
        public int Blue
        {
            get
            {
                return this._blue;
            }
            set
            {
                this._blue = value;
                this.OnPropertyChanged("Blue");
                if (_isColorSetting == false)
                    this.CurrentColor = new SolidColorBrush(Color.FromRgb((byte)this._red, (byte)this._green, (byte)this._blue));
            }
        }

        /// <summary>
        /// While this flag is true, the channel setters skip rebuilding the brush. Setting
        /// (10,20,30) therefore does not pass through intermediate brushes such as (10, oldGreen,
        /// oldBlue).
        /// </summary>
        private bool _isColorSetting = false;
        public void SetColor(Color color)
        {
            _isColorSetting = true;
            this.CurrentColor = new SolidColorBrush(color);
            this.Red = color.R;
            this.Green = color.G;
            this.Blue = color.B;
            _isColorSetting = false;
        }
        #endregion
    }
}
