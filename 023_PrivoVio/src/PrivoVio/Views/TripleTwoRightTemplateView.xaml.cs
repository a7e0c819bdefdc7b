/*
 * Code-behind that vertically aligns the tiles of a tile view with a minimized column. After a
 * layout change the highest minimized tile is bottom-aligned and every lower one top-aligned. A
 * state change centers the maximized tile vertically, and a resize sets the minimized column width
 * to 0.335 of the view. All handlers are removed on unload.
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
    public partial class TripleTwoRightTemplateView : UserControl
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Cache of the state at the last alignment; starting as NaN and null guarantees the first
        /// layout pass aligns the tiles.
        /// </summary>
        private double _maximumTileWidth = Double.NaN;
        private double _actualTileWidth = Double.NaN;
        private object _maximizedItem;

        

        public TripleTwoRightTemplateView()
        {
            InitializeComponent();
            Unloaded += _Unloaded;
            SizeChanged += _SizeChanged;
            tileView.TilesStateChanged += tileView_TilesStateChanged;
            LayoutUpdated += TripleTwoRightTemplateView_LayoutUpdated;
        }

        private void _Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= _Unloaded;
            SizeChanged -= _SizeChanged;
            tileView.TilesStateChanged -= tileView_TilesStateChanged;
            LayoutUpdated -= TripleTwoRightTemplateView_LayoutUpdated;
        }

        void TripleTwoRightTemplateView_LayoutUpdated(object sender, EventArgs e)
        {
            // Leaves early when a maximized item exists and it, MaximumTileWidth and ActualWidth
            // are unchanged; with no maximized item the alignment reruns on every pass.
            if (_maximizedItem != null && tileView.MaximizedItem == _maximizedItem && !Double.IsNaN(_maximumTileWidth) && tileView.MaximumTileWidth == _maximumTileWidth && !Double.IsNaN(_actualTileWidth) && tileView.ActualWidth == _actualTileWidth)
                return;

            _maximizedItem = tileView.MaximizedItem;
            _maximumTileWidth = tileView.MaximumTileWidth;
            _actualTileWidth = tileView.ActualWidth;

            lock (_lock)
            {
                bool first = false;

                // Minimized tiles are sorted by the Y of TryGetUIPosition; with tiles at Y 50, 250
                // and 450, the tile at 50 is set to Bottom and the other two to Top.
                foreach (CustomTileViewItem item in tileView.Items.Where(x => ((CustomTileViewItem)x).TileState == TileViewItemState.Minimized).OrderBy(x => ((CustomTileViewItem)x).TryGetUIPosition().Y).ToList())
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
                // The maximized item must be a CustomTileViewItem for this cast to succeed.
                if (tileView.MaximizedItem != null)
                    ((CustomTileViewItem)tileView.MaximizedItem).VerticalAlignment = VerticalAlignment.Center;
            }
        }

        private void _SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Not taken under the lock; for example, a width of 1200 gives a 402-pixel minimized
            // column.
            tileView.MinimizedColumnWidth = new GridLength(ActualWidth * .335, GridUnitType.Pixel);
        }
    }
}
