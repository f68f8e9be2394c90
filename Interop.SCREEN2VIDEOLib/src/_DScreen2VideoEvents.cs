using System;
using System.Runtime.InteropServices;
namespace SCREEN2VIDEOLib
{
	/// <summary>
	/// The control's outgoing dispinterface. Its IID is the one that the event provider's Init asks
	/// the connection point container for. The type library declares no events on it.
	/// </summary>
	[ComImport]
	[Guid("E8887A62-E2C2-4CB7-AA82-5985A7EA5B11")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _DScreen2VideoEvents
	{
	}

	/// <summary>
	/// The .NET event side of _DScreen2VideoEvents; the runtime routes its add/remove calls to the
	/// event provider.
	/// </summary>
	[ComVisible(false)]
	[ComEventInterface(typeof(_DScreen2VideoEvents), typeof(_DScreen2VideoEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _DScreen2VideoEvents_Event
	{
	}

	internal sealed partial class _DScreen2VideoEvents_EventProvider
	{
		/// <summary>
		/// The finalizer: a provider that was never disposed still lets go of the connection point.
		/// </summary>
		~_DScreen2VideoEvents_EventProvider()
		{
			Teardown();
		}

		/// <summary>
		/// Unadvises every sink helper still connected and releases the connection point.
		/// </summary>
		private void Teardown()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_DScreen2VideoEvents_SinkHelper sink in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					m_aEventSinkHelpers.Clear();
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
