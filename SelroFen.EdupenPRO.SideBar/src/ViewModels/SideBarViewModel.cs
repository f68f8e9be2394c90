namespace SelroFen.EdupenPRO.SideBar.ViewModels
{
	using SelroFen.EdupenPRO.ViewModels;

	/// <summary>
	/// One bar of the side panel. Activating a bar makes it the panel's current bar, which
	/// deactivates the others.
	/// </summary>
	public abstract class SideBarViewModel : EdupenPROViewModelBase
	{
		private bool _isActivated;
		public bool IsActivated
		{
			get { return _isActivated; }
			set
			{
				_isActivated = value;
				OnPropertyChanged("IsActivated");

				if (_isActivated)
				{
					SidePanelViewModel.Instance.CurrentBar = this;
				}
				else if (SidePanelViewModel.Instance.CurrentBar == this)
				{
					SidePanelViewModel.Instance.CurrentBar = null;
				}
			}
		}
	}
}
