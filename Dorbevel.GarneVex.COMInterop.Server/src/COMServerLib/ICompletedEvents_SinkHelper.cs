/*
 * Receives the COM Completed callback as an ICompletedEvents sink and forwards it to the managed
 * delegate held in a public field, alongside a cookie field that starts at zero.
 */
using Dorbevel.GarneVex.COMInterop.Server;

namespace COMServerLib
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class ICompletedEvents_SinkHelper : ICompletedEvents
	{
		public int m_dwCookie;
		public ICompletedEvents_CompletedEventHandler m_CompletedDelegate;

		public void Completed()
		{
			// Reading the field once into a local means a handler cleared between the null check
			// and the call cannot be invoked as null.
			ICompletedEvents_CompletedEventHandler completedHandler = this.m_CompletedDelegate;
			if (completedHandler != null)
			{
				completedHandler.Invoke();
			}
		}

		internal ICompletedEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_CompletedDelegate = null;
		}
	}
}
