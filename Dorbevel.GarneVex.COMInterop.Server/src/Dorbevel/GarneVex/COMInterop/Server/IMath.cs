/*
 * Declares the dual COM arithmetic interface, imported by GUID, so that Add and Sub calls reach
 * the COM object through the runtime.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Dorbevel.GarneVex.COMInterop.Server
{
	[ComImport, Guid("2158751B-896E-461D-9012-EF1680BE0628"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface IMath
	{
		/// <summary>
		/// DispIds 1 and 2 identify Add and Sub to late-bound IDispatch callers.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		int Add([In] int val1, [In] int val2);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		int Sub([In] int val1, [In] int val2);
	}
}
