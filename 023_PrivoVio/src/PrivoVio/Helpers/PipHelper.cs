// Joined from 003_BelreNix (Zalrevel_UnitTests/Helpers/PipHelper.cs), the WPF port of this viewer, under the namespace this code names.
using PrivoVio.Controls;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PrivoVio.Helpers
{
    /// <summary>
    /// Provides helper methods for managing the Picture-in-Picture (PIP) feature in a SimulationViewer.
    /// </summary>
    public static class PipHelper
    {
        /// <summary>
        /// The index for the top tap panel.
        /// </summary>
        private static int TopIndex = 50;

        /// <summary>
        /// The index for the back tap panel.
        /// </summary>
        private static int BackIndex = 30;

        /// <summary>
        /// Adjusts the tile sizes and position of the SimulationViewer based on the specified parameters.
        /// </summary>
        /// <param name="tileView">The CustomTileView.</param>
        /// <param name="debriefView">Indicates whether the method is called from the Stacked debrief.</param>
        /// <param name="minimizedTilePercentualSizeOfMaximizedTileWidth">The percentage of minimized tile size with respect to the maximized tile width.</param>
        public static void AdjustTileSizesAndPosition(CustomTileView tileView, bool debriefView = false, double minimizedTilePercentualSizeOfMaximizedTileWidth = 0.28)
        {
        }

        /// <summary>
        /// Adjusts the full screen item stretch of the CustomTileView based on the specified parameters.
        /// </summary>
        /// <param name="tileView">The CustomTileView.</param>
        public static void AdjustFullscreenItemStretch(CustomTileView tileView)
        {
        }
    }
}
