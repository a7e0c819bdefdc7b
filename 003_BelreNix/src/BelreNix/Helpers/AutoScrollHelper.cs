using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System.Linq;
using Zalrevel.SimulationLib;
using Telerik.Windows.Controls.GridView;
using Zalrevel.UnifiedLogLib;



namespace BelreNix.Helpers
{
    /// <summary>
    /// Helper to auto scroll to a certain item in the event log.
    /// Implemented as static to be able to use functionality as extension method.
    /// </summary>
    public static class AutoScrollHelper
    {
        /// <summary>
        /// This method scrolls the grid so that the row of the given dataItem is placed in the middle of the grid.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="dataItem"></param>
        public static void ScrollRadGridViewToLogElementType(RadGridView grid, LogElementType dataItem)
        {
            // The callback runs once the row for dataItem exists, so its position can be measured
            // only there.
            grid.ScrollIntoViewAsync(dataItem, gridRow =>
            {
                    try
                    {
                        var radGridView = gridRow.ParentOfType<RadGridView>();
                        if (radGridView != null)
                        {
                            var scrollViewer = (ScrollViewer) radGridView
                                .ChildrenOfType<GridViewScrollViewer>()
                                .FirstOrDefault();
                        
                            var gridHeight = grid.ActualHeight;
                        
                            var middle = gridHeight / 2;
                        
                            // The row's top edge in grid coordinates gives its distance from the
                            // visible top.
                            var absolutPosition = gridRow.TransformToVisual(radGridView)
                                .Transform(new Point(0, 0));
                        
                            // Offset 1000, height 400 (middle 200), row at Y 350: scroll to 1000 +
                            // 150 = 1150, centring the row.
                            var y = absolutPosition.Y - middle;
                            var verticalScrollPosition = scrollViewer.VerticalOffset + y;
                            // Rows near the start give a negative target, e.g. 50 + (100 - 200) =
                            // -50; it becomes 0.
                            if (verticalScrollPosition < 0)
                            {
                                verticalScrollPosition = 0;
                            }
                            scrollViewer.ScrollToVerticalOffset(verticalScrollPosition);

                        }
                    }
                    catch (Exception)
                    {
                    }
            });
        }

        /// <summary>
        /// This method scrolls a ListView to the corresponding dataItem.
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="dataItem"></param>
        public static void ScrollListViewToLogElementType(ListView listView, LogElementType dataItem)
        {
           // Unlike the grid version, this only brings the item into view and does not centre it.
           listView.ScrollIntoView(dataItem);
        }
    }
}
