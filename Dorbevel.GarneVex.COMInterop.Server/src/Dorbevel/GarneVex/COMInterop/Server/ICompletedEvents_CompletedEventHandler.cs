/*
 * Managed handler type the sink helper invokes on Completed; hidden from COM.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Dorbevel.GarneVex.COMInterop.Server
{
	[ComVisible(false)]
	public delegate void ICompletedEvents_CompletedEventHandler();
}
