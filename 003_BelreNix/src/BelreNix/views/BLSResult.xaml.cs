namespace BelreNix.Views
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using BelreNix.Converters;
    using BelreNix.Model;
    using BelreNix.ViewModels;
    using Point = System.Windows.Point;

    /// <summary>
    /// The main results page.
    /// </summary>
    public partial class BLSResult : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the BLSResult class.
        /// </summary>
        public BLSResult()
        {
            InitializeComponent();

            // Store the view in the PrintScheduler class (to capture a .png)
            new PrintScheduler(this);

            compressionChart.SizeChanged += this.compressionChart_SizeChanged;

            // Converter limits come from the view model, so they can only be set once a
            // BLSResultViewModel arrives as DataContext.
            this.DataContextChanged += this.BLSResult_DataContextChanged;
        }

        private void BLSResult_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is BLSResultViewModel)
            {
                var viewModel = (BLSResultViewModel)e.NewValue;
                var ventilationColorConverter = this.FindResource("ventilationColorConverter");
                if (ventilationColorConverter != null && ventilationColorConverter is VentilationColorConverter)
                {
                    (ventilationColorConverter as VentilationColorConverter).VentilationCorrectVolumeMin = (int)viewModel.VentilationCorrectVolume.Low;
                    (ventilationColorConverter as VentilationColorConverter).VentilationCorrectVolumeMax = (int)viewModel.VentilationCorrectVolume.High;
                }
            }
        }

        /// <summary>
        /// Whenever the size of the chart changes (i.e. page re-sizes) need to re-scale the ventilation (i.e. height) and
        /// handsOff (i.e. width) bars.
        /// </summary>
        /// <param name="sender">The control that initiated the event.</param>
        /// <param name="e">The details of the SizeChanged event.</param>
        private void compressionChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Both bar sets are sized from the chart's actual width or height, so they must be
            // recomputed whenever the chart is resized.
            this.AdjustVentilations();
            this.AdjustHandsOff();
        }

        /// <summary>
        /// Adjust the width of the HandsOff graph bar.
        /// </summary>
        private void AdjustHandsOff()
        {
            // The last series holds the hands-off bars. Its first visual child is the canvas that
            // hosts one ContentPresenter per data point.
            var handsOffLineSeriesCanvas = (Canvas)VisualTreeHelper.GetChild(this.handsOffChart.Series.LastOrDefault(), 0);
            handsOffLineSeriesCanvas.IsHitTestVisible = false;
            var childrenCount = VisualTreeHelper.GetChildrenCount(handsOffLineSeriesCanvas);

            if (childrenCount > 0)
            {
                var viewModel = (BLSResultViewModel)this.DataContext;
                // Converts milliseconds to pixels. For example, 800 px over a 400000 ms session
                // gives 0.002 px/ms, so a 5000 ms hands-off period draws 10 px wide.
                var ratio = this.handsOffChart.ActualWidth / viewModel.TotalSessionMilliSeconds;

                for (var i = 0; i < childrenCount; i++)
                {
                    var contentPresenter = (ContentPresenter)VisualTreeHelper.GetChild(handsOffLineSeriesCanvas, i);
                    contentPresenter.IsHitTestVisible = false;

                    if (VisualTreeHelper.GetChildrenCount(contentPresenter) > 0)
                    {
                        var barGraph = (Grid)VisualTreeHelper.GetChild(contentPresenter, 0);
                        barGraph.Width = (((GraphDataPoint)barGraph.DataContext).EndTime.Value - ((GraphDataPoint)barGraph.DataContext).Time.Value) * ratio;
                        // A negative right margin equal to the width lets the bar reach rightward
                        // from its point instead of being limited to the presenter's slot.
                        barGraph.Margin = new Thickness(0, 0, barGraph.Width * -1, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Adjust the height of the ventilations graph bar.
        /// </summary>
        private void AdjustVentilations()
        {
            long maxVentVolumeClipped;
            long maxBarWidth;
            // Returns false when no bar has been rendered yet, so there is nothing to size.
            if (!this.PreScanVentBars(out maxVentVolumeClipped, out maxBarWidth))
            {
                return;
            }

            var ventilationsLineSeriesCanvas = (Canvas)VisualTreeHelper.GetChild(this.compressionChart.Series.LastOrDefault(), 0);
            var childrenCount = VisualTreeHelper.GetChildrenCount(ventilationsLineSeriesCanvas);

            if (childrenCount > 0)
            {
                var viewModel = (BLSResultViewModel)this.DataContext;
                var yAxisRatio = this.compressionChart.ActualHeight / viewModel.VentilationYAxisRange.High;
                var xAxisRatio = this.compressionChart.ActualWidth / viewModel.TotalSessionMilliSeconds;

                for (var i = 0; i < childrenCount; i++)
                {
                    var contentPresenter = (ContentPresenter)VisualTreeHelper.GetChild(ventilationsLineSeriesCanvas, i);
                    if (VisualTreeHelper.GetChildrenCount(contentPresenter) > 0)
                    {
                        var visualBorder = (Grid)VisualTreeHelper.GetChild(contentPresenter, 0);
                        var barGraph = (Grid)VisualTreeHelper.GetChild(visualBorder, 0);
                        var ventOutsideRange = ((Ventilation)barGraph.DataContext).VentVolume;

                        // Volumes up to the correct-range High are drawn linearly. The excess is
                        // log-scaled into the remaining height, so the largest clipped bar just
                        // reaches the top. Example: height 300, axis High 1000, correct High 600,
                        // max clipped 200. The base is 180 px, and the upper ratio is 120/ln(600)
                        // ≈ 18.76. An 800 ml bar adds ln(200)·18.76 ≈ 99 px, for a total of ≈ 279
                        // px.
                        if (maxVentVolumeClipped > 0 && ventOutsideRange > viewModel.VentilationCorrectVolume.High)
                        {
                            barGraph.Height = viewModel.VentilationCorrectVolume.High * yAxisRatio;
                            var logMaxVol = maxVentVolumeClipped + (long)(viewModel.VentilationYAxisRange.High - viewModel.VentilationCorrectVolume.High);
                            var yAxisUpperPartRatio = (this.compressionChart.ActualHeight - barGraph.Height) / Math.Log(logMaxVol);
                            var logBarVol = ventOutsideRange - (long)viewModel.VentilationCorrectVolume.High;
                            barGraph.Height = barGraph.Height + (Math.Log(logBarVol) * yAxisUpperPartRatio);
                        }
                        else
                        {
                            barGraph.Height = ventOutsideRange * yAxisRatio;
                        }

                        // Every bar gets the same width, taken from the shortest breath interval
                        // found by PreScanVentBars.
                        barGraph.Width = Math.Max(0, maxBarWidth * xAxisRatio);
                        // A 0.5 px floor keeps a bar visible when the interval is zero or tiny.
                        if (barGraph.Width < 0.5)
                        {
                            barGraph.Width = 0.5; // Non-zero width needed
                        }

                        // Negative top and right margins equal to the height and width let the bar
                        // grow upward and rightward from its data point.
                        barGraph.Margin = new Thickness(0, barGraph.Height * -1, barGraph.Width * -1, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the rendered ventilation bars. It outputs the largest volume above the Y-axis
        /// maximum (0 if none) and the shortest interval between consecutive breaths in ms, capped
        /// at 1000. It returns whether any bar had a visual.
        /// </summary>
        private bool PreScanVentBars(out long maxClippedVolMl, out long maxBarWidth)
        {
            var isControllableBarsFound = false;
            var minBarWidth = 0L;
            var maxClippedVentVolume = 0L;
            var linuxReplayerLineSeries = (Canvas)VisualTreeHelper.GetChild(this.compressionChart.Series.LastOrDefault(), 0);
            var childrenCount = VisualTreeHelper.GetChildrenCount(linuxReplayerLineSeries);
            var startOfBreathMSec = default(long?);

            var viewModel = (BLSResultViewModel)this.DataContext;

            for (var i = 0; i < childrenCount; i++)
            {
                var contentPresenter = (ContentPresenter)VisualTreeHelper.GetChild(linuxReplayerLineSeries, i);
                if (VisualTreeHelper.GetChildrenCount(contentPresenter) > 0)
                {
                    isControllableBarsFound = true;
                    var visualBorder = (Grid)VisualTreeHelper.GetChild(contentPresenter, 0);
                    var barGraph = (Grid)VisualTreeHelper.GetChild(visualBorder, 0);

                    // The first bar has no previous breath, so it yields 0. The zero check then
                    // lets the next interval replace it. For example, breaths at 0, 4000 and 7000
                    // ms give 3000. Intervals are taken between consecutive children, so the
                    // children are expected to be in time order.
                    var breathDurationMSec = startOfBreathMSec.HasValue ? ((Ventilation)barGraph.DataContext).Msecs - startOfBreathMSec.Value : 0;
                    if (minBarWidth == 0 || breathDurationMSec < minBarWidth)
                    {
                        // The bar width is determined by how long a breath is.
                        // The narrowest one determines all the bars width.
                        // Note: Assumption is made that these will end up touching each other.
                        minBarWidth = breathDurationMSec;
                    }

                    startOfBreathMSec = ((Ventilation)barGraph.DataContext).Msecs;
                    var ventOutsideRange = ((Ventilation)barGraph.DataContext).VentVolume;
                    if (ventOutsideRange > (long)viewModel.VentilationYAxisRange.High)
                    {
                        // this is the Y-axis max
                        // i.e. how much is being clipped (not shown in graph)
                        var volOverMax = ventOutsideRange - (long)viewModel.VentilationYAxisRange.High;
                        if (volOverMax > maxClippedVentVolume)
                        {
                            maxClippedVentVolume = volOverMax;
                        }
                       }
                }
            }

            // Caps the shared width at one second of session time.
            maxBarWidth = minBarWidth > 1000 ? 1000 : minBarWidth;
            maxClippedVolMl = maxClippedVentVolume;

            return isControllableBarsFound;
        }

        /// <summary>
        /// Runs when user selects a point on the line graph.
        /// </summary>
        /// <param name="sender">The control that initiated the event.</param>
        /// <param name="e">The details of the SelectionChanged event.</param>
        private void ChartSelectionBehavior_SelectionChanged(object sender, Telerik.Windows.Controls.ChartView.ChartSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Provide a print feature.
        /// </summary>
        public class PrintScheduler
        {
            /// <summary>
            /// Pointer to the BLSResult View where the controls are located.
            /// </summary>
            private static BLSResult _blsResultView = null;

            /// <summary>
            /// Guards the static view reference, which the constructor and GetViewImage both reach.
            /// </summary>
            private static object _viewLock = new object();

            /// <summary>
            /// Initializes a new instance of the PrintScheduler class.
            /// </summary>
            /// <param name="blsResultView">A reference to a BLSResult View</param>
            public PrintScheduler(BLSResult blsResultView)
            {
                lock (_viewLock)
                {
                    _blsResultView = blsResultView;
                }
            }

            /// <summary>
            /// Get an image of the BLSResult View.
            /// </summary>
            /// <returns>An image of the BLSResult View, if any</returns>
            public static WriteableBitmap GetViewImage()
            {
                WriteableBitmap viewBitmap = null; 
                lock (_viewLock)
                {
                }

                if (viewBitmap != null)
                {
                    // Rotate the image to make it landscape
                    viewBitmap = viewBitmap.Rotate(90);
                }

                return viewBitmap;
            }
        }
    }
}
