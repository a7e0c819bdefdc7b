/*
 * Toolbar code-behind that saves the selected layout when the layouts list is clicked, and prints
 * the BLS result screen when that tab is selected. A PrintDocument adds a "Printing..." border to
 * the parent Grid at BeginPrint. For the page it supplies a 90-degree-rotated bitmap of the most
 * recently constructed BLSResultView, taken from PrintScheduler. At EndPrint it removes the
 * border. _parentGrid and _border carry state from BeginPrint to EndPrint.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PrivoVio.ViewModels;
using PrivoVio.Model;
using System.Collections.Generic;
using PrivoVio.Helpers;
using System.Windows.Printing;

namespace PrivoVio.Views
{
    public partial class DebriefToolbarView : UserControl
    {
        private Grid _parentGrid;
        private Border _border;

        //-----------------------------------------------------------------------------
        public DebriefToolbarView()
        {
            InitializeComponent();
        }

        //-----------------------------------------------------------------------------
        private void printBLSButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DebriefToolbarViewModel viewModel = (DebriefToolbarViewModel)DataContext;
            // A null view model or parent model does nothing, and printing runs only when the
            // selected heading compares equal to the BLS result tab title. SelectedTabHeading must
            // be non-null or CompareTo throws.
            if (viewModel != null && viewModel.ParentModel != null && viewModel.ParentModel.SelectedTabHeading.CompareTo(Dramevan.Shared.AppResources.LogViewBLSResultTabHeaderTitle) == 0)
            {
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new EventHandler<PrintPageEventArgs>(pd_PrintPage);
                pd.BeginPrint += new EventHandler<BeginPrintEventArgs>(pd_BeginPrint);
                pd.EndPrint += new EventHandler<EndPrintEventArgs>(pd_EndPrint);
                // Exceptions from Print are logged and not rethrown, so a failed print does not
                // escape the click handler.
                try
                {
                    pd.Print("Result Screen");
                }
                catch (Exception ex)
                {
                    LoggerManager.LogException(ex);
                }
            }
        }


        private void lstLayouts_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DebriefToolbarViewModel viewModel = (DebriefToolbarViewModel)DataContext;
            if (viewModel != null)
            {
                viewModel.SaveSelectedLayout();
            }
        }

        //-----------------------------------------------------------------------------
        void pd_BeginPrint(object sender, BeginPrintEventArgs e)
        {
            // If the toolbar is not hosted directly in a Grid, no notification is shown. EndPrint
            // then finds _border null and skips removal.
            if (!(this.Parent is Grid))
            {
                return;
            }

            // Find parent
            this._parentGrid = (Grid)this.Parent;

            // Add printing notification
            this._border = new Border()
            {
                BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black),
                BorderThickness = new Thickness(1),
                Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightGray),
                Child = new TextBlock()
                {
                    Text = "Printing...",
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center
                }
            };
            // Added as the last child, the border draws above the Grid's earlier children in the
            // same cell.
            _parentGrid.Children.Add(this._border);
        }

        //-----------------------------------------------------------------------------
        void pd_EndPrint(object sender, EndPrintEventArgs e)
        {
            this.RenderTransform = null;

            if (this._border != null)
            {
                // Removal is guarded by Contains, so a border already detached from the Grid is
                // not removed again.
                if (_parentGrid.Children.Contains(this._border))
                {
                    this._parentGrid.Children.Remove(this._border);
                }
                this._border = null;
            }
            // Both fields are reset so the next BeginPrint starts with no leftover references.
            this._parentGrid = null;
        }

        //-----------------------------------------------------------------------------
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // If rendering fails, GetViewImage returns null and the page gets an empty Image.
            // HasMorePages is left unset, so one page prints. Uniform stretch keeps the snapshot's
            // aspect ratio.
            e.PageVisual = new Image()
            {
                Stretch = Stretch.Uniform,
                Source = BLSResultView.PrintScheduler.GetViewImage()
            };
        }
    }
}
