/*
 * Code-behind that only loads the XAML-defined layout and adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class FourStackedTemplateView : UserControl
    {
        public FourStackedTemplateView()
        {
            InitializeComponent();
        }
    }
}
