namespace BelreNix.Views.Events
{
    using BelreNix.ViewModels.Events;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// View of string event.
    /// </summary>
    public partial class StringEventView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringEventView"/> class.
        /// </summary>
        public StringEventView()
        {
            // Loads the markup and wires its handlers, including Close_Click. That handler needs
            // the DataContext to be a StringEventViewModel by the time the button is clicked.
            InitializeComponent();
        }

        /// <summary>
        /// Triggers on Close button clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as StringEventViewModel).Close();
        }
    }
}
