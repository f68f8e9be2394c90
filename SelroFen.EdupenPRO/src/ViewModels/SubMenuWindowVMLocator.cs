namespace SelroFen.EdupenPRO.ViewModels
{
	/// <summary>
	/// Any number of locators may exist; each hands out SubMenuWindowViewModel.Instance rather than
	/// a new view model.
	/// </summary>
	public class SubMenuWindowVMLocator
	{
		/// <summary>
		/// Use this service to use SubMenuWindowViewModel
		/// </summary>
		public SubMenuWindowViewModel SubMenuWindow
		{
			get
			{
				return SubMenuWindowViewModel.Instance;
			}
		}
	}
}
