using System;
using System.Threading;

namespace FirstThread
{
	class Program
	{
		static void Main(string[] args)
		{
			//threadRoutine is called when we call Start():
				
			new Thread (threadRoutine).Start();
			// Output order against the worker's line is not fixed; foreground thread keeps process
			// alive.
			Console.WriteLine ("This is the main thread.");
		}
		
		/// <summary>
		/// Static initializer runs before Main, so the delegate is never null at Start().
		/// </summary>
		static ThreadStart threadRoutine = () =>
		{
			Console.WriteLine("running in a thread");
		};
	}
}
