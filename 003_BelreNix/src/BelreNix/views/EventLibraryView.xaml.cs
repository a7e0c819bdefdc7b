/*
 * Library window that closes itself when its EventLibraryViewModel invokes CloseAction.
 */
using BelreNix.ViewModels;
using System.Windows;

namespace BelreNix.Views
{
    public partial class EventLibraryView : Window
    {
        public EventLibraryView()
        {
            InitializeComponent();
        }

        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var viewModel = e.NewValue as EventLibraryViewModel;
            // Subscribed on each DataContext change, so the new value must be an
            // EventLibraryViewModel.
            viewModel.CloseAction += (() => this.Close());
        }
    }
}
