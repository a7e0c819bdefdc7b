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
