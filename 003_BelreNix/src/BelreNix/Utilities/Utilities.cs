using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Input;
using ICSharpCode.SharpZipLib.Zip;

namespace BelreNix.Utilities
{
    /// <summary>
    /// MD5 of a text (UTF-8), as lower-case hex: the checksums of the session documents.
    /// </summary>
    public static class MD5Core
    {
        public static string GetHashString(string input)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? string.Empty));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }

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
        public static void ShowMessage(string message)
        {
            System.Windows.MessageBox.Show(message);
        }

        public static MessageBoxResult MessageBox(string text, string caption, MessageBoxButton button)
        {
            return System.Windows.MessageBox.Show(text, caption, button);
        }

        /// <summary>
        /// Short-lived messages, shown as a notification window.
        /// </summary>
        public static class ToastNotification
        {
            public static void ShowMessage(string message, int notificationDuration, double timeoutSeconds)
            {
                WPFNotification.Services.NotificationDialogService.Lifetime = TimeSpan.FromSeconds(timeoutSeconds);
                new WPFNotification.Services.NotificationDialogService().ShowNotificationWindow(new WPFNotification.Model.Notification { Title = "BelreNix", Message = message });
            }
        }
    }

    public static class LoggerManager
    {
        public static void LogException(Exception ex)
        {
            App.LogToServer(ex);
        }
    }

    public class InvalidJsonException : Exception
    {
        public InvalidJsonException(string message) : base(message)
        {
        }
    }

}

namespace BelreNix
{
    /// <summary>
    /// The growable in-memory stream the decryption writes to.
    /// </summary>
    public class MemoryTributary : MemoryStream
    {
    }
}

namespace BelreNix.Helpers
{
    public static class ZipHelper
    {
        /// <summary>
        /// Unpacks the zip (an .ssx, .scx or .thx file) into the folder.
        /// </summary>
        public static void ExtractZipFile(string zipFile, string outFolder)
        {
            new FastZip().ExtractZip(zipFile, outFolder, null);
        }
    }
}
