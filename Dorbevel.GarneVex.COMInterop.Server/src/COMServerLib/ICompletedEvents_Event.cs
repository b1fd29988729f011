using System.Runtime.InteropServices;
using Dorbevel.GarneVex.COMInterop.Server;

namespace COMServerLib
{
	/// <summary>
	/// The managed view of ICompletedEvents: adding a handler to Completed on the COM object goes
	/// through ICompletedEvents_EventProvider, which advises a sink on the connection point.
	/// </summary>
	[ComEventInterface(typeof(ICompletedEvents), typeof(ICompletedEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface ICompletedEvents_Event
	{
		event ICompletedEvents_CompletedEventHandler Completed;
	}
}
