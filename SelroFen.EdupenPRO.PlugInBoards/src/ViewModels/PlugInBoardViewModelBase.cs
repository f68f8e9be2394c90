/*
 * Keeps the window that currently shows a board and offers a command that closes it.
 * PlugInBoardWindow sets Window when it is given the view model and clears it on Closed, so the
 * command works only while the board is open.
 */
using System.Windows;
using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.PlugInBoards.ViewModels
{
    /// <summary>
    /// View model of a plug-in board; its window gives itself to Window while it is open.
    /// </summary>
    public abstract class PlugInBoardViewModelBase : EdupenPROViewModelBase
    {
        private Window _window;
        public Window Window
        {
            get { return _window; }
            set
            {
                _window = value;
                OnPropertyChanged("Window");
            }
        }

        private RelayCommand _cmdCloseWindow;
        public RelayCommand CmdCloseWindow
        {
            get
            {
                if (_cmdCloseWindow == null)
                {
                    _cmdCloseWindow = new RelayCommand(CloseWindowExecute, CloseWindowCanExecute);
                }
                return _cmdCloseWindow;
            }
        }

        private bool CloseWindowCanExecute()
        {
            return Window != null;
        }

        private void CloseWindowExecute()
        {
            // Execute can be called without asking CanExecute first, as the tools sub menu does,
            // so a board with no window is passed over.
            if (CloseWindowCanExecute())
            {
                Window.Close();
            }
        }
    }
}
