using System;
using CSharp.Library.Enums;
using CSharp.Library.Log;
using Elmah;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Logs the server's exceptions: to the company log and, so that the admin pages show them, to the error log.
    /// </summary>
    public static class LoggerManager
    {
        public static void LogException(Exception exception)
        {
            Logger.Instance.LogException(exception, LogFilter.LOG_TYPE_MAIN.ToString());
            ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Error(exception));
        }
    }
}
