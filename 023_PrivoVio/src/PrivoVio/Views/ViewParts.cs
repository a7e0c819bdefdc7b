// Named resources of the views that Silverlight's XAML compiler turned into fields and WPF's does not: the same names,
// read from the view's resources.
using System.Windows.Media.Animation;

namespace PrivoVio.Views
{
    public partial class InfoView
    {
        private Storyboard ShowMessageAnimation
        {
            get { return (Storyboard)Resources["ShowMessageAnimation"]; }
        }
    }
}

namespace PrivoVio.Views
{
    public partial class LogView
    {
        private PrivoVio.Converters.LogItemTextParserConverter logItemTextParserConverter
        {
            get { return (PrivoVio.Converters.LogItemTextParserConverter)Resources["logItemTextParserConverter"]; }
        }
    }

    public partial class CPRCardView
    {
        /// <summary>Shows the gauges' needles once the view is loaded (redraws them at their values).</summary>
        private void ShowGaugeNeedles()
        {
            InvalidateVisual();
        }
    }
}
