/*
 * Code-behind for a yes/no dialog in which OK sets the dialog result to true and Cancel sets it to
 * false, each then closing the window.
 */
using System.Windows;
using BelreNix.Helpers;
using Telerik.Windows.Controls;

namespace BelreNix.Views
{
    public partial class UnsavedChangesDialogView
    {
        public UnsavedChangesDialogView()
        {
            InitializeComponent();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
