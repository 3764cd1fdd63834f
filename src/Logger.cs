/*
 * Writes plain-text log entries to a single file that is created lazily the first time Instance is
 * read. Callers log through Instance, and each entry is a separator line followed by the message
 * and, optionally, an exception text. CloseLogFile should be the last call, because it flushes and
 * closes the shared writer that all entries go through.
 */
using System;





using System.IO;

using System.Management;



namespace SchedulerUpdater

{
    public class Logger

    {

        private Logger()

        {

            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();

            string mainModule = currentProcess.MainModule.FileName;

            mainModule = System.IO.Path.GetDirectoryName(mainModule);

            // The file is named after the current tick count in the executable's folder, so ticks
            // 638000000000000000 give "638000000000000000.log".
            mainModule = System.IO.Path.Combine(mainModule,DateTime.Now.Ticks.ToString());

            mainModule = mainModule + ".log";

            sw = new StreamWriter(mainModule);

        }



        private static Logger instance;

        private static string logFile = string.Empty;
        private StreamWriter sw = null;

    

        public static Logger Instance

        {

            get

            {

                // Only the first read creates the writer and file; later reads reuse it.
                if (instance == null)

                {

                    instance = new Logger();

                }

                return instance;

            }

        }



       

        public void LogInformation(string message)

        {

            sw.WriteLine("=====================================");

            sw.WriteLine("Message: " + message);

        }



        public void LogInformation(string message, string exception)

        {

            sw.WriteLine("=====================================");

            sw.WriteLine("Message: " + message);

            sw.WriteLine("Exception: " + exception);

        }



        public void CloseLogFile()

        {

            if(sw != null)

            {

                // The writer is not auto-flushing, so buffered entries reach disk only here.
                sw.Flush();

                sw.Close();

            }

        }

    }

}
