using System.Windows;
using System.Windows.Controls;

namespace BelreNix.Helpers
{
    public class ScrollViewerExtensions
    {
        /// <summary>
        /// Identifies the AutoScrollToTop dependency property.
        /// </summary>
        public static readonly DependencyProperty AutoScrollToTopProperty =
            DependencyProperty.RegisterAttached("AutoScrollToTop", typeof(bool), typeof(ScrollViewerExtensions),
            new PropertyMetadata(false, (o, e) =>
            {
                // Setting the property on anything that is not a ScrollViewer does nothing.
                var scrollViewer = o as ScrollViewer;
                if (scrollViewer == null)
                {
                    return;
                }

                if ((bool)e.NewValue)
                {
                    scrollViewer.ScrollToTop();
                    // Resetting to false makes the property a one-shot trigger. The next set to
                    // true is a real change, so it raises this callback again. The reset itself
                    // re-enters with false, which does nothing.
                    SetAutoScrollToTop(o, false);
                }
            }));

        /// <summary>
        /// Gets the auto scroll to top.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>
        /// 	<c>true</c> if if [auto scroll to top] [the specified obj]; otherwise, <c>false</c>.
        /// </returns>
        public static bool GetAutoScrollToTop(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoScrollToTopProperty);
        }

        /// <summary>
        /// Sets if [auto scroll to top].
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="value">if set to <c>true</c> [auto scroll to top].</param>
        public static void SetAutoScrollToTop(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoScrollToTopProperty, value);
        }
    }
}
