/*
 * Modal dialog whose OK button makes ShowDialog return true and Cancel false; setting DialogResult
 * also closes the window.
 */
using System.Windows;

namespace BelreNix.Views
{
    public partial class DialogView : Window
    {
        public DialogView()
        {
            this.InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
