using System.Windows;
using System.Windows.Controls;

namespace PrivoVio.Views
{
    /// <summary>
    /// Represents PrivoVio EventLibraryView user control.
    /// </summary>
    public partial class EventLibraryView
    {
        /// <summary>
        /// Initializes a new instance of the EventLibraryView class with default arguments.
        /// </summary>
        public EventLibraryView()
        {
            // Only loads the XAML content; this view has no code-behind handlers.
            InitializeComponent();
        }
    }    
}
