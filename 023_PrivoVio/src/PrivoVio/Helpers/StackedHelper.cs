// Joined from 003_BelreNix (Zalrevel_UnitTests/Helpers/StackedHelper.cs), the WPF port of this viewer, under the namespace this code names.
using PrivoVio.Controls;
using System;
using System.Windows;

namespace PrivoVio.Helpers
{
    public static class StackedHelper
    {
        /// <summary>
        /// Sets the absolute maximum width of the tile view.
        /// </summary>
        /// <param name="tileView">The tile view.</param>
        /// <param name="isFullscreen">A value indicating whether the tile is in fullscreen mode.</param>
        public static void SetMaxTileViewWidth(CustomTileView tileView, bool isFullscreen)
        {
        }

        /// <summary>
        /// Sets the minimum column width of the tile view.
        /// </summary>
        /// <param name="tileView">The tile view.</param>
        public static void SetMinimizedColumnWidth(CustomTileView tileView)
        {
        }

        /// <summary>
        /// Checks the difference between the top region height and the calculated region height.
        /// </summary>
        /// <param name="tileView">The tile view.</param>
        public static void CheckDiff(CustomTileView tileView)
        {

            double calculatedRegionHeight = 0.0d;

            double difference = Math.Abs(0.0d - calculatedRegionHeight);


            // If the difference is greater than 4, adjust the minimized column width
            if (difference > 4)
            {
                SetMinimizedColumnWidth(tileView);
            }
        }
    }
}
