using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarreZo.Readers.Tests
{
    /// <summary>
    /// The stand-in card's board file and output, shared by all tests.
    /// </summary>
    static class Board
    {
        static readonly string path = Path.Combine(Path.GetTempPath(), "GarreZo.Readers.Tests.board.txt");

        /// <summary>
        /// Replaces the board file in one step, so a reader never sees it half written.
        /// </summary>
        public static void Write(string text)
        {
            File.WriteAllText(path + ".new", text);
            if (File.Exists(path))
            {
                File.Replace(path + ".new", path, null);
            }
            else
            {
                File.Move(path + ".new", path);
            }
            Environment.SetEnvironmentVariable("MCCDAQ_BOARD", path);
        }

        public static PciDas08 Card(string text)
        {
            Write(text);
            return (PciDas08)IAdcCardFactory.Initialize("PciDas08");
        }

        public static StringWriter CaptureOutput()
        {
            var output = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(output));
            return output;
        }

        /// <summary>
        /// Pumps the form messages until the condition holds, for ten seconds at most.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }
    }
}
