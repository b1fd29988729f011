using System;
using System.Diagnostics;  // needed for Debug and Trace

namespace TracingDemo
{
    class Program
    {
        static void Foo(object o)
        {
            // Debug.Assert is only compiled into DEBUG builds, so release builds print null
            // unchecked.
            Debug.Assert(o != null, "Expecting an object");
            Console.WriteLine(o);
        }

        static void Bar(int x)
        {
            // Trace.Assert stays in release builds. Both bounds are exclusive, so 10 and 20 fail
            // as well as 3.
            Trace.Assert(x > 10 && x < 20, "x should be between 10 and 20");
            Console.WriteLine(x);
        }

        static void Main(string[] args)
        {
            // first we test the Debug trace
            Foo(null);
            // then we use Trace trace
            Bar(3);
            Foo("xx");
        }
    }
}
