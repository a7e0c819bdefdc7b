/*
 * Splits the debrief screen's width between the log pane (logView) and the active video item
 * (ActiveItem), and recomputes the split when size, layout or full-screen state changes. The
 * constructor subscribes four handlers and the Unloaded handler removes them again. A size change
 * first applies fixed percentage widths and forces a layout pass. Layout and full-screen changes
 * then queue ReArrangeLayout on the dispatcher, which gives the log whatever width the video's
 * widest tile leaves over. That tile width is read from the CustomTileView found inside
 * ActiveItem's content.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using PrivoVio.Helpers;

namespace PrivoVio.Views
{
    /// <summary>
    /// Represents PrivoVio DebriefView user control.
    /// </summary>
    public partial class DebriefView
    {
        /// <summary>
        /// Static, so it is shared by every DebriefView instance and serialises their
        /// ReArrangeLayout calls.
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// Initializes a new instance of the DebriefView class with default arguments.
        /// </summary>
        public DebriefView()
        {
            InitializeComponent();
            PrivoVio.Resources.AppResourcesManagerHelper.SetXamlLanguage(this);
            this.Unloaded += DebriefView_Unloaded;
            this.SizeChanged += DebriefView_SizeChanged;
            this.LayoutUpdated += LayoutRoot_LayoutUpdated;
            // This event belongs to the application host, which outlives the view, so the handler
            // is removed again in DebriefView_Unloaded.
            Application.Current.Host.Content.FullScreenChanged += Content_FullScreenChanged;           
        }

        private void DebriefView_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Unloaded -= DebriefView_Unloaded;
            this.SizeChanged -= DebriefView_SizeChanged;
            this.LayoutUpdated -= LayoutRoot_LayoutUpdated;
            Application.Current.Host.Content.FullScreenChanged -= Content_FullScreenChanged;            
        }

        /// <summary>
        /// Called on full sreen call to arrange layout values
        /// </summary>
        private void Content_FullScreenChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the recalculation to run after this event handler returns, rather
            // than running it inside the event.
            Deployment.Current.Dispatcher.BeginInvoke(() => ReArrangeLayout());
        }

        /// <summary>
        /// Called on layout changed to rearrange layout values
        /// </summary>
        private void LayoutRoot_LayoutUpdated(object sender, EventArgs e)
        {
            // Setting widths in ReArrangeLayout can raise LayoutUpdated again, which queues
            // another call to ReArrangeLayout.
            Deployment.Current.Dispatcher.BeginInvoke(() => ReArrangeLayout());
        }

        /// <summary>
        /// Modify video item size according to log size.
        /// </summary>
        private void ReArrangeLayout()
        {
            lock (_locker)
            {
                try
                {
                    // With the log hidden, the video takes the full width, drops its minimum width
                    // and is centred.
                    if (logView.Visibility == Visibility.Collapsed)
                    {
                        ActiveItem.Width = App.Size.Width;
                        ActiveItem.MinWidth = 0;
                        this.SetVideoHorizontalAlignment(System.Windows.HorizontalAlignment.Center);
                    }
                    else
                    {
                        // When no video is shown, the log gets the full width and ActiveItem is
                        // left as it is.
                        if (ActiveItem.Content == null || ActiveItem.Visibility == Visibility.Collapsed)
                        {
                            //None of the video item controls are selected!
                            // Set the log view in debrief to full size and exit
                            logView.Width = App.Size.Width;

                            return;
                        }

                        else if ( VideoWidth > 100)
                        {//Video has width greater than 100.
                            // When VideoWidth is 100 or less, nothing here changes, so the
                            // percentage widths from SetupViewerInitialMeasures stay in place.
                            if (App.Size.Width > 0)
                            {
                                
                                logView.Width = Math.Round((App.Size.Width - VideoWidth),0);
                                logView.MinWidth = Math.Round(App.Size.Width * App.LogWidthViewPercentage,0);
                                ActiveItem.MinWidth = Math.Round(App.Size.Width * App.VideoViewPercentage,0);
                                // If the video is as wide as the screen, the log width is 0, so
                                // the video gets the screen width less the log's minimum share.
                                if (logView.Width > 0)
                                {
                                    ActiveItem.Width = App.Size.Width - logView.Width;
                                }
                                else
                                {
                                    ActiveItem.Width = App.Size.Width - logView.MinWidth;
                                }

                                // Left alignment keeps the video against the edge shared with the
                                // log.
                                this.SetVideoHorizontalAlignment(System.Windows.HorizontalAlignment.Left);
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown, so a failed resize does not escape
                    // the dispatcher callback.
                    LoggerManager.LogException(ex);
                }
            }
        }

        private void DebriefView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Example: screen 1000 and log percentage 0.3 give a log width of 300 and a video
            // width of 700. UpdateLayout then forces a layout pass, which raises LayoutUpdated.
            SetupViewerInitialMeasures();
            this.UpdateLayout();
        }
        private void SetupViewerInitialMeasures()
        {
            viewerInnerContainer.MaxWidth = App.Size.Width;
            logView.Width = App.Size.Width * App.LogWidthViewPercentage;
            ActiveItem.Width = App.Size.Width * (1 - App.LogWidthViewPercentage);
        }
        /// <summary>
        /// Returns the maximum video width of the selected simulation item.
        /// </summary>
        private double VideoWidth
        {
            get
            {
                // Returning 0 when there is no video keeps ReArrangeLayout below its 100
                // threshold, so it does not resize by video width.
                if (ActiveItem != null && ActiveItem.Content != null)
                {
                    CustomTileView itemcontainer = TryGettingActiveItemTileView();
                    if (itemcontainer != null)
                    {
                        return itemcontainer.MaximumTileWidth;
                    }
                    return 0;
                }
                return 0;             
            }
        }
        /// <summary>
        /// Method to change the video alignment.
        /// </summary>
        /// <param name="horizontalAlignment"></param>
        private void SetVideoHorizontalAlignment(HorizontalAlignment horizontalAlignment)
        {
            CustomTileView itemcontainer = TryGettingActiveItemTileView();
            if (itemcontainer != null)
            {
                itemcontainer.SetTileViewItemHorizontalAlignment(horizontalAlignment);
            }
        }

        /// <summary>
        /// Method to return CustomTileView.
        /// </summary>
        /// <returns></returns>
        private CustomTileView TryGettingActiveItemTileView()
        {
            // FourPipTemplateView content is searched with FindActiveTileView, and any other
            // content with a lookup of the first CustomTileView by type.
            if (ActiveItem.Content is FourPipTemplateView)
            {
                return (ActiveItem.Content as FrameworkElement).FindActiveTileView(null);
            }
            else
            {
                return (ActiveItem.Content as FrameworkElement).FindControlByType<CustomTileView>();
            }
        }
    }
}
