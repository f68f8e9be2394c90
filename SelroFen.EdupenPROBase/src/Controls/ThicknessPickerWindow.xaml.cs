/*
 * Shows a small window for picking a line thickness. On load it disables the application's main
 * window and places itself beside the mouse cursor, and on close it enables the main window again.
 * The chosen value is kept in the CurrentThickness dependency property, and the OK and Cancel
 * handlers set DialogResult so the caller can tell whether to use it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelroFen.EdupenPRO.Controls
{
    /// <summary>
    /// ThicknessPickerWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ThicknessPickerWindow : Window
    {
        public LocalizedStringViewModel LocalizedString
        {
            get { return LocalizedStringViewModel.Instance; }
        }

        public ThicknessPickerWindow()
        {
            InitializeComponent();
            // Loaded and Closed are wired as a pair: one disables the main window and the other
            // enables it again.
            this.Loaded += new RoutedEventHandler(ThicknessPickerWindow_Loaded);

            Closed += new EventHandler(ThicknessPickerWindow_Closed);

            Owner = Application.Current.MainWindow;
        }

        void ThicknessPickerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The main window is enabled again only in ThicknessPickerWindow_Closed, so it stays
            // unusable for as long as this window is open.
            Application.Current.MainWindow.IsEnabled = false;

            Point p = this.PointToScreen(Mouse.GetPosition(this));
            double scWidth = SystemParameters.PrimaryScreenWidth;
            double scHeight = SystemParameters.PrimaryScreenHeight;

            int posTypeH = 0;//좌표 상태 : 0 - 윗쪽, 1 - 아래쪽, 2 - 가운데
            int posTypeW = 0;//좌표 상태 : 0 - 왼쪽, 1 - 오른쪽, 2 - 가운데



            // If the cursor is in the bottom 15% of the screen, the window goes above it; if it is
            // in the top 15%, the window goes below it; otherwise the window is centred on it. For
            // example, on a screen 1000 high with p.Y = 900, the distance to the bottom is 100,
            // which is less than 150, so posTypeH becomes 1.
            if (scHeight - p.Y < scHeight * 0.15)
            {
                posTypeH = 1;
            }
            else if (scHeight - p.Y > scHeight * 0.85)
            {
                posTypeH = 0;
            }
            else
            {
                posTypeH = 2;
            }

            // The same rule applies across: near the right edge the window goes left of the
            // cursor, and near the left edge it goes to the right.
            if (scWidth - p.X < scWidth * 0.15)
            {
                posTypeW = 1;
            }
            else if (scWidth - p.X > scWidth * 0.85)
            {
                posTypeW = 0;
            }
            else
            {
                posTypeW = 2;
            }

            switch(posTypeH)
            {
                case 0 :
                    // The 24 offset starts the window beside the cursor point rather than on it.
                    this.Top = p.Y + 24;
                break;
                case 1 :
                    // Continuing the example, Top = 900 - Height - 24, so the bottom edge of the
                    // window sits 24 above the cursor.
                    this.Top = p.Y - this.Height - 24;
                break;
                case 2 :
                    this.Top = p.Y - this.Height / 2;
                    break;
            }

            switch (posTypeW)
            {
                case 0 :
                    this.Left = p.X + 24;
                break;
                case 1:
                    this.Left = p.X - this.Width - 24;
                break;
                case 2:
                    this.Left = p.X - this.Width / 2;
                    break;
            }
        }


        void ThicknessPickerWindow_Closed(object sender, EventArgs e)
        {
            Application.Current.MainWindow.IsEnabled = true;
        }


        /// <summary>
        /// When nothing else sets it, a new window starts with a thickness of 2.0.
        /// </summary>
        public static readonly DependencyProperty CurrentThicknessProperty = DependencyProperty.Register("CurrentThickness", typeof(double), typeof(ThicknessPickerWindow), new UIPropertyMetadata(2.0));

        public double CurrentThickness
        {
            get
            {
                return (double)GetValue(CurrentThicknessProperty);
            }
            set
            {
                SetValue(CurrentThicknessProperty, value);
            }
        }

        private void Click_Ok(object sender, RoutedEventArgs e)
        {
            // In WPF, setting DialogResult only works when the window was opened with ShowDialog,
            // and that call then returns this value to the caller.
            this.DialogResult = true;
            this.Close();
        }

        private void Click_Cancel(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
