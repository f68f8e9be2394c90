/*
 * Browses folders under the content root and wraps each .jpg or .png file it finds as an image
 * clip item for the side bar. Setting CurrentDirectory rescans that folder. Choosing a subfolder
 * moves into it, and the rescan clears that choice. The move-up command stops at the content root.
 * One shared instance is built on first use.
 */
namespace SelroFen.EdupenPRO.SideBar.ViewModels
{
	using System;
	using System.Collections.ObjectModel;

	using System.Windows.Controls.Primitives;
	using System.Windows.Media.Imaging;
	using System.IO;

	using SelroFen.EdupenPRO.ViewModels;

	public class MediaContentSideBarViewModel : SideBarViewModel
	{
		#region  Static

		private static MediaContentSideBarViewModel _instance;
		/// <summary>
		/// The first read builds the instance, and its constructor scans the content root at once.
		/// </summary>
		public static MediaContentSideBarViewModel Instance
		{
			get
			{
				if (_instance == null) { _instance = new MediaContentSideBarViewModel(); }
				return _instance;
			}
		}

		#endregion

		private ObservableCollection<DirectoryInfo> _subDirectories = new ObservableCollection<DirectoryInfo>();
		private ObservableCollection<ImageClipItemViewModel> _imageClips = new ObservableCollection<ImageClipItemViewModel>();

		private MediaContentSideBarViewModel()
		{
            DisplayName = base.LocalizedString.StringResource.MediaContents;
			CurrentDirectory = AppManager.ContentDir;
		}

		public ObservableCollection<DirectoryInfo> SubDirectories
		{
			get { return _subDirectories; }
		}

		public ObservableCollection<ImageClipItemViewModel> ImageClips
		{
			get { return _imageClips; }
		}

		private DirectoryInfo _currentDirectory;
		public DirectoryInfo CurrentDirectory
		{
			get { return _currentDirectory; }
			set
			{
				_currentDirectory = value;
				OnPropertyChanged("CurrentDirectory");

				// Null is stored and announced but starts no scan.
				if (_currentDirectory != null)
				{
					FillDirectoryData(_currentDirectory);
				}
			}
		}

		private DirectoryInfo _selectedDirectory;
		public DirectoryInfo SelectedDirectory
		{
			get { return _selectedDirectory; }
			set
			{
				_selectedDirectory = value;
				OnPropertyChanged("SelectedDirectory");

				if (_selectedDirectory != null)
				{
					CurrentDirectory = _selectedDirectory;
				}
			}
		}

		private void FillDirectoryData(DirectoryInfo dir)
		{
			// Setting this to null first ends the SelectedDirectory to CurrentDirectory chain.
			// This bar has no image selection, so only the clip list is cleared.
			SelectedDirectory = null;
			SubDirectories.Clear();

			ImageClips.Clear();

			foreach (DirectoryInfo subDir in dir.GetDirectories())
			{
				SubDirectories.Add(subDir);
			}

			foreach (FileInfo file in dir.GetFiles())
			{
				try
				{
					// Extensions are matched exactly, so .JPG or .PNG in capitals are left out,
					// and a file whose bitmap cannot be built is skipped without notice.
					if (file.Extension == ".jpg" || file.Extension == ".png")
					{
						ImageClipItemViewModel vm = new ImageClipItemViewModel();
						vm.BitmapSrc = new BitmapImage(new Uri(file.FullName));
						vm.DisplayName = file.Name;
						ImageClips.Add(vm);
					}
				}
				catch
				{
				}
			}
		}

		private RelayCommand _cmdMoveUpDirectory;
		private bool MoveUpDirectoryCanExecute()
		{
			if (CurrentDirectory == null)
                return false;

			if (CurrentDirectory.FullName == AppManager.ContentDir.FullName)
				return false;

			return true;
		}
		private void MoveUpDirectoryExecute()
		{
			// Checked again so that a direct call at the root does nothing. From Root\Clips, the
			// parent Root becomes current.
			if (MoveUpDirectoryCanExecute())
			{
				CurrentDirectory = CurrentDirectory.Parent;
			}
		}
		public RelayCommand CmdMoveUpDirectory
		{
			get
			{
				if (_cmdMoveUpDirectory == null)
				{
					// Built once on first read and then reused, with execution tied to the same
					// root check.
					_cmdMoveUpDirectory = new RelayCommand(() => MoveUpDirectoryExecute(), () => MoveUpDirectoryCanExecute());
				}
				return _cmdMoveUpDirectory;
			}
		}
	}
}
