using System.Windows.Forms;

namespace SimViewerBrowser
{
    /// <summary>The bar above the browser (its row is 0 pixels high).</summary>
    public class BrowserBar : UserControl
    {
    }
}
