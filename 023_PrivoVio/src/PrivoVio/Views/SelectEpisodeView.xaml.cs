/*
 * A child window for choosing an episode, where OK sets DialogResult to true and Cancel sets it to
 * false; setting DialogResult on a ChildWindow closes it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace PrivoVio.Views
{
    public partial class SelectEpisodeView : ChildWindow
    {
        public SelectEpisodeView()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
