namespace BelreNix.Views.Events
{
    using BelreNix.ViewModels.Events;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// View of legacy event.
    /// </summary>
    public partial class LegacyEventView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LegacyEventView"/> class.
        /// </summary>
        public LegacyEventView()
        {
            // Loads the markup and wires its handlers, including Close_Click. That handler needs
            // the DataContext to be a LegacyEventViewModel by the time the button is clicked.
            InitializeComponent();
        }

        /// <summary>
        /// Triggers on Close button clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as LegacyEventViewModel).Close();
        }
    }
}
