/*
 * Code-behind for a drug event editor that closes through its view model and, once the routes
 * combo box loads, preselects its administration route.
 */
using BelreNix.ViewModels.Events;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;

namespace BelreNix.Views.Events
{
    public partial class DrugEventView
    {
        public DrugEventView()
        {
            InitializeComponent();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DrugEventViewModel).Close();
        }

        private void RadComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            // The first entry in the source event's administration collection whose RouteEnumId
            // equals the log item's becomes the selection, and none is selected when nothing
            // matches.
            var model = this.DataContext as DrugEventViewModel;

            //selects initialized via a totally ignorant filter jsut on enum id
            routesComboBox.SelectedItem = model.SourceEvent.DrugEvent.DrugAdminCol
                .Where(x => x.RouteEnumId == model.LogItem.DrugEvent.RouteEnumId)
                .FirstOrDefault();
        }
    }
}
