/*
 * Exposes WhiteboardKeyMsg2011ViewModel's static Instance through a property, so bindings can
 * reach it.
 */
namespace SelroFen.EdupenPRO.ViewModels
{
	public class WhiteboardKeyMsg2011VMLocator
	{
		public WhiteboardKeyMsg2011ViewModel WhiteboardKeyMsg2011
		{
			get
			{
				return WhiteboardKeyMsg2011ViewModel.Instance;
			}
		}
	}
}
