/*
 * Declares the dual COM greeting interface; the name goes in and the reply comes back as a BSTR,
 * which the marshaller converts to and from managed strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Dorbevel.GarneVex.COMInterop.Server
{
	[ComImport, Guid("615B801E-3A5C-44EA-913B-8C8F53BBFB3F"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
	public interface IWelcome
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.BStr)]
		string Greeting([MarshalAs(UnmanagedType.BStr), In] string name);
	}
}
