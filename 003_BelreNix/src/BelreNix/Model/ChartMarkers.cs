using Telerik.Windows.Controls.ChartView;

namespace BelreNix.Model
{
    /// <summary>
    /// Markers placed in the charts for events/log elements which are IDebugLogElement and needs to be show up as event indicator on charts.
    /// </summary>
    public class ChartEventMarker
    {
        public double Time { get; set; }
        public int ChartValue { get; set; }
        /// <summary>
        /// Nullable. Null means the marker carries neither a positive nor a negative verdict.
        /// </summary>
        public bool? IsFeedbackPositive { get; set; }
    }

    /// <summary>
    /// Markers placed in the charts for events/log elements which are pause indictator on charts.
    /// </summary>
    public class ChartPauseMarker
    {
        /// <summary>
        /// Same time and value pair as ChartEventMarker, without the feedback flag.
        /// </summary>
        public double Time { get; set; }
        public int ChartValue { get; set; }
    }

    /// <summary>
    /// Markers placed in the charts for events/log elements which are fast forward indictator on charts.
    /// </summary>
    public class ChartFastForwardMarker
    {
        public double Time { get; set; }
        public int ChartValue { get; set; }
    }
}
