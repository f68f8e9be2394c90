/*
 * A lazily created singleton that lays out the application's folder tree under the user's Personal
 * (Documents) folder and offers an exit command. Each directory property builds its DirectoryInfo
 * on first read, creates the folder if it is missing, and caches it. Background and Content sit
 * under Library, and the other folders sit under the EdupenPRO root. Init reads every property so
 * the whole tree exists before the window is set up. The exit command asks whether to save an open
 * document that has pages, clears it and shuts the application down.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

using SelroFen.EdupenPRO.Models;
using SelroFen.EdupenPRO.Properties;

namespace SelroFen.EdupenPRO.ViewModels
{
    #region AppManagerViewModel Class

    /// <summary>
    /// AppManagerViewModel Class
    /// </summary>
    public class AppManagerViewModel : EdupenPROViewModelBase
    {
        #region Singleton

        private static AppManagerViewModel _instance;

        public static AppManagerViewModel Instance
        {
            get
            {
                // The instance is created on the first read and the same one is returned
                // afterwards.
                if (_instance == null)
                {
                    _instance = new AppManagerViewModel();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain the object.
        /// </summary>
        private AppManagerViewModel()
        {

        }

        #endregion

        #region Init

        /// <summary>
        /// Application Initializer
        /// </summary>
        public void Init()
        {
            // The locals are never used; reading each getter is what creates the matching folder
            // on disk.
            var appDir = this.AppDir;
            var docDir = this.DocDir;
            var recDir = this.RecDir;
            var captureDir = this.CaptureDir;
            var libDir = this.LibDir;
            var bgDir = this.BackgroundDir;
            var contentDir = this.ContentDir;

            // This runs only after every folder in the tree is in place.
            WindowManager.InitWindow();
        }

        #endregion
        #region Private Properties
        private DirectoryInfo _appDir;
        private DirectoryInfo _docDir;
        private DirectoryInfo _recDir;
        private DirectoryInfo _captureDir;
        private DirectoryInfo _libDir;
        private DirectoryInfo _backgroundDir;
        private DirectoryInfo _contentDir;
        #endregion

        #region Public Properties
        public DirectoryInfo AppDir
        {
            get
            {
                if (_appDir == null)
                {
                    // For example, Documents\EdupenPRO. Once cached, the folder is not checked
                    // again on later reads, so a folder deleted while the program runs is not
                    // recreated here.
                    _appDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\EdupenPRO");
                    if (!_appDir.Exists)
                    {
                        _appDir.Create();
                    }
                }

                return _appDir;
            }
        }

        public DirectoryInfo DocDir
        {
            get
            {
                if (_docDir == null)
                {
                    // This goes through AppDir, so reading DocDir first still creates the root
                    // before Documents.
                    _docDir = new DirectoryInfo(this.AppDir.FullName + @"\Documents");
                    if (!_docDir.Exists)
                    {
                        _docDir.Create();
                    }
                }

                return _docDir;
            }
        }

        public DirectoryInfo RecDir
        {
            get
            {
                if (_recDir == null)
                {
                    _recDir = new DirectoryInfo(this.AppDir.FullName + @"\Record");
                    if (!_recDir.Exists)
                    {
                        _recDir.Create();
                    }
                }

                return _recDir;
            }
        }

        public DirectoryInfo CaptureDir
        {
            get
            {
                if (_captureDir == null)
                {
                    _captureDir = new DirectoryInfo(this.AppDir.FullName + @"\Capture");
                    if (!_captureDir.Exists)
                    {
                        _captureDir.Create();
                    }
                }

                return _captureDir;
            }
        }

        public DirectoryInfo LibDir
        {
            get
            {
                if (_libDir == null)
                {
                    _libDir = new DirectoryInfo(this.AppDir.FullName + @"\Library");
                    if (!_libDir.Exists)
                    {
                        _libDir.Create();
                    }
                }

                return _libDir;
            }
        }

        public DirectoryInfo BackgroundDir
        {
            get
            {
                if (_backgroundDir == null)
                {
                    // This nests under LibDir, so reading it creates Library first, giving
                    // EdupenPRO\Library\Background.
                    _backgroundDir = new DirectoryInfo(this.LibDir.FullName + @"\Background");
                    if (!_backgroundDir.Exists)
                    {
                        _backgroundDir.Create();
                    }
                }

                return _backgroundDir;
            }
        }

        public DirectoryInfo ContentDir
        {
            get
            {
                if (_contentDir == null)
                {
                    // This sits beside Background, giving EdupenPRO\Library\Content.
                    _contentDir = new DirectoryInfo(this.LibDir.FullName + @"\Content");
                    if (!_contentDir.Exists)
                    {
                        _contentDir.Create();
                    }
                }

                return _contentDir;
            }
        }

        #endregion

        #region Window RelayCommand

        #region CmdExit

        private RelayCommand _cmdExit;

        public RelayCommand CmdExit
        {
            get
            {
                if (_cmdExit == null)
                {
                    // The command is built once and then reused, and it can always run because
                    // ExitCanExecute returns true.
                    _cmdExit = new RelayCommand(ExitExecute, ExitCanExecute);
                }

                // 멤버변수를 반환...
                return _cmdExit;
            }
        }

        private bool ExitCanExecute()
        {
            return true;
        }

        private void ExitExecute()
        {
            if (ExitCanExecute())
            {
                // The prompt appears only for an open document with at least one page; a null
                // document, null pages or zero pages goes straight to shutdown.
                if (DocEditor.CurrentDoc != null && DocEditor.CurrentDoc.Pages != null && DocEditor.CurrentDoc.Pages.Count > 0)
                {
                    var result = MessageBox.Show(LocalizedString.StringResource.MsgSaveDocument, "", MessageBoxButton.YesNo);

                    if (result == MessageBoxResult.Yes)
                    {
                        // Yes saves through DocManager before the document is cleared; No clears
                        // it without saving.
                        DocManager.CmdSave.Execute(null);
                        DocEditor.CurrentDoc = null;
                    }
                    else
                    {
                        DocEditor.CurrentDoc = null;
                    }
                }

                // Every path reaches this call, whichever answer is given and whether or not a
                // document was open.
                System.Windows.Application.Current.Shutdown();
            }
        }



        #endregion

        #endregion
    }

    #endregion
}
