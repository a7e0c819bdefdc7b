using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using PrivoVio.Converters;
using PrivoVio.ViewModels;
using PrivoVio.Model;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrivoVio.Helpers;

#if SILVERLIGHT
using PrivoVio.Helpers;
#endif

namespace PrivoVio.Views
{
    public partial class BLSResultView : UserControl
    {
        //-----------------------------------------------------------------------------
        public BLSResultView()
        {
            InitializeComponent();

            // begin observing printing requests
            new PrintScheduler(this);

            this.compressionChart.SizeChanged += new SizeChangedEventHandler(compressionChart_SizeChanged);
        }

        //  -----------------------------------------------------------------------------
        void compressionChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            AdjustVentilations();
            AdjustHandsOff();
        }

        //-----------------------------------------------------------------------------
        void AdjustHandsOff()
        {
            Canvas series = (Canvas)VisualTreeHelper.GetChild(handsOffChart.Series.LastOrDefault(), 0);
            series.IsHitTestVisible = false;

            int count = VisualTreeHelper.GetChildrenCount(series);
            if (count > 0)
            {
                BLSResultViewModel viewModel = (BLSResultViewModel)DataContext;
                double scale = this.handsOffChart.ActualWidth / viewModel.TotalSessionMilliSeconds;

                for (int i = 0; i < count; i++)
                {
                    ContentPresenter marker = (ContentPresenter)VisualTreeHelper.GetChild(series, i);
                    marker.IsHitTestVisible = false;

                    if (VisualTreeHelper.GetChildrenCount(marker) > 0)
                    {
                        Grid markerRectangle = (Grid)VisualTreeHelper.GetChild(marker, 0);

                        markerRectangle.Width = (((GraphDataPoint)markerRectangle.DataContext).EndTime.Value - ((GraphDataPoint)markerRectangle.DataContext).Time.Value) * scale;


                        markerRectangle.Margin = new Thickness(0, 0, markerRectangle.Width * -1, 0);
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        void AdjustVentilations()
        {
            long clippedVolMaxMl;
            long barWidthMax;
            if (!PreScanVentBars(out clippedVolMaxMl, out barWidthMax))
            {
                return;
            }

            Canvas series = (Canvas)VisualTreeHelper.GetChild(compressionChart.Series.LastOrDefault(), 0);

            int count = VisualTreeHelper.GetChildrenCount(series);

            if (count > 0)
            {
                BLSResultViewModel viewModel = (BLSResultViewModel)DataContext;
                double scaleArea = this.compressionChart.ActualHeight / viewModel.VentilationYAxisRange.High;
                double scaleTime = this.compressionChart.ActualWidth / viewModel.TotalSessionMilliSeconds;

                for (int i = 0; i < count; i++)
                {
                    ContentPresenter marker = (ContentPresenter)VisualTreeHelper.GetChild(series, i);

                    if (VisualTreeHelper.GetChildrenCount(marker) > 0)
                    {
                        Grid markerRectangle = (Grid)VisualTreeHelper.GetChild((Grid)VisualTreeHelper.GetChild(marker, 0), 0);
                        long volMl = ((Ventilation)markerRectangle.DataContext).VentVolume;

                        if (clippedVolMaxMl > 0 && volMl > viewModel.VentilationCorrectVolume.High)
                        {
                            // Compensate bars exceeding Y axis max so that all are visible
                            double correctBarHeightPx = viewModel.VentilationCorrectVolume.High * scaleArea;
                            long clippedVolAxisMaxMl = (long)(clippedVolMaxMl + viewModel.VentilationYAxisRange.High - viewModel.VentilationCorrectVolume.High);
                            double clipedVolScaler = (this.compressionChart.ActualHeight - correctBarHeightPx) / System.Math.Log(clippedVolAxisMaxMl);
                            long clippedVolBarMl = (long)(volMl - viewModel.VentilationCorrectVolume.High);
                            markerRectangle.Height = correctBarHeightPx + System.Math.Log(clippedVolBarMl) * clipedVolScaler;
                        }
                        else
                        {
                            markerRectangle.Height = volMl * scaleArea;
                        }

                        long barTimeMsec;
                        barTimeMsec = Math.Max(0, barWidthMax);
                        markerRectangle.Width = barTimeMsec * scaleTime;
                        if (markerRectangle.Width < 0.5)
                        {
                            // round up narrow bars for visibility
                            markerRectangle.Width = 0.5;
                        }
                        markerRectangle.Margin = new Thickness(0, markerRectangle.Height * -1, markerRectangle.Width * -1, 0);
                    }
                }
            }
        }

        private bool PreScanVentBars(out long clippedVolMaxMl, out long barWidthMax)
        {
            bool hasVentBars = false;
            long baseBarWidthMsec = 0;
            long largestVolOverflowMsec = 0;

            Canvas ventSeries = (Canvas)VisualTreeHelper.GetChild(compressionChart.Series.LastOrDefault(), 0);
            if (VisualTreeHelper.GetChildrenCount(ventSeries) <= 0)
            {
                barWidthMax = 0;
                clippedVolMaxMl = 0;
                return false;
            }
            int barCount = VisualTreeHelper.GetChildrenCount(ventSeries);

            long prevEndSessionTimeMsec = long.MaxValue;
            BLSResultViewModel viewmodel = (BLSResultViewModel)DataContext;
            for (int barIndex = 0; barIndex < barCount; barIndex++)
            {
                ContentPresenter barWrapper = (ContentPresenter)VisualTreeHelper.GetChild(ventSeries, barIndex);
                if (VisualTreeHelper.GetChildrenCount(barWrapper) > 0)
                {
                    hasVentBars = true;
                    Grid touchArea = (Grid)VisualTreeHelper.GetChild((Grid)VisualTreeHelper.GetChild(barWrapper, 0), 0);

                    // New bars might start and overwrite existing bars, find actual bar time length
                    long thisBarTimeMsec = prevEndSessionTimeMsec != long.MaxValue
                        ? ((Ventilation)(touchArea.DataContext)).Msecs - prevEndSessionTimeMsec
                        : 0;
                    if (baseBarWidthMsec == 0
                        || thisBarTimeMsec < baseBarWidthMsec)
                    {
                        baseBarWidthMsec = thisBarTimeMsec;
                    }
                    prevEndSessionTimeMsec = ((Ventilation)(touchArea.DataContext)).Msecs;

                    // Detect if volume exceeds Y axis top
                    long thisVolMl = ((Ventilation)(touchArea.DataContext)).VentVolume;
                    if (thisVolMl > viewmodel.VentilationYAxisRange.High)
                    {
                        long barOverflowMl = (long)(thisVolMl - viewmodel.VentilationYAxisRange.High);
                        if (barOverflowMl > largestVolOverflowMsec)
                        {
                            largestVolOverflowMsec = barOverflowMl;
                        }
                    }
                }
            }

            barWidthMax = baseBarWidthMsec > 1000 ? 1000 : baseBarWidthMsec;
            clippedVolMaxMl = largestVolOverflowMsec;
            return hasVentBars;
        }

        private void ChartSelectionBehavior_SelectionChanged(object sender, ChartSelectionChangedEventArgs e)
        {
        }

        //-----------------------------------------------------------------------------
        public class PrintScheduler
        {
            private static BLSResultView _blsResultView = null;
            private static object _viewLock = new object();

            //-----------------------------------------------------------------------------
            public PrintScheduler(BLSResultView blsResultView)
            {
                lock (_viewLock)
                {
                    _blsResultView = blsResultView;
                }
            }

            //-----------------------------------------------------------------------------
            public static WriteableBitmap GetViewImage()
            {
                WriteableBitmap viewImage = null;
                lock (_viewLock)
                {
                    try
                    {
                        viewImage = WriteableBitmapRender.Create(_blsResultView, null);
                    }
                    catch (Exception ex)
                    {
                        LoggerManager.LogException(ex);
                    }
                }

                if (viewImage != null)
                {
                    viewImage = viewImage.Rotate(90);
                }
                return viewImage;
            }
        }
    }
}
