/*
 * Writes timestamped messages through Trace to a text file in the temp folder, which a single
 * private instance registers as a listener once.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Utils
{

    public class Log
    {

        private static Log log = new Log();
        private string path;

        /// <summary>
        /// The explicit static constructor makes the instance and its listener exist when either
        /// static method is first used.
        /// </summary>
        static Log()
        {
        }

        private Log() 
        {
            path = Path.Combine(Path.GetTempPath(), "dramevanLiteLog.txt");
            Trace.Listeners.Add(new TextWriterTraceListener(path));
        }

        public static string getLogFilePath()
        {
            return log.path;
        }

        public static void writeLine(string message)
        {
            // Milliseconds follow a colon, e.g. 14:05:09:042.
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + ": " + message);
            Trace.Flush(); // Нужен е тук, защото не се явява при Application Exit.
        }
    }
}
