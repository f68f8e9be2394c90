/*
 * About dialog code-behind: it picks an owner window before loading its markup, one button closes
 * it, and the link opens a fixed web address.
 */
namespace SelroFen.EdupenPRO.Views
{
    using System.Diagnostics;
    using System.Windows;
    /// <summary>
    /// Interaction logic for AboutWindowView.xaml
    /// </summary>
    public partial class AboutWindowView
    {
        public AboutWindowView()
        {
            WindowCollection windows = Application.Current.Windows;
            int count = windows.Count;
            // A WPF window joins Application.Current.Windows when constructed, so the last entry
            // is this dialog and count - 2 is the window opened before it.
            this.Owner = windows[count - 2];

            this.InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void WebLink_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }
    }
}
