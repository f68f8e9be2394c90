/*
 * Supplies the page-list side bar as one shared instance created on first use, which only sets its
 * localized title and adds no state of its own.
 */
namespace SelroFen.EdupenPRO.SideBar.ViewModels
{
	public class PageListSideBarViewModel : SideBarViewModel
	{
		private static PageListSideBarViewModel _instance;
		public static PageListSideBarViewModel Instance
		{
			get
			{
				if (_instance == null) { _instance = new PageListSideBarViewModel(); }
				return _instance;
			}
		}

		private PageListSideBarViewModel()
		{
			DisplayName = base.LocalizedString.StringResource.PageList;
		}
	}
}
