/*
 * Hosts two picture-in-picture tile views, tileViewTop and tileViewBottom, in two rows of
 * LayoutRoot, and keeps their tiles placed as layout, size and fullscreen state change. Dragging
 * one tile view onto the other swaps their Grid rows. During the drag a bitmap snapshot serves as
 * the drag visual while the real control is hidden. A fullscreen change restyles the visible tiles
 * of the sender and collapses the rows so that only fullscreen views get space. LayoutUpdated and
 * SizeChanged reposition tiles through PipHelper with a 0.28 ratio, and maximized tiles are
 * shifted left by a render transform. Handlers wired in the constructor are all removed again on
 * Unloaded.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrivoVio.Controls;
using PrivoVio.Helpers;
using PrivoVio.ViewModels;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;

namespace PrivoVio.Views
{
    public partial class FourPipTemplateView : UserControl
    {
        #region Static

        /// <summary>
        /// Static, so one lock is shared by every instance of this view; it serializes the
        /// fullscreen, layout and size handlers.
        /// </summary>
        private static object _lock = new object();

        #endregion //Static

        #region Members

        private FourPipTemplateViewModel _model;
        /// <summary>
        /// These three cache the top view's maximized item, maximum tile width and actual width as
        /// seen on the last full pass of the LayoutUpdated handler; NaN and null mean nothing is
        /// cached yet, which forces a full pass.
        /// </summary>
        private double _maximumTileWidth = double.NaN;
        private double _actualWidth = double.NaN;
        private object _maximizedItem;
        /// <summary>
        /// Holds the state reported by the most recent fullscreen event from either tile view.
        /// </summary>
        private bool _isFullscreen = false;

        #endregion //Members

        #region Constructor

        public FourPipTemplateView()
        {
            InitializeComponent();
            // Every subscription made here has a matching removal in the Unloaded handler, so
            // anything added here needs a removal there too.
            Unloaded += FourPipTemplateView_Unloaded;
            LayoutUpdated += FourPipTemplateView_LayoutUpdated;
            SizeChanged += FourPipTemplateView_SizeChanged;
            tileViewTop.OnFullScreenChanged += _OnFullScreenChanged;
            tileViewBottom.OnFullScreenChanged += _OnFullScreenChanged;
            AddDragBehavior();
        }

        void FourPipTemplateView_Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= FourPipTemplateView_Unloaded;
            LayoutUpdated -= FourPipTemplateView_LayoutUpdated;
            SizeChanged -= FourPipTemplateView_SizeChanged;
            tileViewTop.OnFullScreenChanged -= _OnFullScreenChanged;
            tileViewBottom.OnFullScreenChanged -= _OnFullScreenChanged;
            RemoveDragBehavior();
        }

        /// <summary>
        /// Both tile views act as drag source and drop target: drag initialize supplies the
        /// payload, drop swaps rows, and completion restores visibility.
        /// </summary>
        private void AddDragBehavior()
        {
            DragDropManager.AddDropHandler(tileViewTop, OnDrop);
            DragDropManager.AddDropHandler(tileViewBottom, OnDrop);

            DragDropManager.AddDragInitializeHandler(tileViewTop, OnDragInitializedRadTileView);
            DragDropManager.AddDragInitializeHandler(tileViewBottom, OnDragInitializedRadTileView);

            DragDropManager.AddDragDropCompletedHandler(tileViewTop, OnDragFromListCompleted);
            DragDropManager.AddDragDropCompletedHandler(tileViewBottom, OnDragFromListCompleted);
        }


        private void RemoveDragBehavior()
        {
            DragDropManager.RemoveDropHandler(tileViewTop, OnDrop);
            DragDropManager.RemoveDropHandler(tileViewBottom, OnDrop);

            DragDropManager.RemoveDragInitializeHandler(tileViewTop, OnDragInitializedRadTileView);
            DragDropManager.RemoveDragInitializeHandler(tileViewBottom, OnDragInitializedRadTileView);

            DragDropManager.RemoveDragDropCompletedHandler(tileViewTop, OnDragFromListCompleted);
            DragDropManager.RemoveDragDropCompletedHandler(tileViewBottom, OnDragFromListCompleted);
        }

        private void OnDrop(object sender, Telerik.Windows.DragDrop.DragEventArgs args)
        {
            // args.Data is the tile view stored by OnDragInitializedRadTileView. If it is dropped
            // on itself, both variables are the same control: starting in row 0 it is set to 1 and
            // then back to 0, so nothing moves.
            var initialTileView = args.Data as CustomTileView;
            var destinationTileView = sender as CustomTileView;
            var row = (int) initialTileView.GetValue(Grid.RowProperty);
            // Only rows 0 and 1 are swapped between source and target; a source in any other row
            // leaves the rows unchanged.
            if (row == 0)
            {
                initialTileView.SetValue(Grid.RowProperty, 1);
                destinationTileView.SetValue(Grid.RowProperty, 0);
            }
            else if (row == 1)
            {
                initialTileView.SetValue(Grid.RowProperty, 0);
                destinationTileView.SetValue(Grid.RowProperty, 1);
            }
            // Undoes the opacity of 0 that was set when the drag began.
            initialTileView.Opacity = 1;
        }

        private void OnDragInitializedRadTileView(object sender, DragInitializeEventArgs args)
        {
            var tileView = sender as CustomTileView;
            // The snapshot follows the pointer while the real control is made invisible below, so
            // the view appears to be moved rather than copied.
            var wb = WriteableBitmapRender.Create(tileView, null);
            var image = new Image
                            {
                Source = wb,
                Opacity = 1,
            };
            args.DragVisual = image;
            args.Data = tileView;
            args.AllowedEffects = DragDropEffects.Move;
            args.Handled = true;
            tileView.Opacity = 0;
        }

        /// <summary>
        /// Runs when a drag from either view ends, so the source's opacity is set back to 1 from
        /// here as well as by OnDrop.
        /// </summary>
        private void OnDragFromListCompleted(object sender, DragDropCompletedEventArgs args)
        {
            ((CustomTileView)args.Data).Opacity = 1;
        }

        void _OnFullScreenChanged(object sender, FullScreenArgs e)
        {
            lock (_lock)
            {
                var tileView = (CustomTileView)sender;
                _isFullscreen = e.IsFullscreen;
                if (e.IsFullscreen)
                {
                    // Only visible items are changed, and ToList fixes that set before the loop.
                    // In fullscreen they stretch to fill, Width NaN lets them size automatically,
                    // and margins are cleared.
                    foreach (var obj in tileView.Items.Where(x => ((CustomTileViewItem)x).Visibility == Visibility.Visible).ToList())
                    {
                        var item = (CustomTileViewItem)obj;
                        item.HorizontalAlignment = HorizontalAlignment.Stretch;
                        item.VerticalAlignment = VerticalAlignment.Stretch;
                        item.Width = double.NaN;
                        item.Margin = new Thickness(0, 0, 0, 0);
                    }
                }
                else
                {
                    // Leaving fullscreen anchors the same items at top-left instead of stretching
                    // them.
                    foreach (var obj in tileView.Items.Where(x => ((CustomTileViewItem)x).Visibility == Visibility.Visible).ToList())
                    {
                        var item = (CustomTileViewItem)obj;
                        item.HorizontalAlignment = HorizontalAlignment.Left;
                        item.VerticalAlignment = VerticalAlignment.Top;
                        item.Width = double.NaN;
                        item.Margin = new Thickness(0, 0, 0, 0);
                    }

                }

                // Both views are checked, not just the sender, so the row heights reflect the
                // combined fullscreen state.
                if(!tileViewTop.IsFullScreenMode && !tileViewBottom.IsFullScreenMode)
                {
                    tileViewTopRow.Height = new GridLength(1, GridUnitType.Star);
                    tileViewBottomRow.Height = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    // Both rows first drop to zero pixels; SetRowFullscreen then gives star height
                    // back to whichever row each fullscreen view occupies.
                    tileViewBottomRow.Height = new GridLength(0, GridUnitType.Pixel);
                    tileViewTopRow.Height = new GridLength(0, GridUnitType.Pixel);
                    if(tileViewTop.IsFullScreenMode)
                        SetRowFullscreen(tileViewTop);
                    if(tileViewBottom.IsFullScreenMode)
                        SetRowFullscreen(tileViewBottom);
                }
            }
        }

        void FourPipTemplateView_LayoutUpdated(object sender, System.EventArgs e)
        {
            // LayoutUpdated fires often, so a cheap path runs while the top view's maximized item,
            // maximum tile width and actual width match the cache, and only the bottom view is
            // repositioned. A null maximized item or a NaN width never matches, so those cases
            // always take the full pass.
            if (_maximizedItem != null && tileViewTop.MaximizedItem == _maximizedItem &&
                !double.IsNaN(_maximumTileWidth) && tileViewTop.MaximumTileWidth == _maximumTileWidth &&
                !double.IsNaN(_actualWidth) && tileViewTop.ActualWidth == _actualWidth)
            {
                AdjustPipPlacement(tileViewBottom);
                PipHelper.AdjustTileSizesAndPosition(tileViewBottom, true, 0.28);
            }
            else
            {
              // Something in the top view changed, so the cache is refreshed and both views are
              // adjusted under the lock.
              _maximizedItem = tileViewTop.MaximizedItem;
              _maximumTileWidth = tileViewTop.MaximumTileWidth;
              _actualWidth = tileViewTop.ActualWidth;

              lock (_lock)
              {
                  AdjustPipPlacement(tileViewTop);
                  AdjustPipPlacement(tileViewBottom);
                  AdjustTilePositions();
              }
            }
        }

        private void FourPipTemplateView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
           lock (_lock)
           {
               // Takes the same lock as the fullscreen and layout handlers, so a resize cannot
               // interleave with them.
               AdjustTilePositions();
           }           
        }

        private void AdjustPipPlacement(CustomTileView tileView)
        {
            // The view model is read from DataContext once and kept, so a later DataContext change
            // is not picked up; a DataContext of another type makes this cast throw.
            if (_model == null)
            {
                _model = (FourPipTemplateViewModel) DataContext;
            }

            var renderTransformOffset = 0.0;

            // Offset in pixels: 150 with the timeline expanded and 70 otherwise, multiplied by 1.5
            // when the app is fullscreen, giving 225 or 105.
            if (_model.TimelineIsExpanded)
            {
                renderTransformOffset = 150;
            }
            else
            {
                renderTransformOffset = 70;
            }

            if (App.IsInFullscreenMode)
            {
                renderTransformOffset = renderTransformOffset*1.5;
            }

            // Maximized tiles are shifted left by the offset; every other tile has its transform
            // cleared, so a tile leaving the maximized state returns to its place.
            foreach (CustomTileViewItem item in tileView.Items)
            {
                if (item.TileState == TileViewItemState.Maximized)
                {
                    TranslateTransform transform = new TranslateTransform();
                    transform.X = renderTransformOffset*-1;
                    item.RenderTransform = transform;
                }
                else
                {
                    item.RenderTransform = null;
                }
            }
        }

        private void AdjustTilePositions()
        {
            PipHelper.AdjustTileSizesAndPosition(tileViewTop, true, 0.28);
            PipHelper.AdjustTileSizesAndPosition(tileViewBottom, true, 0.28);
        }
        private void SetRowFullscreen(CustomTileView tileView)
        {
            // Reads the row from the control rather than assuming top is row 0, because a drop may
            // have swapped the rows.
            int currentRow = Grid.GetRow(tileView);
            LayoutRoot.RowDefinitions[currentRow].Height = new GridLength(1, GridUnitType.Star);
        }

        #endregion //Constructor
    }
}
