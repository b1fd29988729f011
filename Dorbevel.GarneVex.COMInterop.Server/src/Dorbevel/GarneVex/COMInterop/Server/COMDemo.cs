using System.Runtime.InteropServices;

namespace Dorbevel.GarneVex.COMInterop.Server
{
	/// <summary>
	/// The coclass interface: it carries the Guid of the default interface IWelcome, and CoClass
	/// makes new COMDemo() create COMDemoClass.
	/// </summary>
	[ComImport, Guid("615B801E-3A5C-44EA-913B-8C8F53BBFB3F"), CoClass(typeof(COMDemoClass))]
	public interface COMDemo : IWelcome, COMServerLib.ICompletedEvents_Event
	{
	}
}
