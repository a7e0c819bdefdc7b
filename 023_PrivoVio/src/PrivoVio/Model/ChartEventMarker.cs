/*
 * Holds a chart marker's time position, its integer chart value and a nullable feedback flag.
 */
using System;

namespace PrivoVio.Model
{
    public class ChartEventMarker
    {
        public double Time { get; set; }

        public int ChartValue { get; set; }

        public Boolean? IsFeedbackPositive { get; set; }
    }
}
