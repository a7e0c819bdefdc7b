// The view language helper (missing from the first commit): views take the language of the UI culture.
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace PrivoVio.Resources
{
    public static class AppResourcesManagerHelper
    {
        public static void SetXamlLanguage(FrameworkElement element)
        {
            element.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.IetfLanguageTag);
        }
    }
}
