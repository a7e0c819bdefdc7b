// Stand-in for the company logger CSharp.Library.Log.Logger (not served): writes each entry through
// System.Diagnostics.Trace, so that the host's trace listeners (a log file, the console) receive it.
using System;
using System.Diagnostics;

namespace CSharp.Library.Log
{
    public class Logger
    {
        private static readonly Logger instance = new Logger();

        public static Logger Instance
        {
            get { return instance; }
        }

        public void LogTrace(object filter, string message, params object[] args)
        {
            var text = args != null && args.Length > 0 ? string.Format(message, args) : message;
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, filter, text));
        }

        public void LogException(Exception exception, string message)
        {
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [Exception] {1}: {2}", DateTime.Now, message, exception));
        }
    }
}
