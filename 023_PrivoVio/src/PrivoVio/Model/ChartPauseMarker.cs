/*
 * Pairs a time position with an integer chart value for a pause marker.
 */
namespace PrivoVio.Model
{
    public class ChartPauseMarker
    {
        public double Time { get; set; }

        public int ChartValue { get; set; }
    }
}
