/*
 * Creates a SharedDemo over a fixed file path and prints what GetAssemblyFullName returns.
 */
using System;

using Dorbevel.GarneVex.Assemblies;
namespace Dorbevel.GarneVex.Assemblies.Sharing {
  class Program {
    static void Main() {
      SharedDemo s = new SharedDemo("C:\\GarneVex\\Assemblies\\Quotes.txt");
      Console.WriteLine(s.GetAssemblyFullName());
    }
  }
}
