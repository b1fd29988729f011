/*
 * Declares the dispatch-only COM event interface whose single Completed call, DispId 1, the sink
 * helper implements to relay the event.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Dorbevel.GarneVex.COMInterop.Server
{
	[ComImport, Guid("5CFF102B-0961-4EC6-8BB4-759A3AB6EF48"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICompletedEvents
	{
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Completed();
	}
}
