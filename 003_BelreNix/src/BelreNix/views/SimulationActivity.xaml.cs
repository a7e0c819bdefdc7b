/*
 * Scrolls the ScrollViewer directly from mouse-wheel input.
 */
using BelreNix.Controls;
using System.Windows.Controls;
using System.Windows.Input;

namespace BelreNix.Views
{
    public partial class SimulationActivity : UserControl
    {
        public SimulationActivity()
        {
            InitializeComponent();
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scrollViewer = (ScrollViewer)sender;
            // A notch reporting Delta 120 moves the offset up by 120; marking the event handled
            // stops nested controls from scrolling too.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }
    }
}
