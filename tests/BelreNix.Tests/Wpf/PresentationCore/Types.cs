// Test-only stand-ins (see PresentationCore.csproj): they hold nothing and draw nothing.
namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
    }
}

namespace System.Windows
{
    public enum SizeToContent
    {
        Manual,
        Width,
        Height,
        WidthAndHeight
    }
}
