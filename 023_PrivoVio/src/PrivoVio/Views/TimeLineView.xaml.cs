/*
 * Drives a timeline control with a hover popup over a slider and custom sizing of ventilation bars
 * in a chart. Mouse moves over the slider store the cursor in two coordinate spaces and start a
 * one-shot timer. The timer's tick turns the cursor position into a slider value, formats it as a
 * time and places the popup above the cursor. Each time the compression chart resizes,
 * PreScanVentBars walks the last series' visuals once to find the narrowest bar spacing and the
 * largest overflow. AdjustVentilations then walks them again to set each bar's height, width and
 * margin from the view model's ranges.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using PrivoVio.ViewModels;
using PrivoVio.Model;
using Telerik.Windows.Controls.ChartView;
using PrivoVio.Converters;

namespace PrivoVio.Views
{
    public partial class TimeLineView : UserControl
    {
        /// <summary>
        /// Hover time before the popup shows, so a passing cursor does not flash it.
        /// </summary>
        private const int TIMELINE_INFOPOPUP_DELAY_MILLISECONDS = 500;

        /// <summary>
        /// Cursor position relative to the slider, used to compute the hovered value.
        /// </summary>
        private Point _currentCursorPositionInSlider;
        /// <summary>
        /// Cursor position relative to this view, used to place the popup on its canvas.
        /// </summary>
        private Point _currentCursorPositionInTimeLineView;
        private System.Windows.Threading.DispatcherTimer _mouseOverTimer;
        private RelativeTicksToDateTimeConverter _timeConverter;

        public TimeLineView()
        {
            InitializeComponent();

            // We need this to trap clicks over the timeline
            this.sliderTimebar.AddHandler(Grid.MouseLeftButtonUpEvent, new MouseButtonEventHandler(sliderTimebar_MouseLeftButtonUp), true);
            this.sliderTimebar.AddHandler(Grid.MouseLeftButtonDownEvent, new MouseButtonEventHandler(sliderTimebar_MouseLeftButtonUp), true);

            this.advanceTooltipContainer.Loaded += new RoutedEventHandler(advanceTooltipContainer_Loaded);
            this.Unloaded += new RoutedEventHandler(TimeLineView_Unloaded);

            _timeConverter = new RelativeTicksToDateTimeConverter();
            _mouseOverTimer = new System.Windows.Threading.DispatcherTimer();
            _mouseOverTimer.Interval = TimeSpan.FromMilliseconds(TIMELINE_INFOPOPUP_DELAY_MILLISECONDS);
            _mouseOverTimer.Tick += (sender, e) =>
            {
                // Maps cursor X linearly onto the slider range; e.g. Minimum 0, Maximum 1000,
                // width 200 px, X 50 gives 1000/200*50 = 250.
                double ticks = Math.Round(((sliderTimebar.Maximum - sliderTimebar.Minimum) / sliderTimebar.ActualWidth) * (_currentCursorPositionInSlider.X) + sliderTimebar.Minimum, 0);

                // Stopping here makes each pause of the cursor show the popup once.
                _mouseOverTimer.Stop();

                // The converter reads ticks relative to StartTime, so it must be set before
                // Convert runs.
                _timeConverter.StartTime = Convert.ToInt64(sliderTimebar.Minimum);

                logTime.Text = _timeConverter.Convert(ticks, null, null, null).ToString();
                this.logTime.Tag = ticks;

                advanceTooltipContainer.Visibility = System.Windows.Visibility.Visible;

                // Centres the popup horizontally on the cursor and raises it 13 px above it.
                Canvas.SetLeft(advanceTooltipContainer, _currentCursorPositionInTimeLineView.X - advanceTooltipContainer.ActualWidth / 2);
                Canvas.SetTop(advanceTooltipContainer, _currentCursorPositionInTimeLineView.Y - (advanceTooltipContainer.ActualHeight + 13));

            };

            this.compressionChart.SizeChanged += new SizeChangedEventHandler(compressionChart_SizeChanged);
        }

        void compressionChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            AdjustVentilations();            
        }

        private void AdjustVentilations()
        {
            long maxClippedVolMl = 0;
            long maxBarWidth = 0;

            if (!PreScanVentBars(out maxClippedVolMl, out maxBarWidth))
            {
                return;
            }

            // Bars are the children of the first visual child of the chart's last series, laid out
            // as ContentPresenter, Grid, Grid.
            var l = this.compressionChart.Series.LastOrDefault();
            Canvas c = (Canvas)VisualTreeHelper.GetChild(l, 0);
            int childCount = VisualTreeHelper.GetChildrenCount(c);

            if (childCount > 0)
            {
                TimeLineViewModel tm = this.DataContext as TimeLineViewModel;

                // Pixels per millilitre for bar height and pixels per millisecond for bar width.
                double ventHeightMlScale = compressionChart.ActualHeight / tm.BLSResult.VentilationYAxisRange.High;
                double barWidthPxPerMs = compressionChart.ActualWidth / tm.BLSResult.TotalSessionMilliSeconds;

                for (int idx = 0; idx < childCount; idx++)
                {
                    ContentPresenter cp = (ContentPresenter)VisualTreeHelper.GetChild(c, idx);
                    
                    if (VisualTreeHelper.GetChildrenCount(cp) > 0)
                    {
                        Grid g = (Grid)VisualTreeHelper.GetChild((Grid)VisualTreeHelper.GetChild(cp, 0), 0);

                        long ventVol = ((PrivoVio.Model.Ventilation)g.DataContext).VentVolume;

                        // Bars above the correct-volume limit get a linear part up to that limit
                        // and a logarithmic part above it; this branch needs PreScanVentBars to
                        // have found some volume above the y-axis maximum.
                        if (maxClippedVolMl > 0 && ventVol > tm.BLSResult.VentilationCorrectVolume.High)
                        {
                            g.Height = (tm.BLSResult.VentilationCorrectVolume.High * ventHeightMlScale);

                            // max clip ml + yaxis range - correct range
                            long yaxisAmt = maxClippedVolMl + (long)(tm.BLSResult.VentilationYAxisRange.High - tm.BLSResult.VentilationCorrectVolume.High);
                            
                            // available height
                            double availHeight = compressionChart.ActualHeight - g.Height;

                            // ln
                            double lnAvailHeight = availHeight / Math.Log(yaxisAmt);
                            
                            long amtClipped = ventVol - ((long)tm.BLSResult.VentilationCorrectVolume.High);

                            // E.g. height 200, y-axis high 800, correct high 600, max clipped 400:
                            // base 150 px, yaxisAmt 600, avail 50, so a 700 ml bar adds
                            // ln(100)*50/ln(600) ≈ 36 px.
                            g.Height = g.Height + (Math.Log(amtClipped) * lnAvailHeight);
                        }
                        else
                        {
                            g.Height = (ventVol * ventHeightMlScale);
                        }

                        // The bar covers the narrowest spacing, at most 1000 ms, converted to
                        // pixels, and is never thinner than half a pixel.
                        g.Width = Math.Max(0, (maxBarWidth * barWidthPxPerMs));

                        if (g.Width < .5)
                        {
                            g.Width = .5;
                        }

                        // Set after height and width are final, so the negative top and right
                        // margins equal the bar's own size.
                        g.Margin = new Thickness(0, g.Height * -1, g.Width * -1, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when at least one bar presenter has visual children; the out values give
        /// the smallest gap in ms between consecutive bars and the largest volume above the y-axis
        /// maximum.
        /// </summary>
        private bool PreScanVentBars(out long maxClippedVolMl, out long maxBarWidth)
        {
            bool ret = false;
            long minBarWidth = 0;
            long maxClippedVtInMl = 0;

            var l = this.compressionChart.Series.LastOrDefault();
            Canvas c = (Canvas)VisualTreeHelper.GetChild(l, 0);

            int childCount = VisualTreeHelper.GetChildrenCount(c);

            long? currMs = null;

            TimeLineViewModel tm = this.DataContext as TimeLineViewModel;

            for (int idx = 0; idx < childCount; idx++)
            {
                ContentPresenter cp = (ContentPresenter)VisualTreeHelper.GetChild(c, idx);
                if (VisualTreeHelper.GetChildrenCount(cp) > 0)
                {
                    ret = true;

                    Grid g = (Grid)VisualTreeHelper.GetChild((Grid)VisualTreeHelper.GetChild(cp, 0), 0);

                    // The first bar has no predecessor and yields 0; because minBarWidth 0 is
                    // always replaced, the next gap overwrites it, e.g. bars at 1000, 1400 and
                    // 2600 ms give 400.
                    long localWidth = currMs != null ? (((PrivoVio.Model.Ventilation)g.DataContext).Msecs - currMs.Value) : 0;
                    
                    if (minBarWidth == 0 || localWidth < minBarWidth)
                    {
                        minBarWidth = localWidth;
                    }

                    currMs = ((PrivoVio.Model.Ventilation)g.DataContext).Msecs;

                    long ventVol = ((PrivoVio.Model.Ventilation)g.DataContext).VentVolume;

                    if (ventVol > (long)tm.BLSResult.VentilationYAxisRange.High)
                    {
                        long localClippedVt = ventVol - (long)tm.BLSResult.VentilationYAxisRange.High;

                        if (localClippedVt > maxClippedVtInMl)
                        {
                            maxClippedVtInMl = localClippedVt;
                        }
                    }
                }
            }

            // Caps the width at 1000 ms; with a single bar it stays 0 and AdjustVentilations falls
            // back to its half-pixel minimum.
            maxBarWidth = minBarWidth > 1000 ? 1000 : minBarWidth;

            maxClippedVolMl = maxClippedVtInMl;

            return ret;
        }

        private void ChartSelectionBehavior_SelectionChanged(object sender, ChartSelectionChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Removing a new delegate works because delegates compare equal by target and method.
        /// </summary>
        private void TimeLineView_Unloaded(object sender, RoutedEventArgs e)
        {
            this.advanceTooltipContainer.Loaded -= new RoutedEventHandler(advanceTooltipContainer_Loaded);
            this.Unloaded -= new RoutedEventHandler(TimeLineView_Unloaded);
        }

        /// <summary>
        /// Hides the popup as soon as it loads, so it appears only after a hover tick.
        /// </summary>
        void advanceTooltipContainer_Loaded(object sender, RoutedEventArgs e)
        {
            advanceTooltipContainer.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void sliderTimebar_MouseMove(object sender, MouseEventArgs e)
        {
            // The hover popup is only offered while the containsVitalsProxy toggle is checked.
            if (this.containsVitalsProxy.IsChecked == true)
            {
                _currentCursorPositionInSlider = e.GetPosition(sender as UIElement);

                _currentCursorPositionInTimeLineView = e.GetPosition(this as UIElement);

                // Hides any popup shown for an earlier position while the timer waits.
                advanceTooltipContainer.Visibility = System.Windows.Visibility.Collapsed;
                _mouseOverTimer.Start();
            }
        }

        private void sliderTimebar_MouseLeave(object sender, MouseEventArgs e)
        {
            // Stopping the timer keeps a pending tick from showing the popup after the cursor has
            // left.
            _mouseOverTimer.Stop();
            advanceTooltipContainer.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void sliderTimebar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Leaves the event unhandled so it keeps routing to other listeners.
            e.Handled = false;
        }

        /// <summary>
        /// Event-handler signature, so it can be wired from markup; it does nothing when the parent
        /// is not a FrameworkElement.
        /// </summary>
        private void UpdateLayout(object sender, EventArgs e)
        {
            FrameworkElement parentFrameworkElement = this.Parent as FrameworkElement;

            if (parentFrameworkElement != null)
            {
                if (((TimeLineViewModel)this.DataContext).ShowCompressions)
                {
                    // Fixed root height used only while compressions are shown.
                    LayoutRoot.Height = 250;
                }
                parentFrameworkElement.UpdateLayout();
            }
        }

        /// <summary>
        /// Tells the view model the layout changed before relaying out, and passes null because
        /// UpdateLayout ignores its arguments.
        /// </summary>
        private void MaxMinVitals_Completed(Object sender, EventArgs e)
        {
            ((TimeLineViewModel)this.DataContext).NotifyTimeLineLayoutChanged();
            UpdateLayout(this, null);
        }
    }
}
