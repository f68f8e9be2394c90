/*
 * Gathers the three side bar singletons in a list and tracks the current bar and the height
 * available for bar content. Choosing a current bar clears IsActivated on every other bar.
 */
using System.Collections.Generic;

using SelroFen.EdupenPRO.ViewModels;

namespace SelroFen.EdupenPRO.SideBar.ViewModels
{
	public class SidePanelViewModel : EdupenPROViewModelBase
	{
		private static SidePanelViewModel _instance;
		public static SidePanelViewModel Instance
		{
			get
			{
				if (_instance == null) { _instance = new SidePanelViewModel(); }
				return _instance;
			}
		}

		private List<SideBarViewModel> _sideBarList = new List<SideBarViewModel>();

		/// <summary>
		/// Reading each Instance here builds that bar, including the folder scans of the background
		/// and media bars.
		/// </summary>
		private SidePanelViewModel()
		{
			_sideBarList.Add(BackgroundSideBarViewModel.Instance);
			_sideBarList.Add(PageListSideBarViewModel.Instance);
            _sideBarList.Add(MediaContentSideBarViewModel.Instance);
		}

		private double _contentHeight;
		public double ContentHeight
		{
			get { return _contentHeight; }
			set
			{
				_contentHeight = value;
				OnPropertyChanged("ContentHeight");
			}
		}

		private SideBarViewModel _currentBar;
		public SideBarViewModel CurrentBar
		{
			get { return _currentBar; }
			set
			{
				_currentBar = value;
				OnPropertyChanged("CurrentBar");

				// The chosen bar's flag is left as it is, and setting null clears all three.
				foreach (SideBarViewModel sideBarVM in _sideBarList)
				{
					if (sideBarVM != _currentBar)
						sideBarVM.IsActivated = false;
				}
			}
		}

	}
}
