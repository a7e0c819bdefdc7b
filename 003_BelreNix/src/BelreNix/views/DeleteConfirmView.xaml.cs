namespace BelreNix.Views
{
    using System.Windows;

    /// <summary>
    /// Dialog asking for confirmation before deleting something (usually a session).
    /// </summary>
    public partial class DeleteConfirmView : Window
    {
        /// <summary>
        /// Initializes a new instance of the DeleteConfirmView class.
        /// </summary>
        public DeleteConfirmView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// User said "no" to the delete operation. Abort.
        /// </summary>
        /// <param name="sender">The control that initiated the event.</param>
        /// <param name="e">The details of the Click event.</param>
        private void No_Click(object sender, RoutedEventArgs e)
        {
            // For a window opened with ShowDialog, this value becomes the ShowDialog result. The
            // caller deletes only on true.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// User said "yes" to the delete operation. Proceed.
        /// </summary>
        /// <param name="sender">The control that initiated the event.</param>
        /// <param name="e">The details of the Click event.</param>
        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
