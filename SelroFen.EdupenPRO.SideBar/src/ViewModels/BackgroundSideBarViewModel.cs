/*
 * Lists the .jpg images and subfolders of a folder under the background root, and hands the picked
 * image to the document editor as its background. Setting CurrentDirectory refills both lists.
 * Picking a subfolder sets CurrentDirectory, and the refill then clears that pick, so each pick
 * moves one level down. The move-up command climbs back toward the root but stops there. One
 * shared instance is built on first use and starts at the root.
 */
namespace SelroFen.EdupenPRO.SideBar.ViewModels
{
	using System;
	using System.Collections.ObjectModel;

	using System.Windows.Controls.Primitives;
	using System.Windows.Media.Imaging;
	using System.IO;

	using SelroFen.EdupenPRO.ViewModels;

	public class BackgroundSideBarViewModel : SideBarViewModel
	{
		#region  Static

		private static BackgroundSideBarViewModel _instance;
		/// <summary>
		/// Built on first read, so the constructor's scan of the root runs at that moment.
		/// </summary>
		public static BackgroundSideBarViewModel Instance
		{
			get
			{
				if (_instance == null) { _instance = new BackgroundSideBarViewModel(); }
				return _instance;
			}
		}

		#endregion

		private ObservableCollection<ImageViewModel> _images = new ObservableCollection<ImageViewModel>();
		private ObservableCollection<DirectoryInfo> _subDirectories = new ObservableCollection<DirectoryInfo>();

		private BackgroundSideBarViewModel()
		{
            DisplayName = base.LocalizedString.StringResource.Background;
			CurrentDirectory = AppManager.BackgroundDir;
		}

		public ObservableCollection<ImageViewModel> Images
		{
			get { return _images; }
		}

		public ObservableCollection<DirectoryInfo> SubDirectories
		{
			get { return _subDirectories; }
		}

		private DirectoryInfo _currentDirectory;
		public DirectoryInfo CurrentDirectory
		{
			get { return _currentDirectory; }
			set
			{
				_currentDirectory = value;
				OnPropertyChanged("CurrentDirectory");
				// A null folder is stored and announced, but the lists keep their old contents.
				if (_currentDirectory != null)
				{
					FillDirectoryData(_currentDirectory);
				}
			}
		}

		private ImageViewModel _selectedImage;
		public ImageViewModel SelectedImage
		{
			get { return _selectedImage; }
			set
			{
				_selectedImage = value;
				OnPropertyChanged("SelectedImage");

				// Clearing the pick to null, as a refill does, leaves the editor's current
				// background in place.
				if (_selectedImage != null)
				{
					DocEditor.CurrentBackgroundImage = _selectedImage;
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

				// This re-enters FillDirectoryData, whose first step sets this property back to
				// null, and a null value goes no further.
				if (_selectedDirectory != null)
				{
					CurrentDirectory = _selectedDirectory;
				}
			}
		}

		private void FillDirectoryData(DirectoryInfo dir)
		{
			SelectedDirectory = null;
			SubDirectories.Clear();

			SelectedImage = null;
			Images.Clear();

			foreach (DirectoryInfo subDir in dir.GetDirectories())
			{
				SubDirectories.Add(subDir);
			}

			foreach (FileInfo file in dir.GetFiles())
			{
				try
				{
					// The comparison is exact, so only lowercase .jpg files are listed, and a file
					// whose bitmap cannot be built is skipped by the empty catch.
					if (file.Extension == ".jpg")
					{
						Images.Add(new ImageViewModel(new BitmapImage(new Uri(file.FullName)), file.Name));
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

			// Folders are compared by full path. From Root\Nature the command moves to Root, and
			// at Root it is disabled.
			if (CurrentDirectory.FullName == AppManager.BackgroundDir.FullName)
				return false;

			return true;
		}
		private void MoveUpDirectoryExecute()
		{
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
					_cmdMoveUpDirectory = new RelayCommand(() => MoveUpDirectoryExecute(), () => MoveUpDirectoryCanExecute());
				}
				return _cmdMoveUpDirectory;
			}
		}
	}
}
