// The viewer's small helpers that the first commit lacks: MD5 of the session documents (dirty check), the date format
// of the save requests, message boxes, toasts and dialogs (Globals), the exception log, the JSON error.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using Caliburn.Micro;

namespace PrivoVio.Utilities
{
    /// <summary>MD5 of a text (UTF-8) as lower-case hex: the checksums of the session documents.</summary>
    public static class MD5Core
    {
        public static string GetHashString(string input)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? string.Empty));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }

    public static class DateHelper
    {
        /// <summary>Format of the dates passed to the server (changedate, newdate).</summary>
        public const string DramevanDateFormat = "yyyy-MM-ddTHH:mm:ss.fff";

        /// <summary>Two file dates are the same when they differ by less than a second (file systems keep different precision).</summary>
        public static bool AreTimesEqual(DateTime first, DateTime second)
        {
            return Math.Abs((first.ToUniversalTime() - second.ToUniversalTime()).TotalSeconds) < 1;
        }
    }

    public static class Globals
    {
        private static IWindowManager _windowManager;

        public static IWindowManager WindowManager
        {
            get { return _windowManager ?? (_windowManager = IoC.Get<IWindowManager>()); }
            set { _windowManager = value; }
        }

        public static void ShowMessage(string message)
        {
            System.Windows.MessageBox.Show(message);
        }

        public static MessageBoxResult MessageBox(string text, string caption, MessageBoxButton button)
        {
            return System.Windows.MessageBox.Show(text, caption, button);
        }

        /// <summary>Short-lived messages over the viewer.</summary>
        public static class ToastNotification
        {
            public static void ShowMessage(string message, ToastType type)
            {
                ShowMessage(message, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
            }

            public static void ShowMessage(string message, Telerik.Windows.Controls.NotificationDuration notificationDuration = Telerik.Windows.Controls.NotificationDuration.Normal, double timeoutSeconds = 5, double duration = 0)
            {
                var toast = new Window { Content = message, SizeToContent = SizeToContent.WidthAndHeight, WindowStyle = WindowStyle.ToolWindow, Topmost = true, ShowActivated = false };
                var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(duration > 0 ? duration : timeoutSeconds) };
                timer.Tick += (s, e) => { timer.Stop(); toast.Close(); };
                toast.Show();
                timer.Start();
            }
        }
    }

    public enum ToastType
    {
        Info,
        Warning,
        Error
    }

    public class InvalidJsonException : Exception
    {
        public InvalidJsonException(string message) : base(message)
        {
        }
    }
}

namespace PrivoVio.Helpers
{
    public static class LoggerManager
    {
        public static void LogException(Exception ex)
        {
            App.LogToServer(ex);
        }

        public static void Log(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }
    }
}
