/*
 * Keeps one shared document manager that creates, opens, saves and exports the document held in
 * DocEditor.CurrentDoc, each action exposed as a lazily built RelayCommand. Opening reads an
 * .epDoc file through EdupenDoc.DeSerialize and wraps it in a new DocViewModel. Saving does the
 * reverse through GetModel and EdupenDoc.Serialize. Every action that writes or replaces a
 * document also sets CurrentDoc.FileName, so the current view model carries the path it was last
 * loaded from or saved to. Exporting renders each page into a FixedDocument written to an XPS
 * package.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Xps.Packaging;
using System.IO.Packaging;
using System.Windows.Documents;
using SelroFen.EdupenPRO.Controls;
using SelroFen.EdupenPRO.Models;
using Microsoft.Win32;
using System.IO;

// View에 바인딩되는 데이터의 ViewModel이다.
namespace SelroFen.EdupenPRO.ViewModels
{
    public class DocManagerViewModel : EdupenPROViewModelBase
    {
        #region Singleton
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static DocManagerViewModel _instance = null;
        public static DocManagerViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DocManagerViewModel();
                }
                return _instance;
            }
        }

        private DocManagerViewModel()
        {
            // Runs the create-new step when Instance is first read, so a fresh DocViewModel
            // becomes current. If DocEditor already holds a document with pages at that moment,
            // the confirmation box appears during that first access.
            this.CmdCreateNewDoc.Execute(null);
        }
        #endregion

        private RelayCommand _cmdCreateNewDoc;

        //Create New
        private void CreateNewDocExecute()
        {
            // Asks only when there is something to lose. A null document, or one with zero pages,
            // is replaced without a prompt.
            if (DocEditor.CurrentDoc != null && DocEditor.CurrentDoc.Pages.Count != 0)
            {
                MessageBoxResult result = MessageBox.Show(LocalizedString.StringResource.DeleteCurrentAndCreateNewDoc, "", MessageBoxButton.OKCancel);
                // Cancel keeps the current document. OK discards it without saving.
                if (result == MessageBoxResult.Cancel) return;
            }

            DocEditor.CurrentDoc = new DocViewModel();
        }

        public RelayCommand CmdCreateNewDoc
        {
            get
            {
                if (_cmdCreateNewDoc == null)
                {
                    _cmdCreateNewDoc = new RelayCommand(CreateNewDocExecute);
                }
                return _cmdCreateNewDoc;
            }
        }

        #region Command
        #region Open
        private bool OpenCanExecute(FileInfo param)
        {
            return true;
        }

        //Open
        private void OpenExecute(FileInfo param)
        {
            if (this.OpenCanExecute(param))
            {
                // OpenCanExecute always returns true, so this branch always runs and the whole
                // file is deserialized before the current document is replaced.
                EdupenDoc doc = EdupenDoc.DeSerialize(param.FullName);
                DocEditor.CurrentDoc = new DocViewModel(doc);
                // Set after construction, so the new view model records the full path it came
                // from.
                DocEditor.CurrentDoc.FileName = param.FullName;
            }
        }

        private RelayCommand<FileInfo> _cmdOpen;
        public RelayCommand<FileInfo> CmdOpen
        {
            get
            {
                if (_cmdOpen == null)
                {
                    _cmdOpen = new RelayCommand<FileInfo>(OpenExecute, OpenCanExecute);
                }
                return _cmdOpen;
            }
        }

        private bool OpenFileDialogAndOpenCanExecute()
        {
            return true;
        }

        private void OpenFileDialogAndOpenExecute()
        {
            if (this.OpenFileDialogAndOpenCanExecute())
            {

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.DefaultExt = "*.ep7doc";
                dlg.Filter = "EdupenPro documents (.epDoc)|*.epDoc";
                dlg.InitialDirectory = AppManager.DocDir.FullName;

                bool? result = dlg.ShowDialog();

                if (result == true)
                {
                    // Goes through CmdOpen rather than calling OpenExecute directly, so both open
                    // routes share one load path.
                    this.CmdOpen.Execute(new FileInfo(dlg.FileName));
                }
            }
        }

        private RelayCommand _cmdOpenFileDialogAndOpen;
        public RelayCommand CmdOpenFileDialogAndOpen
        {
            get
            {
                if (_cmdOpenFileDialogAndOpen == null)
                {
                    _cmdOpenFileDialogAndOpen = new RelayCommand(OpenFileDialogAndOpenExecute, OpenFileDialogAndOpenCanExecute);
                }
                return _cmdOpenFileDialogAndOpen;
            }
        }
        #endregion

        #region Save
        private bool SaveCanExecute()
        {
            // Saving needs a current document with at least one page. The same rule gates Save As
            // and XPS export.
            if (DocEditor.CurrentDoc != null && DocEditor.CurrentDoc.Pages.Count > 0)
            {
                return true;
            }
            return false;
        }

        private void SaveExecute()
        {
            if (this.SaveCanExecute())
            {
                // The name comes from the culture-dependent long date. If two files in DocDir
                // start with that text, the name becomes "<date>(2).epDoc", or the next number
                // after it that no file in DocDir has yet.
                string fileName = DateTime.Now.ToLongDateString();
                // The pattern has no extension, so files such as "<date>(0).xps" exports in DocDir
                // also count as matches.
                FileInfo[] existingFiles = AppManager.DocDir.GetFiles(fileName + "*");

                // With no match, the file is saved under the plain date text.
                if (existingFiles.Count() > 0)
                {
                    int count = existingFiles.Count();
                    while (File.Exists(Path.Combine(AppManager.DocDir.FullName, fileName + "(" + count.ToString() + ").epDoc")))
                        count++;
                    fileName = fileName + "(" + count.ToString() + ")";
                }

                fileName += ".epDoc";
                // The bare name is joined to DocDir here, so Save always writes into DocDir and
                // never asks the user for a location.
                fileName = AppManager.DocDir.FullName + "\\" + fileName;

                EdupenDoc.Serialize(fileName, DocEditor.CurrentDoc.GetModel());

                // Recording the path lets later actions know which file the current document
                // belongs to.
                DocEditor.CurrentDoc.FileName = fileName;
            }
        }

        private RelayCommand _cmdSave;
        public RelayCommand CmdSave
        {
            get
            {
                if (_cmdSave == null)
                {
                    _cmdSave = new RelayCommand(SaveExecute, SaveCanExecute);
                }
                return _cmdSave;
            }
        }
        #endregion
        #region SaveAs
        private bool SaveAsFileDialogAndSaveCanExecute()
        {
            if (DocEditor.CurrentDoc != null && DocEditor.CurrentDoc.Pages.Count != 0)
            {
                return true;
            }
            return false;
        }

        private void SaveAsFileDialogAndSaveExecute()
        {
            if (this.SaveAsFileDialogAndSaveCanExecute())
            {
                string fileName = DateTime.Now.ToLongDateString();
                FileInfo[] existingFiles = AppManager.DocDir.GetFiles(fileName + "*");

                if (existingFiles.Count() > 0)
                {
                    // Suggests "<date>(n)" where n is the number of matching files, without
                    // checking that this name is free. For example, one match gives
                    // "<date>(1).epDoc". The user can still change the name in the dialog.
                    fileName = fileName + "(" + existingFiles.Count().ToString() + ")";
                }

                fileName += ".epDoc";

                SaveFileDialog dlg = new SaveFileDialog();
                dlg.DefaultExt = ".epDoc";
                dlg.Filter = "EdupenPRO Document (.epDoc)|*.epDoc";
                dlg.FileName = fileName;

                bool? result = dlg.ShowDialog();

                if (result == true)
                {
                    // Writes to whatever path the user chose, which may be outside DocDir.
                    EdupenDoc.Serialize(dlg.FileName, DocEditor.CurrentDoc.GetModel());
                    DocEditor.CurrentDoc.FileName = dlg.FileName;
                }
            }
        }

        private RelayCommand _cmdSaveAsFileDialogAndSave;
        public RelayCommand CmdSaveAsFileDialogAndSave
        {
            get
            {
                if (_cmdSaveAsFileDialogAndSave == null)
                {
                    _cmdSaveAsFileDialogAndSave = new RelayCommand(SaveAsFileDialogAndSaveExecute, SaveAsFileDialogAndSaveCanExecute);
                }
                return _cmdSaveAsFileDialogAndSave;
            }
        }
        #endregion
        #region ExportToXPS
        private bool ExportToXPSCanExecute()
        {
            if (DocEditor.CurrentDoc != null && DocEditor.CurrentDoc.Pages.Count != 0)
            {
                return true;
            }
            return false;
        }

        private void ExportToXPSExecute()
        {
            if (this.ExportToXPSCanExecute())
            {
                this.ExportToXPS(DocEditor.CurrentDoc);
            }
        }

        private RelayCommand _cmdExportToXPS;
        public RelayCommand CmdExportToXPS
        {
            get
            {
                if (_cmdExportToXPS == null)
                {
                    _cmdExportToXPS = new RelayCommand(ExportToXPSExecute, ExportToXPSCanExecute);
                }
                return _cmdExportToXPS;
            }
        }

        /// <summary>
        /// Builds the first free "&lt;date&gt;(i).xps" name in DocDir, starting at i = 0. For
        /// example, if "(0)" and "(1)" exist, the loop stops at "&lt;date&gt;(2).xps". That name is
        /// only offered as the default in the dialog. i is still incremented after a match is
        /// found, but it is not read again.
        /// </summary>
        public void ExportToXPS(DocViewModel srcDoc)
        {
            string fileName = DateTime.Now.ToLongDateString();
            int i = 0;
            bool found = false;
            string name = "";

            while (!found)
            {
                name = fileName + "(" + i.ToString() + ").xps";
                FileInfo[] infos = AppManager.DocDir.GetFiles(name);
                if (infos.Count() == 0)
                {
                    found = true;
                }

                i++;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = name;
            dlg.InitialDirectory = AppManager.DocDir.FullName;
            dlg.DefaultExt = ".xps";
            dlg.Filter = "XPS Documents (.xps)|*.xps";

            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                // FileMode.Create replaces an existing file at the chosen path.
                Package package = Package.Open(dlg.FileName, FileMode.Create);
                XpsDocument doc = new XpsDocument(package);
                System.Windows.Xps.XpsDocumentWriter writer = XpsDocument.CreateXpsDocumentWriter(doc);
                FixedDocument fd = new FixedDocument();

                foreach (PageViewModel page in srcDoc.Pages)
                {
                    PageViewer pageViewer = new PageViewer();
                    // Each page is laid out at the pixel size of the current screen, so the
                    // exported page size depends on the display used when exporting.
                    pageViewer.Width = WindowManager.CurrentScreen.DeviceBounds.Width;
                    pageViewer.Height = WindowManager.CurrentScreen.DeviceBounds.Height;
                    // PageViewer draws the page from its DataContext, so binding the page view
                    // model here is what puts the page content on the fixed page.
                    pageViewer.DataContext = page;

                    FixedPage fp = new FixedPage();
                    fp.Width = WindowManager.CurrentScreen.DeviceBounds.Width;
                    fp.Height = WindowManager.CurrentScreen.DeviceBounds.Height;
                    fp.Children.Add(pageViewer);

                    PageContent pc = new PageContent();

                    ((System.Windows.Markup.IAddChild)pc).AddChild(fp);

                    // Pages are added in the order of srcDoc.Pages, so the XPS keeps the
                    // document's page order.
                    fd.Pages.Add(pc);
                }

                writer.Write(fd);

                // The XpsDocument is closed before the Package that holds it, after the writer has
                // finished.
                doc.Close();
                package.Close();

                // Opens the new file with the shell's default handler for .xps files.
                System.Diagnostics.Process.Start(dlg.FileName);
            }
        }
        #endregion
        #endregion
    }
}
