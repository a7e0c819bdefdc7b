/*
 * Sizes the minimized column of a single tile view to half of the view's current width each time
 * its size changes, and unsubscribes from both events on Unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PrivoVio.Controls;
using PrivoVio.Helpers;

namespace PrivoVio.Views
{
    public partial class TwoStackedBottomSmallView : UserControl
    {
        #region Constructor

        public TwoStackedBottomSmallView()
        {
            InitializeComponent();
            Unloaded += TwoStackedBottomSmallView_Unloaded;
            tileView.SizeChanged += tileView_SizeChanged;
        }

        void TwoStackedBottomSmallView_Unloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= TwoStackedBottomSmallView_Unloaded;
            tileView.SizeChanged -= tileView_SizeChanged;
        }

        private void tileView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetMinimizedColumnWidth();
        }

        private void SetMinimizedColumnWidth()
        {
            // Half the actual width, rounded to whole pixels with midpoint-to-even rounding: 1000
            // gives 500, and 801 gives 400.5, which rounds to 400.
            tileView.MinimizedColumnWidth = new GridLength(Math.Round(tileView.ActualWidth * 0.50));
        }

        #endregion //Constructor
    }
}
