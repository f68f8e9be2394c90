/*
 * Checks that AppManagerViewModel makes its folder tree under the user's Documents folder, with
 * DocDir under AppDir, and BackgroundDir and ContentDir under LibDir.
 */
using System;
using System.IO;
using SelroFen.EdupenPRO.ViewModels;
using Xunit;

namespace SelroFen.EdupenPRO.Tests
{
    /// <summary>
    /// The working folders that start-up makes under Documents\EdupenPRO. The test host's home is
    /// a temporary folder (see the .runsettings).
    /// </summary>
    public class WorkingFolderTests
    {
        [Fact]
        public void FoldersAreCreatedUnderTheUsersDocuments()
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Guards the recursive delete below: it runs only when Documents resolves inside the
            // temp folder.
            Assert.StartsWith(Path.GetTempPath(), home);
            // Deleting the home first means the folders found afterwards must have been created by
            // the app.
            if (Directory.Exists(home))
                Directory.Delete(home, true);

            AppManagerViewModel appManager = AppManagerViewModel.Instance;
            DirectoryInfo[] folders = { appManager.DocDir, appManager.RecDir, appManager.CaptureDir, appManager.BackgroundDir, appManager.ContentDir };

            Assert.Equal(Path.Combine(home, "EdupenPRO"), appManager.AppDir.FullName);
            foreach (DirectoryInfo folder in folders)
            {
                Assert.True(Directory.Exists(folder.FullName), folder.FullName);
            }
            // The parent checks fix the layout, not just that each folder exists.
            Assert.Equal(appManager.AppDir.FullName, appManager.DocDir.Parent.FullName);
            Assert.Equal(appManager.LibDir.FullName, appManager.BackgroundDir.Parent.FullName);
            Assert.Equal(appManager.LibDir.FullName, appManager.ContentDir.Parent.FullName);
        }
    }
}
