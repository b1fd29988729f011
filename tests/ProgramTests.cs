/*
 * Runs the sample programs in process by loading each assembly and invoking its entry point while
 * Console.Out is redirected, then checks the printed text; other tests call library code directly
 * or feed the stubs through temporary folders and an environment variable. Console output, the
 * current directory, environment variables and Trace listeners are process-wide, which is why
 * parallel test runs are disabled.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Dorbevel.GarneVex.Assemblies;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Runs a program's entry point with the console captured, waiting up to five seconds for
        /// waitFor to be printed.
        /// </summary>
        static string Run(string assembly, string waitFor = "")
        {
            // Until the finally block restores the previous writer, everything the program writes
            // to the console, including writes from threads it starts, collects in output.
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                MethodInfo main = Assembly.Load(assembly).EntryPoint;
                // A parameterless Main is invoked with null, and a Main(string[]) is invoked with
                // an empty argument array.
                main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
                // With the default waitFor of empty text, Contains is true at once and nothing
                // waits; otherwise the wait gives up after 5000 ms and the caller gets whatever
                // was printed by then.
                SpinWait.SpinUntil(() => output.ToString().Contains(waitFor), 5000);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void SharingClientPrintsTheSharedAssemblyName()
        {
            string folder = TempFolder(), previous = Directory.GetCurrentDirectory();
            File.WriteAllText(Path.Combine(folder, "C:\\GarneVex\\Assemblies\\Quotes.txt"), "A quote.\n");
            // Relative file names, such as Missing.txt below, resolve inside the temporary folder
            // until the finally block switches back.
            Directory.SetCurrentDirectory(folder);
            try
            {
                Assert.StartsWith("SharedDemo, Version=", Run("Dorbevel.GarneVex.Assemblies.Sharing"));
                Assert.Throws<FileNotFoundException>(() => new SharedDemo("Missing.txt"));
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }
        }

        [Fact]
        public void SupportGivesTodaysDate()
        {
            string text = AppSupport.Support.GetDateTimeInfo();
            Assert.StartsWith("This is the current date and time: ", text);
            Assert.Contains(DateTime.Now.ToLongDateString(), text);
        }

        [Fact]
        public void FirstThreadPrintsFromBothThreads()
        {
            // The test waits for the thread's line because that thread may still be printing after
            // Main returns.
            string output = Run("FirstThread", "running in a thread");
            Assert.Contains("This is the main thread.", output);
            Assert.Contains("running in a thread", output);
        }

        [Fact]
        public void QuerySystemListsFilesOver1024Bytes()
        {
            string folder = TempFolder();
            File.WriteAllBytes(Path.Combine(folder, "small.bin"), new byte[100]);
            File.WriteAllBytes(Path.Combine(folder, "medium.bin"), new byte[2000]);
            File.WriteAllBytes(Path.Combine(folder, "large.bin"), new byte[5000]);
            // The stub OleDbConnection indexes the folder named by SEARCH_INDEX_ROOT, so the query
            // sees only these three files; the size filter drops the 100-byte file and keeps the
            // files of 2000 and 5000 bytes.
            Environment.SetEnvironmentVariable("SEARCH_INDEX_ROOT", folder);
            string output = Run("QuerySystem");
            Assert.Contains("medium.bin  2000", output);
            Assert.Contains("large.bin  5000", output);
            Assert.DoesNotContain("small.bin", output);
        }

        [Fact]
        public void AQSSamplePrintsTheGeneratedSql()
        {
            // The stub query helper turns a plain word into a CONTAINS term and kind:music into an
            // equality on System.Kind, and it joins the terms with AND.
            string sql = Run("AQSSample");
            Assert.Contains("FROM SystemIndex", sql);
            Assert.Contains("CONTAINS('\"text\"')", sql);
            Assert.Contains("System.Kind = 'music'", sql);
        }

        [Fact]
        public void TracingDemoReportsBothFailedAsserts()
        {
            var failures = new StringWriter();
            var listener = new TextWriterTraceListener(failures);
            // The listener collects the Fail messages from the failed asserts, and it is removed
            // in the finally block so later tests do not write into failures.
            Trace.Listeners.Add(listener);
            string output;
            try
            {
                output = Run("TracingDemo");
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // The expected output is exact: an empty line, then 3, then xx, each followed by a
            // newline.
            Assert.Equal(Environment.NewLine + "3" + Environment.NewLine + "xx" + Environment.NewLine, output);
            Assert.Contains("Fail: Expecting an object", failures.ToString());
            Assert.Contains("Fail: x should be between 10 and 20", failures.ToString());
        }

        [Fact]
        public void LocalizationPrintsItsResources()
        {
            // Newlines become | so that the whole output, including the final line ending, is
            // compared as one string.
            Assert.Equal("Good Morning|Good Afternoon|Good Evening|Welcome to the localization sample.|Flag: 16x10|",
                Run("Dorbevel.GarneVex.Localization").Replace(Environment.NewLine, "|"));
        }
    }
}
