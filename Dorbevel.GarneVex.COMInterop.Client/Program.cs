using System;
using Dorbevel.GarneVex.COMInterop.Server;

namespace Dorbevel.GarneVex.COMInterop.Client
{
	class Program
	{
		/// <summary>
		/// COM calls from the server arrive on this single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			COMDemo obj = new COMDemo();
			Console.WriteLine(obj.Greeting("Stephanie"));
			obj.Completed += () => Console.WriteLine("Completed");

			IMath math = (IMath) obj;
			Console.WriteLine(math.Add(3, 5));
			Console.WriteLine(math.Sub(7, 2));
		}
	}
}
