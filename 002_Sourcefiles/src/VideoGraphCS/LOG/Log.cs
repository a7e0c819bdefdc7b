/*
 * Stamps each message with the local time and raises OnLogMessageReceived with a null sender; with
 * no handler attached the message is dropped.
 */
using System;
using System.Collections.Concurrent;

namespace VideoGraphCS.LOG
{
    internal class Log
    {
        static string _log;
        public static event EventHandler<LogEventArgs> OnLogMessageReceived;

        public static void Write(string logMessage)
        {
            _log = System.DateTime.Now + " | " + logMessage;
            LogMessageReceived(_log);
        }

        private static void LogMessageReceived(string msg)
        {
            // The local copy keeps the null check and the call on the same delegate.
            EventHandler<LogEventArgs> handler = OnLogMessageReceived;
            if (handler != null) handler(null, new LogEventArgs(msg));
        }

    }

    class LogEventArgs : EventArgs
    {
        public string LogMessage;

        public LogEventArgs(string log)
        {
            LogMessage = log;
        }
    }
}
