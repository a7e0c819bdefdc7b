/*
 * Code-behind that, whenever the view is resized, divides the application width evenly among all
 * tile-view items but one to size the minimized column; its handlers are detached on unload.
 */
using Telerik.Windows.Controls.TileView;
using System.Windows;
using PrivoVio.Controls;

namespace PrivoVio.Views
{
    public partial class SingleStackedTemplateView
    {
        public SingleStackedTemplateView()
        {
            InitializeComponent();
            Unloaded += SingleStackedTemplateView_Unloaded;
            SizeChanged += SingleStackedTemplateView_SizeChanged;
        }

        void SingleStackedTemplateView_Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= SingleStackedTemplateView_Unloaded;
            SizeChanged -= SingleStackedTemplateView_SizeChanged;
        }

       

      
        private void SingleStackedTemplateView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetMinimizedColumnWidth();
        }

        private void SetMinimizedColumnWidth()
        {
            // Uses App.Size.Width, not this view's width; for example, a width of 1200 with 4
            // items gives 400 pixels per column. With one item the divisor is zero.
            tileView.MinimizedColumnWidth = new System.Windows.GridLength(App.Size.Width / (tileView.Items.Count - 1), GridUnitType.Pixel);
        }
    }
}
