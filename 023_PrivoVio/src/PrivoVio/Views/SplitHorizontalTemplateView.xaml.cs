/*
 * Code-behind that only loads the XAML-defined split layout and adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace PrivoVio.Views
{
    public partial class SplitHorizontalTemplateView : UserControl
    {
        public SplitHorizontalTemplateView()
        {
            InitializeComponent();
        }
    }
}
