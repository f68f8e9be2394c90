/*
 * Exposes SubMenuShapeViewModel's static Instance through a property, so bindings can reach it.
 */
namespace SelroFen.EdupenPRO.ViewModels
{
	public class SubMenuShapeVMLocator
	{
		public SubMenuShapeViewModel SubMenuShape
		{
			get
			{
				return SubMenuShapeViewModel.Instance;
			}
		}
	}
}
