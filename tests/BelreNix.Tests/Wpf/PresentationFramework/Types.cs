// Test-only stand-ins (see PresentationFramework.csproj): the save dialog is never shown in the tests, and a window
// only records that it was shown.
namespace Microsoft.Win32
{
    public abstract class CommonDialog
    {
        public bool? ShowDialog()
        {
            return false;
        }
    }

    public abstract class FileDialog : CommonDialog
    {
        public string FileName { get; set; }
        public string Filter { get; set; }
    }

    public class SaveFileDialog : FileDialog
    {
    }
}

namespace System.Windows
{
    public enum WindowStartupLocation
    {
        Manual,
        CenterScreen,
        CenterOwner
    }

    public class Application
    {
    }

    public class FrameworkElement
    {
        public double Width { get; set; }
    }

    public class Window : System.Windows.Controls.ContentControl
    {
        public static int Shown;

        public string Title { get; set; }
        public SizeToContent SizeToContent { get; set; }
        public WindowStartupLocation WindowStartupLocation { get; set; }
        public bool ShowInTaskbar { get; set; }
        public bool Topmost { get; set; }

        public void Show()
        {
            Shown++;
        }

        public void Close()
        {
        }
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }
}
