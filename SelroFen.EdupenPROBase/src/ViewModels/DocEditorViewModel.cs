namespace SelroFen.EdupenPRO.ViewModels
{
    /// <summary>
    /// Holds the open document and the page of it that the page editor shows.
    /// </summary>
    public class DocEditorViewModel : EdupenPROViewModelBase
    {
        private static DocEditorViewModel _instance;
        public static DocEditorViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DocEditorViewModel();
                }
                return _instance;
            }
        }

        private DocEditorViewModel() { }

        private DocViewModel _currentDoc;
        /// <summary>
        /// Setting a document shows its first page, or no page when it has none.
        /// </summary>
        public DocViewModel CurrentDoc
        {
            get { return _currentDoc; }
            set
            {
                _currentDoc = value;
                OnPropertyChanged("CurrentDoc");

                if (_currentDoc != null && _currentDoc.Pages.Count > 0)
                    CurrentPage = _currentDoc.Pages[0];
                else
                    CurrentPage = null;
            }
        }

        private PageViewModel _currentPage;
        /// <summary>
        /// The page given to the page editor.
        /// </summary>
        public PageViewModel CurrentPage
        {
            get { return _currentPage; }
            set
            {
                _currentPage = value;
                OnPropertyChanged("CurrentPage");
                PageEditor.Page = _currentPage;
            }
        }

        private ImageViewModel _currentBackgroundImage;
        /// <summary>
        /// Setting a picture puts it behind the current page, making a page first if there is none.
        /// </summary>
        public ImageViewModel CurrentBackgroundImage
        {
            get { return _currentBackgroundImage; }
            set
            {
                _currentBackgroundImage = value;
                OnPropertyChanged("CurrentBackgroundImage");

                if (_currentBackgroundImage != null)
                {
                    WindowManager.IsMainWindowVisible = true;
                    if (CurrentPage == null)
                    {
                        CmdAddNewPage.Execute(null);
                    }
                    CurrentPage.BackgroundImage = _currentBackgroundImage.Source;
                }
            }
        }

        #region CmdAddNewPage
        private RelayCommand _cmdAddNewPage;
        public RelayCommand CmdAddNewPage
        {
            get
            {
                if (_cmdAddNewPage == null)
                {
                    _cmdAddNewPage = new RelayCommand(AddNewPageExecute);
                }
                return _cmdAddNewPage;
            }
        }

        /// <summary>
        /// Inserts a blank page after the current one and shows it; starts a document if none is
        /// open. The document comes from the document manager, so the manager exists before any
        /// document has pages (its first use starts a new document).
        /// </summary>
        private void AddNewPageExecute()
        {
            if (CurrentDoc == null)
            {
                DocManager.CmdCreateNewDoc.Execute(null);
            }

            PageViewModel page = new PageViewModel();
            CurrentDoc.Pages.Insert(CurrentDoc.Pages.IndexOf(CurrentPage) + 1, page);
            CurrentPage = page;
        }
        #endregion

        #region CmdMoveNextPage
        private RelayCommand _cmdMoveNextPage;
        public RelayCommand CmdMoveNextPage
        {
            get
            {
                if (_cmdMoveNextPage == null)
                {
                    _cmdMoveNextPage = new RelayCommand(MoveNextPageExecute, MoveNextPageCanExecute);
                }
                return _cmdMoveNextPage;
            }
        }

        private bool MoveNextPageCanExecute()
        {
            if (CurrentDoc == null || CurrentPage == null)
                return false;

            return CurrentDoc.Pages.IndexOf(CurrentPage) < CurrentDoc.Pages.Count - 1;
        }

        private void MoveNextPageExecute()
        {
            if (MoveNextPageCanExecute())
            {
                CurrentPage = CurrentDoc.Pages[CurrentDoc.Pages.IndexOf(CurrentPage) + 1];
            }
        }
        #endregion

        #region CmdMovePreviousPage
        private RelayCommand _cmdMovePreviousPage;
        public RelayCommand CmdMovePreviousPage
        {
            get
            {
                if (_cmdMovePreviousPage == null)
                {
                    _cmdMovePreviousPage = new RelayCommand(MovePreviousPageExecute, MovePreviousPageCanExecute);
                }
                return _cmdMovePreviousPage;
            }
        }

        private bool MovePreviousPageCanExecute()
        {
            if (CurrentDoc == null || CurrentPage == null)
                return false;

            return CurrentDoc.Pages.IndexOf(CurrentPage) > 0;
        }

        private void MovePreviousPageExecute()
        {
            if (MovePreviousPageCanExecute())
            {
                CurrentPage = CurrentDoc.Pages[CurrentDoc.Pages.IndexOf(CurrentPage) - 1];
            }
        }
        #endregion
    }
}
