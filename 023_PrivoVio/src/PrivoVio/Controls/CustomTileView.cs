/*
 * Extends a Telerik tile view so that one item can fill the whole view. An item flips its own
 * fullscreen flag, either when the routed ToggleTileFullscreenState command reaches it or when it
 * is called directly. It then asks its parent CustomTileView to collapse every other item and
 * every other CustomTileView under the nearest UserControl ancestor, and publishes a
 * maximized-status message through the Caliburn.Micro event aggregator. The tile view saves its
 * MaximizeMode on entering fullscreen and restores it on reset, so SetAsFullScreen must come
 * before ResetFromFullScreen. After each layout pass it also records the largest item sizes as
 * bindable dependency properties.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TileView;
using System.Windows.Input;

namespace PrivoVio.Controls
{
    #region Args
    /// <summary>
    /// Fullscreen event arguments
    /// </summary>
    public class FullScreenArgs : EventArgs
    {
        /// <summary>
        /// True when raised by SetAsFullScreen and false when raised by ResetFromFullScreen.
        /// </summary>
        public bool IsFullscreen { get; set; }
    }

    #endregion

    #region Controls

    /// <summary>
    /// Extends RadTileView to give it new features and capabilities
    /// </summary>
    public class CustomTileView : RadTileView, INotifyPropertyChanged
    {

        /// <summary>
        /// Raised as the last step of SetAsFullScreen and ResetFromFullScreen, so handlers see the
        /// visibility and MaximizeMode changes already applied.
        /// </summary>
        public event EventHandler<FullScreenArgs> OnFullScreenChanged;

        /// <summary>
        /// Set only by SetAsFullScreen (true) and ResetFromFullScreen (false). Assigning it
        /// directly hides or shows no items.
        /// </summary>
        public static readonly DependencyProperty IsFullScreenModeProperty =
            DependencyProperty.Register(
                "IsFullScreenMode",
                typeof(bool),
                typeof(CustomTileView),
                new PropertyMetadata(false));

        /// <summary>
        /// Registered without metadata, so it reads 0.0 until the first LayoutUpdated pass writes
        /// the tallest container height.
        /// </summary>
        public static readonly DependencyProperty MaximumTileHeightProperty =
            DependencyProperty.Register(
                "MaximumTileHeight",
                typeof(double),
                typeof(CustomTileView),
                null);

        /// <summary>
        /// Written after each layout pass with the ActualWidth of the widest container, whatever
        /// its tile state.
        /// </summary>
        public static readonly DependencyProperty MaximumTileWidthProperty =
            DependencyProperty.Register(
                "MaximumTileWidth",
                typeof(double),
                typeof(CustomTileView),
                null);

        /// <summary>
        /// Written after each layout pass with the ActualWidth of the widest container whose
        /// TileState is Minimized, or 0 when none is minimized.
        /// </summary>
        public static readonly DependencyProperty MinimizedActualColumnWidthProperty =
            DependencyProperty.Register(
                "MinimizedActualColumnWidth",
                typeof(double),
                typeof(CustomTileView),
                null);

        /// <summary>
        /// Holds the MaximizeMode that was active before fullscreen. Until SetAsFullScreen first
        /// runs it holds the enum's default value, which ResetFromFullScreen would then assign.
        /// </summary>
        private TileViewMaximizeMode _originalMaximizedMode;

        public CustomTileView() {
            DefaultStyleKey = typeof(CustomTileView);
            DragMode = TileViewDragMode.Slide;

            // These subscriptions are made here and again in the Loaded handler, which removes
            // each one before adding it, so there is only ever one of each.
            this.LayoutUpdated += new EventHandler(CustomTileView_LayoutUpdated);
            this.Unloaded += new RoutedEventHandler(CustomTileView_Unloaded);
            this.Loaded += new RoutedEventHandler(CustomTileView_Loaded);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [TileState is Fullscreen].
        /// </summary>
        /// <value><c>true</c> if [TileState is Fullscreen]; otherwise, <c>false</c>.</value>
        public bool IsFullScreenMode
        {
            get { return (bool)GetValue(IsFullScreenModeProperty); }
            set { SetValue(IsFullScreenModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the height of the maximum tile.
        /// </summary>
        /// <value>The height of the maximum tile.</value>
        public double MaximumTileHeight {
            get { return (double)GetValue(MaximumTileHeightProperty); }
            set { SetValue(MaximumTileHeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets the width of the maximum tile.
        /// </summary>
        /// <value>The width of the maximum tile.</value>
        public double MaximumTileWidth
        {
            get { return (double)GetValue(MaximumTileWidthProperty); }
            set { SetValue(MaximumTileWidthProperty, value); }
        }


        public double MinimizedActualColumnWidth
        {
            get { return (double)GetValue(MinimizedActualColumnWidthProperty); }
            set { SetValue(MinimizedActualColumnWidthProperty, value); }
        }

      
        /// <summary>
        /// Raised only through RaisePropertyChanged. None of the setters shown here call it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reinitializes the TileView to former state.
        /// </summary>
        public void ResetFromFullScreen()
        {
            //Put all tileview items visible again.
            foreach (var item in this.Items)
            {
                ((CustomTileViewItem)item).Visibility = Visibility.Visible;
            }

            // Every other CustomTileView under the same UserControl becomes visible, including any
            // that were collapsed for reasons other than fullscreen.
            ChangeExternalTileViewsVisibility(Visibility.Visible);

            // The items must hold CustomTileViewItem instances directly, because the loop above
            // casts each one and any other item type throws InvalidCastException.
            IsFullScreenMode = false;

            //Maximize mode back to original mode.
            this.MaximizeMode = _originalMaximizedMode;

            // The event is raised only after items, sibling views and MaximizeMode have all been
            // restored.
            if(OnFullScreenChanged !=null)
                OnFullScreenChanged(this, new FullScreenArgs { IsFullscreen = false });
        }

        /// <summary>
        /// Sets the given item as fullscreen.
        /// </summary>
        /// <param name="fullscreenitem">The fullscreenitem.</param>
        public void SetAsFullScreen(CustomTileViewItem fullscreenitem) {
            //Hide all tileview items but the fullscreen.
            foreach (var item in this.Items.Cast<object>().Where(item => item != fullscreenitem))
            {
                ((CustomTileViewItem)item).Visibility = Visibility.Collapsed;
            }

            // Only the view that owns the fullscreen item stays visible among the CustomTileViews
            // under the nearest UserControl.
            ChangeExternalTileViewsVisibility(Visibility.Collapsed);

            // Calling this twice without a reset in between would save Zero as the original mode,
            // and the later reset would then restore Zero.
            IsFullScreenMode = true;

            //Store original mode and set the mode to Zero. Indicator icons are irrelevant in fullscreen mode.
            _originalMaximizedMode = this.MaximizeMode;
            // Zero is assigned only after the current mode has been saved in
            // _originalMaximizedMode.
            this.MaximizeMode = TileViewMaximizeMode.Zero;
            // Forces a synchronous measure and arrange pass, so the lone visible item is already
            // sized when OnFullScreenChanged handlers run.
            this.UpdateLayout();

            if (OnFullScreenChanged != null)
                OnFullScreenChanged(this, new FullScreenArgs { IsFullscreen = true });
        }

        /// <summary>
        /// Sets the horizontal alignment of all items in the tileview.
        /// </summary>
        /// <param name="horizontalAlignment">The new horizontal alignment.</param>
        public void SetTileViewItemHorizontalAlignment(HorizontalAlignment horizontalAlignment)
        {
            // Casts each item, so every entry in Items must be a CustomTileViewItem.
            foreach (var item in this.Items)
            {
                ((CustomTileViewItem) item).HorizontalAlignment = horizontalAlignment;
            }
        }

        /// <summary>
        /// Override and return custom item for RadTileView
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Any item that is not already a RadTileViewItem is wrapped in a plain
            // RadTileViewItem, not a CustomTileViewItem, so it gets none of the fullscreen
            // behaviour.
            return new RadTileViewItem();
        }

        /// <summary>
        /// Returns a value indicating whether the specified object is (or is eligible to be) its own item container.
        /// </summary>
        /// <param name="item">The item.</param>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // Any RadTileViewItem, including a CustomTileViewItem, serves as its own container, so
            // no wrapper is created for it.
            return (item is RadTileViewItem);
        }

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local keeps the null check and the call working on the
            // same handler list, even if the last subscriber detaches in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ChangeExternalTileViewsVisibility(Visibility visibility)
        {
            // The search is scoped to the nearest UserControl ancestor, so tile views inside other
            // user controls are left untouched.
            var parentUserControl = this.ParentOfType<UserControl>();
            var externalTileViews = parentUserControl.ChildrenOfType<CustomTileView>();

            foreach (var tileView in externalTileViews)
            {
                // The calling view is skipped so that it stays visible to show the fullscreen
                // item.
                if (tileView != this)
                {
                    tileView.Visibility = visibility;
                }
            }
        }

        void CustomTileView_LayoutUpdated(object sender, EventArgs e)
        {
            // Only containers of type CustomTileViewItem are measured here.
            var containers = this.GetContainers<CustomTileViewItem>();

            if (containers != null)
            {
                // All three start at zero, so an empty container list writes zero to every
                // property.
                double width = 0, height = 0, minimizedActualColumnWidth = 0;
                foreach (var customTileViewItem in containers)
                {
                    if (customTileViewItem.ActualWidth > width)
                        width = customTileViewItem.ActualWidth;
                    if (customTileViewItem.ActualHeight > height)
                        height = customTileViewItem.ActualHeight;
                    // For example, containers 300 wide (maximized), 120 wide (minimized) and 140
                    // wide (minimized) give MaximumTileWidth 300 and MinimizedActualColumnWidth
                    // 140.
                    if (customTileViewItem.TileState == TileViewItemState.Minimized)
                        if (customTileViewItem.ActualWidth > minimizedActualColumnWidth)
                            minimizedActualColumnWidth = customTileViewItem.ActualWidth;
                }

                MaximumTileWidth = width;
                MaximumTileHeight = height;
                MinimizedActualColumnWidth = minimizedActualColumnWidth;
            }
        }

        private void CustomTileView_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding keeps a single LayoutUpdated subscription, and also restores
            // it after the Unloaded handler has removed it.
            this.LayoutUpdated -= new EventHandler(CustomTileView_LayoutUpdated);
            this.LayoutUpdated += new EventHandler(CustomTileView_LayoutUpdated);
            this.Unloaded -= new RoutedEventHandler(CustomTileView_Unloaded);
            this.Unloaded += new RoutedEventHandler(CustomTileView_Unloaded);
        }

        void CustomTileView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Both handlers are detached here, and the Loaded handler attaches them again if the
            // control returns to the tree.
            this.LayoutUpdated -= new EventHandler(CustomTileView_LayoutUpdated);
            this.Unloaded -= new RoutedEventHandler(CustomTileView_Unloaded);
        }
    }

    /// <summary>
    /// Extends RadTileViewItem to give it new features and capabilities
    /// </summary>
    public class CustomTileViewItem : RadTileViewItem
    {
        /// <summary>
        /// Defaults to Visible. Nothing in this class changes it.
        /// </summary>
        public static readonly DependencyProperty FullScreenButtonVisibilityProperty =
            DependencyProperty.Register(
                "FullScreenButtonVisibility",
                typeof(System.Windows.Visibility),
                typeof(CustomTileViewItem),
                new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Holds a Visibility value despite its name. It is collapsed while the item is fullscreen
        /// and restored to its first captured value afterwards.
        /// </summary>
        public static readonly DependencyProperty MaximizeButtonProperty =
            DependencyProperty.Register(
                "MaximizeButton",
                typeof(System.Windows.Visibility),
                typeof(CustomTileViewItem),
                new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Changed only by ToggleTileFullscreenState. Calling the tile view's SetAsFullScreen or
        /// ResetFromFullScreen directly leaves this flag unchanged.
        /// </summary>
        private bool _isFullScreen;

        /// <summary>
        /// Null until the first toggle, which captures the current MaximizeButton value once. Every
        /// later exit from fullscreen restores that first value, overriding any change made in
        /// between.
        /// </summary>
        private Nullable<Visibility> _originalMaximizeButtonVisibilityValue;


        public CustomTileViewItem() {
            DefaultStyleKey = typeof (CustomTileViewItem);

            SizeChanged += CustomTileViewItem_SizeChanged;
            Unloaded += CustomTileViewItem_Unloaded;

            // Registers a class-wide binding, so whenever the ToggleTileFullscreenState command's
            // route reaches a CustomTileViewItem, OnToggleFullscreenStateChanged runs with that
            // item as sender.
            CommandManager.RegisterClassCommandBinding(typeof(CustomTileViewItem), new CommandBinding(CustomTileViewCommands.ToggleTileFullscreenState, OnToggleFullscreenStateChanged));

            _isFullScreen = false;
        }


        public Visibility FullScreenButtonVisibility
        {
            get { return (Visibility)GetValue(FullScreenButtonVisibilityProperty); }
            set { SetValue(FullScreenButtonVisibilityProperty, value); }
        }

        public Visibility MaximizeButton
        {
            get { return (Visibility)GetValue(MaximizeButtonProperty); }
            set { SetValue(MaximizeButtonProperty, value); }
        }

        /// <summary>
        /// Toggles the tile fullscreen state.
        /// </summary>
        public void ToggleTileFullscreenState()
        {
            // This is a direct cast, so a parent of any other RadTileView type throws
            // InvalidCastException. When the parent is null, only the flag flips.
            var tileView = (CustomTileView)this.ParentTileView;

            if (_isFullScreen)
            {
                if (tileView != null)
                    tileView.ResetFromFullScreen();

                _isFullScreen = false;
            }
            else
            {
                if (tileView != null)
                    tileView.SetAsFullScreen(this);

                _isFullScreen = true;
            }


            // Published after the flag has flipped, so the message carries the new state.
            SendVideoMaximizedStatus();

            // Runs last because it reads the updated _isFullScreen value.
            HandleMaximixeButtonOnFullScreen();
        }

        public Point TryGetUIPosition()
        {
            try
            {
                // Returns the item's top-left corner in its logical Parent's coordinates.
                return this.TransformToVisual((UIElement)this.Parent).Transform(new Point(0, 0));
            }
            catch (Exception)
            {               
                // Any failure, such as a Parent that is not a UIElement, returns the origin, which
                // callers cannot tell apart from a real position of (0,0).
                return new Point(0,0);
            }
        }

        /// <summary>
        /// Override for OnMouseEnter handling.
        /// </summary>
        /// <param name="e">Mouse event parameters.</param>
        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            // Changes state without transitions. If the template defines no state with this name,
            // GoToState returns false and the visuals stay as they are.
            VisualStateManager.GoToState(this, "MouseOver", false);
        }

        protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            VisualStateManager.GoToState(this, "MouseNotOver", false);
        }
        
        /// <summary>
        /// Handles the ToggleFullscreenStateChanged of the CustomTileViewItem control. Is attached with CommandBinding in the CustomTileViewItem constructor.
        /// </summary>
        private static void OnToggleFullscreenStateChanged(object sender, ExecutedRoutedEventArgs e)
        {
            // The sender is the item whose class binding handled the command.
            var tileViewItem = sender as CustomTileViewItem;
            if (tileViewItem == null)
                return;

                tileViewItem.ToggleTileFullscreenState();
         
        }

        private void CustomTileViewItem_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        void CustomTileViewItem_Unloaded(object sender, RoutedEventArgs e)
        {
            // Both subscriptions are removed on the first Unloaded. Only the constructor adds
            // them, so a reloaded item no longer receives these events.
            SizeChanged -= CustomTileViewItem_SizeChanged;
            Unloaded -= CustomTileViewItem_Unloaded;
        }

        private void HandleMaximixeButtonOnFullScreen()
        {
            // The capture happens on the first toggle, before MaximizeButton is ever collapsed.
            if (_originalMaximizeButtonVisibilityValue == null)
            {
                _originalMaximizeButtonVisibilityValue = this.MaximizeButton;               
            }

            if (_isFullScreen)
            {
                MaximizeButton = Visibility.Collapsed;               
            }
            else
            {
                // This cast cannot meet null, because the value was captured above on the first
                // call.
                MaximizeButton = (System.Windows.Visibility)_originalMaximizeButtonVisibilityValue;                
            }
                       
        }

        private void SendVideoMaximizedStatus()
        {
            // The aggregator is looked up through Caliburn.Micro's service locator on every
            // toggle. Publishing is skipped when the lookup returns null.
            var eventAggregator = Caliburn.Micro.IoC.Get<Caliburn.Micro.IEventAggregator>();

            if (eventAggregator != null)
            {
                eventAggregator.Publish(new Messages.VideoMaximizedStatusMessage {IsMaximized = _isFullScreen});
            }
        }
    }

    #endregion

    #region Commands

    /// <summary>
    /// CustomTileView custom commands.
    /// </summary>
    public static class CustomTileViewCommands
    {
        /// <summary>
        /// Created on first access and then reused, so every binding and every invoker share the
        /// same command instance, which routed-command matching relies on.
        /// </summary>
        private static RoutedUICommand toggleTileFullscreenState;

        /// <summary>
        /// Gets the ToggleTileFullscreenState command.
        /// </summary>
        public static RoutedUICommand ToggleTileFullscreenState
        {
            get
            {
                if (toggleTileFullscreenState == null) {
                    toggleTileFullscreenState = new RoutedUICommand("Toggle TileFullscreenState", "ToggleTileFullscreenState", typeof(CustomTileViewCommands));
                }
                return toggleTileFullscreenState;
            }
        }
    }
    #endregion
}
