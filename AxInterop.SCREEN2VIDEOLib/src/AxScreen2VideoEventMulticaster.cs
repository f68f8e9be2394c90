namespace AxSCREEN2VIDEOLib {
	using System.Runtime.InteropServices;

	// The sink that AxScreen2Video advises on the control's connection point. The control's
	// event interface declares no events, so there is nothing to forward to the wrapper.
	[ClassInterface(ClassInterfaceType.None)]
	public class AxScreen2VideoEventMulticaster : SCREEN2VIDEOLib._DScreen2VideoEvents {
		
		private AxScreen2Video parent;
		
		public AxScreen2VideoEventMulticaster(AxScreen2Video parent) {
			this.parent = parent;
		}
	}
}
