/*
 * A child-window dialog whose OK and Cancel buttons set DialogResult to true or false, which
 * closes the window and tells the caller which button was chosen.
 */
using System.Windows;
using System.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class ScoreCardItemDialogView : ChildWindow
    {
        public ScoreCardItemDialogView()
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
