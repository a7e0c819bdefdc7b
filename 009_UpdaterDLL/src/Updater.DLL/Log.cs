using System;
using System.Diagnostics;

namespace UpdaterHelper
{
  /// <summary>
  /// Diagnostics of the updater, written through System.Diagnostics.Trace
  /// </summary>
  static class Log
  {
    public static void Info(string message)
    {
      Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + ": Updater: " + message);
    }

    public static void Error(string message)
    {
      Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + ": Updater error: " + message);
    }

    public static void Error(Exception ex, string message)
    {
      Error(message + ": " + ex);
    }
  }
}
