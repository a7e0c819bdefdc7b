/*
 * Builds the viewer from its XAML markup, then passes itself to
 * AppResourcesManagerHelper.SetXamlLanguage.
 */
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Resources;

namespace PrivoVio.Views
{
    public partial class ViewerView : UserControl
    {
        public ViewerView()
        {
            InitializeComponent();
            AppResourcesManagerHelper.SetXamlLanguage(this);
        }
    }
}
