/*
 * Code-behind that keeps a tile view's minimized column at 0.335 of the view's width and aligns
 * tiles vertically by state, centering minimized tiles and top-aligning all others. The handlers
 * are attached in the constructor and detached on unload.
 */
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class FourThreeRightTemplateView : UserControl
    {
        private static readonly object _lock = new object();
       
        
        public FourThreeRightTemplateView()
        {
            InitializeComponent();
            Unloaded += _Unloaded;
            SizeChanged += _SizeChanged;
            tileView.TilesStateChanged += tileView_TilesStateChanged;
        }

        private void _Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= _Unloaded;
            SizeChanged -= _SizeChanged;
            tileView.TilesStateChanged -= tileView_TilesStateChanged;
        }

        private void tileView_TilesStateChanged(object sender, RadRoutedEventArgs e)
        {
            lock (_lock)
            {
                // Each item is cast to CustomTileViewItem, so any other item type makes the loop
                // throw.
                foreach (CustomTileViewItem item in tileView.Items)
                {
                    if (item.TileState == TileViewItemState.Minimized)
                        item.VerticalAlignment = VerticalAlignment.Center;
                    else
                        item.VerticalAlignment = VerticalAlignment.Top;
                }
            }
        }

        private void _SizeChanged(object sender, SizeChangedEventArgs e)
        {
            lock (_lock)
            {
                // For example, an ActualWidth of 1000 gives a 335-pixel minimized column.
                tileView.MinimizedColumnWidth = new GridLength(ActualWidth * .335, GridUnitType.Pixel);
            }
        }
    }
}
