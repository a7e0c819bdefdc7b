/*
 * Pairs a time position with an integer chart value for a fast-forward marker.
 */
namespace PrivoVio.Model
{
    public class ChartFastForwardMarker
    {
        public double Time { get; set; }

        public int ChartValue { get; set; }
    }
}
