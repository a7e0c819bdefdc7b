using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Linq;

namespace PrivoVio.Helpers
{
    public static class AutoScrollHelper
    {
        public static void ScrollRadGridViewToLogElementType(RadGridView grid, Zalrevel.UnifiedLogLib.LogElementType dataItem)
        {

            // The callback receives the realized row, so its position can only be measured once
            // the grid has brought it into view.
            grid.ScrollIntoViewAsync(dataItem, (gridRow) =>
            {
                // Any failure while measuring or scrolling is dropped, and the grid stays where
                // ScrollIntoViewAsync left it.
                try
                {
                    var window = gridRow.ParentOfType<RadGridView>();
                    if (window != null)
                    {
                        var scrollViewer = window.ChildrenOfType<GridViewScrollViewer>().FirstOrDefault();

                        //find middle of the grid box - we would like the scroll to happen there
                        var gridMiddle = grid.ActualHeight / 2;

                        //find the position of row we want to scroll into view in window relative coordinates
                        var positionInWindow = gridRow.TransformToVisual(window).Transform(new Point(0, 0));

                        //check what is the delta between row position and desired position of the row in grid
                        var delta = positionInWindow.Y - gridMiddle;

                        //apply the delta
                        var newOffset = scrollViewer.VerticalOffset + delta;
                        // Example: grid 600 high, row at Y 100, offset 50 gives 50 + (100 - 300) =
                        // -150, so clamp to the top.
                        if (newOffset < 0)
                            newOffset = 0;

                        scrollViewer.ScrollToVerticalOffset(newOffset);
                    };
                }
                catch (Exception) { }
            });

        }

       
    }
}
