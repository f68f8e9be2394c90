/*
 * Exposes SubMenuEraserViewModel's static Instance through a property, so bindings can reach it.
 */
namespace SelroFen.EdupenPRO.ViewModels
{
	public class SubMenuEraserVMLocator
	{
		public SubMenuEraserViewModel SubMenuEraser
		{
			get
			{
				return SubMenuEraserViewModel.Instance;
			}
		}
	}
}
