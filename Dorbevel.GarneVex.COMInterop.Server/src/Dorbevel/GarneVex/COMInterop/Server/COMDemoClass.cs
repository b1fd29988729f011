/*
 * Imports the COM class by GUID and exposes its greeting, arithmetic and Completed event to
 * managed callers. Every member is extern, so the runtime routes each call to the underlying COM
 * object rather than to managed code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Dorbevel.GarneVex.COMInterop.Server
{
	/// <summary>
	/// The source-interface list is NUL-separated and ends with a double NUL; it names
	/// ICompletedEvents as the event interface that Completed subscriptions connect to.
	/// </summary>
	[ComImport, Guid("AB13E0B8-F8E1-497E-985F-FA30C5F449AA"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Dorbevel.GarneVex.COMInterop.Server.ICompletedEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class COMDemoClass : IWelcome, COMDemo, COMServerLib.ICompletedEvents_Event, IMath
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Greeting([MarshalAs(UnmanagedType.BStr), In] string name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Add([In] int val1, [In] int val2);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Sub([In] int val1, [In] int val2);

		public virtual extern event ICompletedEvents_CompletedEventHandler Completed;
	}
}
