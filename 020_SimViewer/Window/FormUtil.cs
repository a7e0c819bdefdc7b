using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SimViewerBrowser
{
    static class FormUtil
    {
        private const string InternetSettings = "Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings";

        /// <summary>Puts the window at the saved place, or at the default place when that lies on no screen.</summary>
        public static void placeWindow(Form form, int left, int top, int width, int height)
        {
            var bounds = new Rectangle(left, top, width, height);
            if (Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = bounds;
            }
            else
            {
                form.StartPosition = FormStartPosition.WindowsDefaultBounds;
            }
        }

        /// <summary>True when Internet Explorer's proxy is switched on.</summary>
        public static bool proxyIsEnabled()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(InternetSettings))
            {
                return key != null && (int)key.GetValue("ProxyEnable", 0) != 0;
            }
        }

        /// <summary>True when the proxy is bypassed for local addresses.</summary>
        public static bool proxyBypassesLocalAddresses()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(InternetSettings))
            {
                return key != null && ((string)key.GetValue("ProxyOverride", "")).Contains("<local>");
            }
        }

        /// <summary>Brings the window back from the task bar.</summary>
        public static void Restore(this Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.Activate();
        }
    }
}
