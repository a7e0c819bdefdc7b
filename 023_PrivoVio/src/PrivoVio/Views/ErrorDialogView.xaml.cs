using System.Windows;
using System.Windows.Controls;

namespace PrivoVio.Views
{
    /// <summary>
    /// Represents PrivoVio ErrorDialogView user control.
    /// </summary>
    public partial class ErrorDialogView
    {
        /// <summary>
        /// Initializes a new instance of the ErrorDialogView class with default arguments.
        /// </summary>
        public ErrorDialogView()
        {
            InitializeComponent();
        }

        // Executes when the user clicks OK.
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // The only button reports false, so this view never gives callers a true result.
            this.DialogResult = false;
        }
    }
}
