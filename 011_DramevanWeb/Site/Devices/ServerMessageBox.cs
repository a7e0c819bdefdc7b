using CSharp.Library.Enums;
using CSharp.Library.Log;

namespace Dramevan.Web.Helpers.Discovery
{
    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }

    // The Bonjour discovery runs inside the server, where no one answers a dialog: its questions go to the log and
    // take the dialog's default button (OK)
    public static class MessageBox
    {
        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button)
        {
            Logger.Instance.LogTrace(LogFilter.Simulator, caption + ": " + text);
            return MessageBoxResult.OK;
        }
    }
}
