/*
 * Keeps a report view within the application's size: on every root resize the width is capped and
 * the height is limited to 50 less than the app.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace PrivoVio.Views
{
    public partial class RQITSummaryReportView : UserControl
    {
        public RQITSummaryReportView()
        {
            InitializeComponent();
            LayoutRoot.SizeChanged += LayoutRoot_SizeChanged;
        }

        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.MaxWidth = App.Size.Width;
            LayoutRoot.MaxHeight = App.Size.Height - 50;
            // For example, an app 700 high gives the goals scroller 200, and one 400 high gives 0
            // rather than -100.
            performanceGoalsScrollViewer.Height = System.Math.Max(0, App.Size.Height - 500);
        }
    }
}
