using System.Windows;
using System.Windows.Controls;
using PrivoVio.ViewModels;

namespace PrivoVio.Views
{
    /// <summary>
    /// Represents PrivoVio SelectedUsersDialog user control.
    /// </summary>
    public partial class EcoHubSelectedUsersDialogView : ChildWindow
    {
        /// <summary>
        /// Initializes a new instance of the SelectedUsersDialog class with default arguments.
        /// </summary>
        public EcoHubSelectedUsersDialogView()
        {
            InitializeComponent();
        }

        // Executes when the user clicks OK.
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Course users are updated only on OK. DataContext must be an
            // EcoHubSelectedUsersDialogViewModel, or the call below throws.
            DialogResult = true;

            (this.DataContext as EcoHubSelectedUsersDialogViewModel).UpdateCourseUsers();
        }

        // Executes when the user clicks Cancel.
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel closes without touching the course users.
            DialogResult = false;
        }

        /// <summary>
        /// Runs on every toggle; an indeterminate check state counts as unchecked.
        /// </summary>
        private void AddInstitutionUsers_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as EcoHubSelectedUsersDialogViewModel).GetAvailableUsers(AddInstitutionUsers.IsChecked == true);
        }
    }
}
