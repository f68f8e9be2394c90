using System.Windows;
using SelroFen.EdupenPRO.ViewModels;
using SelroFen.EdupenPRO.Views;

namespace SelroFen.EdupenPRO
{
    /// <summary>
    /// The program's start: working folders and screen, the page window, the menu window over it,
    /// then the board's hardware keys.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // Both windows read the current screen when they are built.
            AppManagerViewModel.Instance.Init();

            // The first window made is the main window. It is shown once so its page editor loads
            // and it gets a handle; after that it shows only while a page is open.
            MainWindowView mainWindow = new MainWindowView();
            MainWindow = mainWindow;
            mainWindow.Show();
            mainWindow.Hide();

            // Owned by the page window, the menu window stays above it and stays shown while it hides.
            new MenuWindowView { Owner = mainWindow }.Show();

            // Hooks the board's key messages on the main window's handle.
            WhiteboardKeyMsg2011ViewModel keyMessages = WhiteboardKeyMsg2011ViewModel.Instance;
        }
    }
}
