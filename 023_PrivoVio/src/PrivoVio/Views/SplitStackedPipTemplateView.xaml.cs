/*
 * Code-behind that lets PipHelper size and place the tiles of a tile view. Layout passes call
 * AdjustTileSizesAndPosition only when the maximized item, MaximumTileWidth or ActualWidth differs
 * from the cached values. Tile state changes call AdjustFullscreenItemStretch, and unloading
 * detaches all of the handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using PrivoVio.Helpers;
using Telerik.Windows;

namespace PrivoVio.Views
{
    public partial class SplitStackedPipTemplateView : UserControl
    {
        /// <summary>
        /// Shared by all instances of this class, so helper calls from several views of this type
        /// never overlap.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// Cache of the last-seen tile-view state; NaN and null guarantee that the first layout
        /// pass is not skipped.
        /// </summary>
        private double _maximumTileWidth = Double.NaN;
        private double _actualTileWidth = Double.NaN;
        private object _maximizedItem;
       

        public SplitStackedPipTemplateView()
        {
            // Required to initialize variables
            InitializeComponent();

            Unloaded += FourPipTemplateView_Unloaded;
            LayoutUpdated += FourPipTemplateView_LayoutUpdated;
            tileView.TileStateChanged += _TileStateChanged;
        }

        private void FourPipTemplateView_Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= FourPipTemplateView_Unloaded;
            LayoutUpdated -= FourPipTemplateView_LayoutUpdated;
            tileView.TileStateChanged -= _TileStateChanged;
        }

        void FourPipTemplateView_LayoutUpdated(object sender, EventArgs e)
        {
            // Returns only when an item is maximized and it and both widths match the cache;
            // otherwise the cache is refreshed before the helper is called.
            if (_maximizedItem != null && tileView.MaximizedItem == _maximizedItem && !Double.IsNaN(_maximumTileWidth) && tileView.MaximumTileWidth == _maximumTileWidth && !Double.IsNaN(_actualTileWidth) && tileView.ActualWidth == _actualTileWidth)
                return;

            _maximizedItem = tileView.MaximizedItem;
            _maximumTileWidth = tileView.MaximumTileWidth;
            _actualTileWidth = tileView.ActualWidth;

            lock (_lock)
            {
                PipHelper.AdjustTileSizesAndPosition(tileView, false, .28);
            }
        }

        private void _TileStateChanged(object sender, RadRoutedEventArgs e)
        {
            lock (_lock)
            {
                PipHelper.AdjustFullscreenItemStretch(tileView);
            }
        }
    }
}
