using System.Windows;
using System.Windows.Controls;
using PrivoVio.ViewModels;

namespace PrivoVio.Views
{
    /// <summary>
    /// Represents PrivoVio EcoHubOverwriteCatalogDialogView user control.
    /// </summary>
    public partial class EcoHubOverwriteCatalogDialogView : ChildWindow
    {
        /// <summary>
        /// Initializes a new instance of the EcoHubOverwriteCatalogDialogView class with default arguments.
        /// </summary>
        public EcoHubOverwriteCatalogDialogView()
        {
            InitializeComponent();
        }

        // Executes when the user clicks OK.
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the ChildWindow. DataContext must be an
            // EcoHubOverwriteCatalogDialogViewModel, or the notify call below throws.
            DialogResult = true;

            (this.DataContext as EcoHubOverwriteCatalogDialogViewModel).NotifyUserSelection(true);
        }

        // Executes when the user clicks Cancel.
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;

            (this.DataContext as EcoHubOverwriteCatalogDialogViewModel).NotifyUserSelection(false);
        }
    }
}
