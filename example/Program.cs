/*
 * Writes two entries through the shared logger, the second with exception text, then closes its
 * file.
 */
using SchedulerUpdater;

namespace Example
{
    class Program
    {
        static void Main()
        {
            Logger.Instance.LogInformation("Update started");
            Logger.Instance.LogInformation("Update failed", "file not found");
            Logger.Instance.CloseLogFile();
        }
    }
}
