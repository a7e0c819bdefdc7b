/*
 * Code-behind for a tile view whose minimized tiles sit in a column. On layout changes the topmost
 * minimized tile is bottom-aligned and the rest top-aligned. On tile state changes a maximized
 * tile is vertically centered, and resizing the view sets the minimized column to 0.335 of its
 * width. Handlers attached in the constructor are detached on unload.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using DrugLib;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class TripleTwoLeftTemplateView : UserControl
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Last-seen maximized item and widths; the NaN and null starting values make the first
        /// layout pass run the alignment.
        /// </summary>
        private double _maximumTileWidth = Double.NaN;
        private double _actualTileWidth = Double.NaN;
        private object _maximizedItem;

        

        public TripleTwoLeftTemplateView()
        {
            InitializeComponent();
            Unloaded += _Unloaded;
            SizeChanged += _SizeChanged;
            tileview.TilesStateChanged += tileView_TilesStateChanged;
            LayoutUpdated += TripleTwoRightTemplateView_LayoutUpdated;
        }

        private void _Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= _Unloaded;
            SizeChanged -= _SizeChanged;
            tileview.TilesStateChanged -= tileView_TilesStateChanged;
            LayoutUpdated -= TripleTwoRightTemplateView_LayoutUpdated;
        }

        void TripleTwoRightTemplateView_LayoutUpdated(object sender, EventArgs e)
        {
            // Skips the pass only if an item is maximized and it and both widths match the cache;
            // otherwise the cache is refreshed and the tiles are re-aligned.
            if (_maximizedItem != null && tileview.MaximizedItem == _maximizedItem && !Double.IsNaN(_maximumTileWidth) && tileview.MaximumTileWidth == _maximumTileWidth && !Double.IsNaN(_actualTileWidth) && tileview.ActualWidth == _actualTileWidth)
                return;

            _maximizedItem = tileview.MaximizedItem;
            _maximumTileWidth = tileview.MaximumTileWidth;
            _actualTileWidth = tileview.ActualWidth;

            lock (_lock)
            {
                bool first = false;

                // Orders the minimized tiles by the Y of TryGetUIPosition, snapshotting the order
                // with ToList; for tiles at Y 0, 200 and 400, the one at 0 gets Bottom and the
                // others Top.
                foreach (CustomTileViewItem item in tileview.Items.Where(x => ((CustomTileViewItem)x).TileState == TileViewItemState.Minimized).OrderBy(x => ((CustomTileViewItem)x).TryGetUIPosition().Y).ToList())
                {
                    if (!first)
                    {
                        item.VerticalAlignment = VerticalAlignment.Bottom;
                        first = true;
                    }
                    else
                        item.VerticalAlignment = VerticalAlignment.Top;
                }

                first = false;
            }
        }

        private void tileView_TilesStateChanged(object sender, RadRoutedEventArgs e)
        {
            lock (_lock)
            {
                // Casting requires the maximized item to be a CustomTileViewItem.
                if (tileview.MaximizedItem != null)
                    ((CustomTileViewItem)tileview.MaximizedItem).VerticalAlignment = VerticalAlignment.Center;
            }
        }

        private void _SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Runs outside the lock; an ActualWidth of 800 gives a 268-pixel column.
            tileview.MinimizedColumnWidth = new GridLength(ActualWidth * .335, GridUnitType.Pixel);
        }
    }
}
