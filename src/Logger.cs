using System;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace ACCESS_TEST
{
    /// <summary>
    /// Process-wide singleton that appends lines to one file per day under the Logs folder beside
    /// the executable.
    /// </summary>
    public class Logger
    {
        // Path to log directory.
        private static String path =
            AppDomain.CurrentDomain.BaseDirectory + @"\Logs";

        // Lock object.
        private static readonly Object syncObject = new Object();

        // Single instance of logger.
        private static Logger Instance;

        /// <summary>               
        /// Deny external instantiaton.               
        /// </summary>               
        private Logger()
        { }

        /// <summary>               
        /// Return the single instance of a class.            
        /// </summary>               
        public static Logger GetInstance()
        {
            //////////////////LOGGER INSTANCE//////////////////
            lock (syncObject)
            {
                // Create log only once.
                if (Instance == null)
                {
                    // The directory is created only on the first GetInstance call. WriteLog does
                    // not recreate it if it is removed later.
                    Instance = new Logger();

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }

            return Instance;
        }

        /// <summary>               
        /// Creates a log entry with automatically generated file name and path placement.               
        /// </summary>               
        /// <param name="str">String that will be written to log.</param>            
        public void WriteLog(String str)
        {
            //////////////////LOG FILE//////////////////
            // Process unique ID     
            string proc_uid = Process.GetCurrentProcess().Id.ToString("D5");

            // Thread unique ID     
            string thr_uid = Thread.CurrentThread.ManagedThreadId.ToString("D5");

            // Filename includes of current date to be able to categorize between                
            // different dates.            
            String filepath = path + "\\Log_" +
                DateTime.Now.Date.ToShortDateString().Replace('/', '_') + ".txt";
            // Line format is "(process id/thread id)" then local time, with ids padded to five
            // digits, e.g. process 812 prints as 00812.
            String logstr = "(" + proc_uid + "/" + thr_uid + ") " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff") + " " + str;

            // Allow only one thread to write to the log files at a time.
            lock (syncObject)
            {
                // The timestamp is taken before the lock, so under contention lines can land
                // slightly out of time order. The lock covers this process only.
                using (StreamWriter sw = File.AppendText(filepath))
                {
                    // Write log entry.                        
                    sw.WriteLine(logstr);
                }
            }
        }
    }
}
