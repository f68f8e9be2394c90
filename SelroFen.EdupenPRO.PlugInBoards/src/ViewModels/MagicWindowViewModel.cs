/*
 * Singleton view model for a board that places a square highlighter or magnifier at the centre of
 * the main window. Both commands can run only after Loaded has attached the view. If a command
 * runs earlier, it sets a pending flag, and Loaded later replays at most one pending request,
 * checking the highlighter first. The square's side is one third of the main window's height, and
 * it is centred on that window's width and height.
 */
using SelroFen.EdupenPRO.PlugInBoards.Views;
using System.Windows;
using System.Windows.Media;

namespace SelroFen.EdupenPRO.PlugInBoards.ViewModels
{
    public class MagicWindowViewModel : PlugInBoardViewModelBase
    {
        #region fields
        /// <summary>
        /// Set only by Loaded. While it is null, both can-execute methods return false, so
        /// execution is deferred instead of drawing.
        /// </summary>
        private MagicWindowView _view;
        private static MagicWindowViewModel _instance;
        private ImageSource _bgImage;
        /// <summary>
        /// Pending request raised when CmdSetFixedHighlighter runs before a view exists; cleared
        /// and replayed by Loaded.
        /// </summary>
        private bool _executeFixedHighlighter;
        private RelayCommand _cmdSetFixedHighlighter;
        /// <summary>
        /// Pending request for the magnifier, used the same way as the highlighter flag.
        /// </summary>
        private bool _executeFixedMag;
        private RelayCommand _cmdSetFixedMag;
        #endregion

        #region constructors
        private MagicWindowViewModel()
        {
            DisplayName = "EdupenPRO - " + LocalizedString.StringResource.MagicBoard;
        }
        #endregion

        #region methods
        /// <summary>
        /// Must run before either command can act. Because of the else-if, if both flags are
        /// pending only the highlighter is replayed, and the magnifier flag stays set.
        /// </summary>
        public void Loaded(MagicWindowView view)
        {
            _view = view;
            if (_executeFixedHighlighter)
            {
                // The flag is cleared before Execute; with the view now set, Execute draws instead
                // of setting the flag again.
                _executeFixedHighlighter = false;
                CmdSetFixedHighlighter.Execute(null);
            }
            else if (_executeFixedMag)
            {
                _executeFixedMag = false;
                CmdSetFixedMag.Execute(null);
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Created on first access and shared afterwards, so its pending flags and view reference
        /// outlive any single window.
        /// </summary>
        public static MagicWindowViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MagicWindowViewModel();
                }
                return _instance;
            }
        }
        public ImageSource BgImage
        {
            get { return _bgImage; }
            set
            {
                _bgImage = value;
                OnPropertyChanged("BgImage");
            }
        }
        #endregion

        #region commands
        private bool SetFixedHighlighterCanExecute()
        {
            if (_view == null)
            {
                return false;
            }
            return true;
        }
        private void SetFixedHighlighterExecute()
        {
            if (SetFixedHighlighterCanExecute())
            {
                // Sizes come from the main window, not from the view. Example: a 1600×900 main
                // window gives a 300×300 square at left 650, top 300.
                double width = Application.Current.MainWindow.Height / 3;
                double height = width;
                double left = Application.Current.MainWindow.Width / 2 - width / 2;
                double top = Application.Current.MainWindow.Height / 2 - height / 2;
                Rect rect = new Rect(left, top, width, height);
                _view.SetHighlighter(rect);
            }
            else
            {
                // No view yet, so the request is remembered for Loaded.
                _executeFixedHighlighter = true;
            }
        }
        public RelayCommand CmdSetFixedHighlighter
        {
            get
            {
                if (_cmdSetFixedHighlighter == null)
                {
                    _cmdSetFixedHighlighter = new RelayCommand(SetFixedHighlighterExecute, SetFixedHighlighterCanExecute);
                }
                return _cmdSetFixedHighlighter;
            }
        }

        private bool SetFixedMagCanExecute()
        {
            if (_view == null)
            {
                return false;
            }
            return true;
        }
        private void SetFixedMagExecute()
        {
            if (SetFixedMagCanExecute())
            {
                // Same centred-square geometry as the highlighter, passed to SetMag instead.
                double width = Application.Current.MainWindow.Height / 3;
                double height = width;
                double left = Application.Current.MainWindow.Width / 2 - width / 2;
                double top = Application.Current.MainWindow.Height / 2 - height / 2;
                Rect rect = new Rect(left, top, width, height);
                _view.SetMag(rect);
            }
            else
            {
                _executeFixedMag = true;
            }
        }
        public RelayCommand CmdSetFixedMag
        {
            get
            {
                if (_cmdSetFixedMag == null)
                {
                    _cmdSetFixedMag = new RelayCommand(SetFixedMagExecute, SetFixedMagCanExecute);
                }
                return _cmdSetFixedMag;
            }
        }
        #endregion
    }
}
