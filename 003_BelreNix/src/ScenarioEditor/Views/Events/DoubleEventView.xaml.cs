/*
 * Close button of the double event view forwards to its DoubleEventViewModel's Close.
 */
using System.Windows.Controls;

namespace BelreNix.Views.Events
{
    public partial class DoubleEventView : UserControl
    {
        public DoubleEventView()
        {
            InitializeComponent();
        }

        private void Close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            (this.DataContext as ViewModels.Events.DoubleEventViewModel).Close();
        }
    }
}
