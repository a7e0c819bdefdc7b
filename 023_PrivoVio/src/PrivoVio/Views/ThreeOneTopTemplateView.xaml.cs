/*
 * Code-behind for a tile view whose minimized tiles sit in a row. On layout changes it
 * right-aligns the leftmost minimized tile and left-aligns the rest. On tile state changes it
 * centers the maximized tile horizontally, and on tile-view resizing it sets the minimized row
 * height from the view's height. A static lock shared by all instances wraps the alignment work.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class ThreeOneTopTemplateView : UserControl
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// State seen at the last alignment pass; the NaN and null starting values force the first
        /// pass to run.
        /// </summary>
        private double _maximumTileWidth = Double.NaN;
        private double _actualTileWidth = Double.NaN;
        private object _maximizedItem;

        

        public ThreeOneTopTemplateView()
        {
            InitializeComponent();
            Unloaded += ThreeStackOneTopTemplateView_Unloaded;
            tileView.SizeChanged += tileView_SizeChanged;
            LayoutUpdated += ThreeOneTopTemplateView_LayoutUpdated;
            tileView.TilesStateChanged += tileView_TilesStateChanged;
        }

        void ThreeStackOneTopTemplateView_Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= ThreeStackOneTopTemplateView_Unloaded;
            tileView.SizeChanged -= tileView_SizeChanged;
            LayoutUpdated -= ThreeOneTopTemplateView_LayoutUpdated;
            tileView.TilesStateChanged -= tileView_TilesStateChanged;
        }

        private void SetMinimizedColumnWidth()
        {
           
        }

        void ThreeOneTopTemplateView_LayoutUpdated(object sender, EventArgs e)
        {
            // Returns early only when an item is maximized and it and both widths equal the cache,
            // so while nothing is maximized every layout pass re-aligns the tiles.
            if (_maximizedItem != null && tileView.MaximizedItem == _maximizedItem && !Double.IsNaN(_maximumTileWidth) && tileView.MaximumTileWidth == _maximumTileWidth && !Double.IsNaN(_actualTileWidth) && tileView.ActualWidth == _actualTileWidth)
                return;

            _maximizedItem = tileView.MaximizedItem;
            _maximumTileWidth = tileView.MaximumTileWidth;
            _actualTileWidth = tileView.ActualWidth;

            lock (_lock)
            {
                bool first = false;

                // Orders the minimized tiles by the X of TryGetUIPosition, and ToList fixes that
                // order before any alignment changes. For tiles at X 0, 300 and 600, the tile at 0
                // becomes Right-aligned and the others Left-aligned.
                foreach (CustomTileViewItem item in tileView.Items.Where(x => ((CustomTileViewItem)x).TileState == TileViewItemState.Minimized).OrderBy(x => ((CustomTileViewItem)x).TryGetUIPosition().X).ToList())
                {
                    if (!first)
                    {
                        item.HorizontalAlignment = HorizontalAlignment.Right;
                        first = true;
                    }
                    else
                        item.HorizontalAlignment = HorizontalAlignment.Left;
                }

                first = false;
            }
        }

        private void tileView_TilesStateChanged(object sender, RadRoutedEventArgs e)
        {
            lock (_lock)
            {
                // The maximized item is cast, so it must be a CustomTileViewItem.
                if (tileView.MaximizedItem != null)
                    ((CustomTileViewItem)tileView.MaximizedItem).HorizontalAlignment = HorizontalAlignment.Center;
            }
        }

        private void tileView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Reads this view's ActualHeight although it runs on the tile view's SizeChanged; a
            // height of 900 gives a 301.5-pixel row. This step is not taken under the lock.
            tileView.MinimizedRowHeight = new GridLength(ActualHeight * .335, GridUnitType.Pixel);
        }
    }
}
