/*
 * Close button of the bool event view forwards to its BoolEventViewModel's Close.
 */
using System.Windows.Controls;

namespace BelreNix.Views.Events
{
    public partial class BoolEventView : UserControl
    {
        public BoolEventView()
        {
            InitializeComponent();
        }

        private void Close_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            (this.DataContext as ViewModels.Events.BoolEventViewModel).Close();
        }
    }
}
