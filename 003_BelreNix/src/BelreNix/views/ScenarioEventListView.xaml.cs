/*
 * Code-behind for the scenario event list, which opens the drug and standard event libraries as
 * modal windows and switches the hosting dialog to a comment editor. The list view model supplies
 * each library's view model, while the comment path goes through LogItemDialogView.ShowComment.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;

namespace BelreNix.Views
{
    public partial class ScenarioEventListView : UserControl
    {
        public ScenarioEventListView()
        {
            this.InitializeComponent();
            this.scenarioEventsTreeViewItem.IsExpanded = true;
        }

        /// <summary>
        /// Owning the library window by the containing window keeps it above that window;
        /// ShowDialog blocks until it closes.
        /// </summary>
        private void DrugList_Click(object sender, RadRoutedEventArgs e)
        {
            var list = this.DataContext as ViewModels.ScenarioEventListViewModel;
            var eventLibraryViewModel = list.ShowDrugsLibrary();
            EventLibraryView drugLibraryView = new EventLibraryView();
            var window = Window.GetWindow(this);
            drugLibraryView.Owner = window;
            drugLibraryView.DataContext = eventLibraryViewModel;

            drugLibraryView.ShowDialog();
        }

        private void StandardEvents_Click(object sender, RadRoutedEventArgs e)
        {
            var list = this.DataContext as ViewModels.ScenarioEventListViewModel;
            var eventLibraryViewModel = list.ShowEventsLibrary();
            EventLibraryView drugLibraryView = new EventLibraryView();
            var window = Window.GetWindow(this);
            drugLibraryView.Owner = window;
            drugLibraryView.DataContext = eventLibraryViewModel;

            drugLibraryView.ShowDialog();
        }

        /// <summary>
        /// Works only when this control is hosted inside a LogItemDialogView; it puts the comment
        /// editor straight into that window's eventsGrid, replacing the event list itself.
        /// </summary>
        private void Comment_Click(object sender, RadRoutedEventArgs e)
        {
            var logItemDialogView = Window.GetWindow(this) as LogItemDialogView;

            var commentViewModel = logItemDialogView.ShowComment();

            var commentView = new CommentView();
            commentView.DataContext = commentViewModel;

            logItemDialogView.eventsGrid.Children.Clear();
            logItemDialogView.eventsGrid.Children.Add(commentView);
        }
    }
}
