/*
 * Keeps the maximized and minimized tiles of one tile view sized and aligned. The minimized column
 * width is set through StackedHelper when the tile view loads and again on every resize.
 * TilesStateChanged sets alignment by tile state. LayoutUpdated caps the view width with the
 * fullscreen flag recorded by OnFullScreenChanged, then runs CheckDiff. A per-instance lock
 * serializes the layout handlers, and Unloaded removes every subscription made in the constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using PrivoVio.Helpers;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace PrivoVio.Views
{
    public partial class ThreeStackOneTopTemplateView : UserControl
    {
        private readonly object _lockObject = new object();
        private bool _isFullscreen;

        public ThreeStackOneTopTemplateView()
        {
            InitializeComponent();
            Unloaded += ThreeStackOneTopTemplateView_Unloaded;
            tileView.SizeChanged += tileView_SizeChanged;
            tileView.Loaded += tileView_Loaded;
            tileView.TilesStateChanged += tileView_TilesStateChanged;
            tileView.OnFullScreenChanged += tileView_OnFullScreenChanged;
            tileView.LayoutUpdated += tileView_LayoutUpdated;
        }

        void ThreeStackOneTopTemplateView_Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= ThreeStackOneTopTemplateView_Unloaded;
            tileView.SizeChanged -= tileView_SizeChanged;
            tileView.Loaded -= tileView_Loaded;
            tileView.TilesStateChanged -= tileView_TilesStateChanged;
            tileView.OnFullScreenChanged -= tileView_OnFullScreenChanged;
            tileView.LayoutUpdated -= tileView_LayoutUpdated;
        }

        /// <summary>
        /// Sets the column width once on load, so it is correct before any resize occurs; this call
        /// is not taken under the lock.
        /// </summary>
        private void tileView_Loaded(object sender, RoutedEventArgs e)
        {
            StackedHelper.SetMinimizedColumnWidth(tileView);
        }

        private void tileView_OnFullScreenChanged(object sender, FullScreenArgs e)
        {
            _isFullscreen = e.IsFullscreen;
        }

        /// <summary>
        /// The maximized tile gets vertical stretch and stretched horizontal content; minimized
        /// tiles are stretched vertically and anchored left.
        /// </summary>
        private void tileView_TilesStateChanged(object sender, RadRoutedEventArgs e)
        {
            lock (_lockObject)
            {
                foreach (CustomTileViewItem item in tileView.Items)
                {
                    if (item.TileState == TileViewItemState.Maximized)
                    {
                        item.VerticalAlignment = VerticalAlignment.Stretch;
                        item.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                    }
                    else
                    {
                        item.VerticalAlignment = VerticalAlignment.Stretch;
                        item.HorizontalAlignment = HorizontalAlignment.Left;
                    }
                }
            }
        }

        private void tileView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            lock (_lockObject)
            {
                StackedHelper.SetMinimizedColumnWidth(tileView);
            }
        }

        /// <summary>
        /// Runs on every layout pass, so the fullscreen flag used here is the one from the latest
        /// fullscreen event.
        /// </summary>
        void tileView_LayoutUpdated(object sender, EventArgs e)
        {
            lock (_lockObject)
            {
                StackedHelper.SetMaxTileViewWidth(tileView, _isFullscreen);
                StackedHelper.CheckDiff(tileView);
            }
        }

        /// <summary>
        /// Walks the tiles reading their rendered widths and totals those of maximized tiles into
        /// sum.
        /// </summary>
        private void PrintDimensions()
        {
            var sum = 0.0;
            foreach (CustomTileViewItem item in tileView.Items)
            {
                var itemsWidth = item.RenderSize.Width;
                if (item.TileState == TileViewItemState.Maximized)
                {
                    sum += item.RenderSize.Width;
                }
                else
                {
                    var minimizedItemsWidth = item.RenderSize.Width;
                }
            }
        }
    }
}
