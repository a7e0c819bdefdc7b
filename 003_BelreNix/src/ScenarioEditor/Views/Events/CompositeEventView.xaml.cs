/*
 * Close button of the composite event view forwards to its CompositeEventViewModel's Close.
 */
using System.Windows.Controls;

namespace BelreNix.Views.Events
{
    public partial class CompositeEventView : UserControl
    {
        public CompositeEventView()
        {
            InitializeComponent();
        }

        private void Close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            (this.DataContext as ViewModels.Events.CompositeEventViewModel).Close();
        }
    }
}
