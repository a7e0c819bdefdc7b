/*
 * Plain data record for one compression: a millisecond value plus optional rate, depth, peak,
 * release, end-time and hand-position measures, left null when absent.
 */
namespace BelreNix.Model
{
    public class Compression
    {
        public Compression() { }

        public long Msecs { get; set; }
        public int? CompMeanRate { get; set; }
        public double? CompDepth { get; set; }
        public long CompPeakTime { get; set; }
        public double? CompAbsolutePeakDepth { get; set; }
        public double? CompReleaseDepth { get; set; }
        public long? EndTime { get; set; }
        public bool? CompHandposError { get; set; }
        public CompressionType Type { get; set; }
    }
}
