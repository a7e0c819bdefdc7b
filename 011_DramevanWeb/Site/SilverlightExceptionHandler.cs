using System;
using System.Diagnostics;
using System.IO;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// SimViewer mode: the session file the window opens also goes to the desktop session viewer that needs no Silverlight
    /// (BelreNix.exe, installed beside SimViewer.exe, whose www folder is this site), when it is there.
    /// </summary>
    public static class SilverlightExceptionHandler
    {
        public static void LaunchSilverlightFreeSessionViewer(string file, bool isSession)
        {
            try
            {
                var installation = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
                var viewer = Path.Combine(installation, "BelreNix.exe");
                if (File.Exists(viewer))
                    Process.Start(viewer, "\"" + file + "\"");
            }
            catch (Exception e)
            {
                LoggerManager.LogException(e);
            }
        }
    }
}
