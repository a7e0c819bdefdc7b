using System.Windows;
using System.Windows.Controls;

namespace PrivoVio.Views
{
    /// <summary>
    /// Represents PrivoVio DialogView user control.
    /// </summary>
    public partial class DialogView
    {
        /// <summary>
        /// Initializes a new instance of the DialogView class with default arguments.
        /// </summary>
        public DialogView()
        {
            InitializeComponent();
        }      

        // Executes when the user clicks OK.
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // True means OK and false means Cancel; callers read DialogResult to tell which button
            // closed the dialog.
            this.DialogResult = true;
        }

        // Executes when the user clicks Cancel.
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
