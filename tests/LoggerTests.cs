/*
 * Checks that the shared logger writes its entries into one new .log file beside the running
 * executable, named by ticks no earlier than the test start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace SchedulerUpdater.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LogsEntriesToNewTickNamedFileBesideExecutable()
        {
            long before = DateTime.Now.Ticks;
            string folder = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            string[] existing = Directory.GetFiles(folder, "*.log");

            Logger.Instance.LogInformation("first");
            Logger.Instance.LogInformation("second", "boom");
            Logger.Instance.CloseLogFile();

            // Single fails if this run added no log file or more than one.
            string log = Directory.GetFiles(folder, "*.log").Except(existing).Single();
            try
            {
                Assert.True(long.Parse(Path.GetFileNameWithoutExtension(log)) >= before);
                // Each entry is a 37-character rule line, then the message, then an Exception line
                // only when one is given.
                string separator = new string('=', 37);
                string expected = string.Join(Environment.NewLine, separator, "Message: first",
                    separator, "Message: second", "Exception: boom", "");
                Assert.Equal(expected, File.ReadAllText(log));
            }
            finally
            {
                File.Delete(log);
            }
        }
    }
}
