/*
 * Reads the given file's lines into quotes when constructed, throwing if the file is missing, and
 * reports this assembly's full name.
 */
using System.IO;
using System.Reflection;

namespace Dorbevel.GarneVex.Assemblies
{
    public class SharedDemo
    {
        private string[] quotes;

        public SharedDemo(string filename)
        {
            quotes = File.ReadAllLines(filename);
        }

        public string GetAssemblyFullName()
        {
            return Assembly.GetExecutingAssembly().FullName;
        }
    }
}
