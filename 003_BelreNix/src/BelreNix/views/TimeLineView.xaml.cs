/*
 * Code-behind for a timeline whose slider scrubs through a session and whose compression chart
 * also draws ventilation bars. When the view model reports vitals, each pointer move over the
 * slider stores the cursor position and starts a 500 ms timer. The timer's tick turns the cursor X
 * into a slider value and shows it as a time in a floating popup. Pressing or releasing the mouse
 * button asks the view model to seek. Each resize of the compression chart runs
 * AdjustVentilations, which first calls PreScanVentBars over the same rendered bar elements to
 * find the bar spacing and the largest overshoot, then sizes every bar in pixels.
 */
using BelreNix.Model;
using Zalrevel.ScenarioFileLib;
using BelreNix.Helpers;
using BelreNix.Views.Events;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using Telerik.Windows.Controls;
using BelreNix.ViewModels;
using Telerik.Windows.Controls.ChartView;
using BelreNix.Converters;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace BelreNix.Views
{
    public partial class TimeLineView
    {
        /// <summary>
        /// Time between a pointer move over the slider and the tick that shows the time popup.
        /// </summary>
        private const int TIMELINE_INFOPOPUP_DELAY_MILLISECONDS = 500;
        /// <summary>
        /// Set by the mouse move handler and read by the tick; the slider-relative point is used to
        /// compute the value under the cursor.
        /// </summary>
        private Point _currentCursorPositionInSlider;
        /// <summary>
        /// View-relative point used only to place the popup on the canvas.
        /// </summary>
        private Point _currentCursorPositionInTimeLineView;
        private DispatcherTimer _mouseOverTimer;
        private RelativeTicksToDateTimeConverter _timeConverter;

        public TimeLineView()
        {
            InitializeComponent();

            // Passing true makes the handler run even when the slider has already marked these
            // events handled; press and release both go to the same seek handler.
            sliderTimebar.AddHandler(MouseLeftButtonUpEvent, new MouseButtonEventHandler(sliderTimebar_MouseLeftButtonUp), true);
            sliderTimebar.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(sliderTimebar_MouseLeftButtonUp), true);
            advanceTooltipContainer.Loaded += new RoutedEventHandler(advanceTooltipContainer_Loaded);
            SizeChanged += new SizeChangedEventHandler(TimeLineView_SizeChanged);
            Unloaded += new RoutedEventHandler(TimeLineView_Unloaded);
            // Turns a relative tick value into the displayed time; its StartTime is reset from the
            // slider Minimum on every tick.
            _timeConverter = new RelativeTicksToDateTimeConverter();
            _mouseOverTimer = new DispatcherTimer();
            _mouseOverTimer.Interval = TimeSpan.FromMilliseconds(TIMELINE_INFOPOPUP_DELAY_MILLISECONDS);
            _mouseOverTimer.Tick += (a, b) =>
            {
                // Maps pixel X linearly onto the slider range and rounds it, e.g. Minimum 0,
                // Maximum 60000, ActualWidth 600, X 150 gives 60000 / 600 * 150 + 0 = 15000.
                double size = Math.Round((sliderTimebar.Maximum - sliderTimebar.Minimum) / sliderTimebar.ActualWidth * _currentCursorPositionInSlider.X + sliderTimebar.Minimum, 0);
                // Stopping here makes the popup appear once per started timer rather than on every
                // interval.
                _mouseOverTimer.Stop();
                _timeConverter.StartTime = Convert.ToInt64(sliderTimebar.Minimum);
                logTime.Text = _timeConverter.Convert(size, null, null, null).ToString();
                // The raw, unconverted slider value is kept in Tag next to the formatted text.
                logTime.Tag = size;
                advanceTooltipContainer.Visibility = Visibility.Visible;
                // Centres the popup on the cursor and puts its bottom edge 13 pixels above it,
                // using the popup's size from the last layout pass.
                Canvas.SetLeft(advanceTooltipContainer, _currentCursorPositionInTimeLineView.X - advanceTooltipContainer.ActualWidth / 2);
                Canvas.SetTop(advanceTooltipContainer, _currentCursorPositionInTimeLineView.Y - (advanceTooltipContainer.ActualHeight + 13));
            };
            compressionChart.SizeChanged += compressionChart_SizeChanged;
            DataContextChanged += TimeLineView_DataContextChanged;
        }

        private void TimeLineView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is TimeLineViewModel)
            {
                // Only a TimeLineViewModel sets the height; any other data context leaves it
                // unchanged.
                this.Height = (e.NewValue as TimeLineViewModel).LayoutRootHeight;
            }
        }

        private void TimeLineView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the event marker chart 2 pixels narrower than the view.
            this.eventMarkersChart.Width = this.ActualWidth - 2;
        }

        void compressionChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Bar pixel sizes depend on the chart's actual width and height, so they are
            // recomputed on every resize.
            AdjustVentilations();
        }

        /// <summary>
        /// Resizes each rendered ventilation bar in pixels. Heights are linear up to the
        /// correct-volume limit; when some volume exceeds the axis, the part above the limit is
        /// compressed logarithmically. Widths follow the narrowest time gap between bars.
        /// </summary>
        void AdjustVentilations()
        {
            long maxClippedVolMl;
            long maxBarWidthMilliSec;

            //pre-scan to get the max clip and width
            if (!PreScanVentBars(out maxClippedVolMl, out maxBarWidthMilliSec))
            {
                // No bar element has a rendered template, so there is nothing to size.
                return;
            }

            // Ventilation bars are taken from the first visual child canvas of the last chart
            // series; every bar is a ContentPresenter wrapping a Grid inside a Grid.
            Canvas ventilationsCanvas = (Canvas)VisualTreeHelper.GetChild(compressionChart.Series.LastOrDefault(), 0);
            int numVent = VisualTreeHelper.GetChildrenCount(ventilationsCanvas);



            if (numVent > 0)
            {
                var vm = this.DataContext as TimeLineViewModel;
                var maxCorrect = vm.BLSResult.VentilationCorrectVolume.High;
                var vHeight = vm.BLSResult.VentilationYAxisRange.High;

                //adjusting the axis height to pixels
                double yAdj = compressionChart.ActualHeight / vHeight;

                //adjusting the axis length to pixels
                double xAdj = compressionChart.ActualWidth / vm.BLSResult.TotalSessionMilliSeconds;

                for (int i = 0; i < numVent; i++)
                {
                    ContentPresenter cp1 = (ContentPresenter)VisualTreeHelper.GetChild(ventilationsCanvas, i);
                    if (VisualTreeHelper.GetChildrenCount(cp1) > 0)
                    {
                        Grid grid1 = (Grid)VisualTreeHelper.GetChild(
                            (Grid)VisualTreeHelper.GetChild(cp1, 0),
                            0);
                        //volume
                        var Vol = (grid1.DataContext as Ventilation).VentVolume;

                        //adjust chart
                        if (maxClippedVolMl > 0 && Vol > maxCorrect)
                        {
                            //within Correct from bottom
                            grid1.Height = maxCorrect * yAdj;

                            //above Correct - resize above to fit
                            var adjustedYScale = maxClippedVolMl + (long)(vHeight - maxCorrect);

                            // The log branch runs only when at least one volume exceeds the axis
                            // top, so these pixels are shared out logarithmically.
                            var pixelsAvailableAboveCorrect = this.compressionChart.ActualHeight - grid1.Height;
                            // Example: chart height 200, axis high 1000, correct high 600, largest
                            // overshoot 300. The bar first gets 600 * 0.2 = 120 px; the scale is
                            // 300 + 400 = 700, so yAdjNew = 80 / ln 700; a 1300 ml bar adds ln 700
                            // * yAdjNew = 80 px and reaches the chart top.
                            var yAdjNew = pixelsAvailableAboveCorrect / Math.Log(adjustedYScale);

                            //log is the % needed to place value
                            var logScale = Vol - (long)maxCorrect;
                            grid1.Height += Math.Log(logScale) * yAdjNew;
                        }
                        else
                        {
                            // Linear case, used when no volume overshoots the axis or this bar is
                            // within the correct limit.
                            grid1.Height = (Vol) * yAdj;
                        }

                        //fitting width to timeline scale
                        grid1.Width = Math.Max(0, maxBarWidthMilliSec * xAdj);
                        // A single bar gives a zero spacing, and therefore zero width, so this
                        // half-pixel floor keeps every bar visible.
                        if (grid1.Width < .5)
                        {
                            grid1.Width = .5;
                        }

                        //move from axis into compression line
                        grid1.Margin = new Thickness(0, grid1.Height * -1, grid1.Width * -1, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the same bar elements as AdjustVentilations and returns false when none has
        /// rendered content. It outputs the smallest gap between consecutive bar timestamps, capped
        /// at 1000 ms, and the largest amount by which any volume exceeds the ventilation axis
        /// high.
        /// </summary>
        bool PreScanVentBars(out long maxClippedVolMl, out long maxBarWidthMilliSec)
        {
            bool hadBars = false;
            long minSeparationMs = 0;
            long maxClipMl = 0;


            Canvas ventilationsCanvas = (Canvas)VisualTreeHelper.GetChild(compressionChart.Series.LastOrDefault(), 0);
            int numVent = VisualTreeHelper.GetChildrenCount(ventilationsCanvas);

            long? lastTimeStamp = null;


            var vm = this.DataContext as TimeLineViewModel;

            for (int i = 0; i < numVent; i++)
            {
                ContentPresenter cp1 = (ContentPresenter)VisualTreeHelper.GetChild(ventilationsCanvas, i);
                if (VisualTreeHelper.GetChildrenCount(cp1) > 0)
                {
                    hadBars = true;

                    Grid grid1 = (Grid)VisualTreeHelper.GetChild(
                                          (Grid)VisualTreeHelper.GetChild(cp1, 0),
                                          0);

                    //min separation
                    var timeStamp = (grid1.DataContext as Ventilation).Msecs;
                    // The first bar has no predecessor, so its gap is 0; the zero test below lets
                    // the next real gap replace it.
                    var msUntilNextBar = lastTimeStamp.HasValue ? timeStamp - lastTimeStamp.Value : 0;
                    // Example: timestamps 1000, 1800 and 3000 give gaps 0, 800 and 1200, leaving
                    // 800 as the minimum.
                    if (minSeparationMs == 0 || msUntilNextBar < minSeparationMs)
                    {
                        minSeparationMs = msUntilNextBar;
                    }

                    lastTimeStamp = Convert.ToInt64((grid1.DataContext as Ventilation).Msecs);

                    //max clipped volume
                    var volume = (grid1.DataContext as Ventilation).VentVolume;
                    // Only volumes above the axis top count as clipped, e.g. 1300 ml against a
                    // high of 1000 gives 300.
                    if (volume > (long)vm.BLSResult.VentilationYAxisRange.High)
                    {
                        var clippedVolume = volume - (long)vm.BLSResult.VentilationYAxisRange.High;
                        if (clippedVolume > maxClipMl)
                        {
                            maxClipMl = clippedVolume;
                        }
                    }
                }
            }

            // Bars never span more than one second of timeline, whatever the spacing.
            maxBarWidthMilliSec = minSeparationMs > 1000 ? 1000 : minSeparationMs;
            maxClippedVolMl = maxClipMl;
            return hadBars;
        }

        private void ChartSelectionBehavior_SelectionChanged(object sender, ChartSelectionChangedEventArgs e)
        {
        }

        private void TimeLineView_Unloaded(object sender, RoutedEventArgs e)
        {
            this.advanceTooltipContainer.Loaded -= new RoutedEventHandler(this.advanceTooltipContainer_Loaded);
            this.Unloaded -= new RoutedEventHandler(this.TimeLineView_Unloaded);
        }

        private void advanceTooltipContainer_Loaded(object sender, RoutedEventArgs e)
        {
            this.advanceTooltipContainer.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Without vitals the popup is never scheduled. Otherwise each move hides any visible popup
        /// before starting the timer again, so the popup appears only from a tick.
        /// </summary>
        private void sliderTimebar_MouseMove(object sender, MouseEventArgs e)
        {
            var containsVitalsProxy = (CheckBox)this.FindResource("containsVitalsProxy");
            if (!(this.DataContext is TimeLineViewModel) || !(this.DataContext as TimeLineViewModel).ContainsVitals)
                return;
            this._currentCursorPositionInSlider = e.GetPosition((IInputElement)sender);
            this._currentCursorPositionInTimeLineView = e.GetPosition(this);
            this.advanceTooltipContainer.Visibility = Visibility.Collapsed;
            this._mouseOverTimer.Start();
        }

        /// <summary>
        /// Stopping the timer keeps a pending tick from showing the popup after the pointer has
        /// left.
        /// </summary>
        private void sliderTimebar_MouseLeave(object sender, MouseEventArgs e)
        {
            this._mouseOverTimer.Stop();
            this.advanceTooltipContainer.Visibility = Visibility.Collapsed;
        }

        private void sliderTimebar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Seek(false) is requested on both button press and release through the handlers
            // registered in the constructor.
            if (this.DataContext != null && this.DataContext is TimeLineViewModel)
            {
                (this.DataContext as TimeLineViewModel).Seek(false);
            }
            // Marking the event handled stops it from bubbling to ancestors after the seek.
            e.Handled = true;
        }

        /// <summary>
        /// Gives the layout root a fixed 250-pixel height while compressions are shown, then asks
        /// the parent to re-run layout; it does nothing when the parent is not a FrameworkElement.
        /// </summary>
        private void UpdateLayout(object sender, EventArgs e)
        {
            var parent = this.Parent as FrameworkElement;
            if (parent != null)
            {
                if ((this.DataContext as TimeLineViewModel).ShowCompressions)

                {
                    LayoutRoot.Height = 250;
                }
                parent.UpdateLayout();
            }
        }

        /// <summary>
        /// The view model is notified of the layout change before the local relayout runs.
        /// </summary>
        private void MaxMinVitals_Completed(object sender, EventArgs e)
        {
            (this.DataContext as TimeLineViewModel).NotifyTimeLineLayoutChanged();
            UpdateLayout(this, null);
        }
    }
}
