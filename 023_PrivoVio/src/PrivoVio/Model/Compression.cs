/*
 * Data record for one compression: its start in Msecs, optional rate, depth, peak and release
 * measures, an optional end time, a nullable hand-position error flag and a CompressionType.
 */
using System;

namespace PrivoVio.Model
{
    public class Compression
    {
        public long Msecs { get; set; }
        public int? CompMeanRate { get; set; }
        public double? CompDepth { get; set; }
        public long CompPeakTime { get; set; }
        public double? CompAbsolutePeakDepth { get; set; }
        public double? CompReleaseDepth { get; set; }

        public long? EndTime
        { get; set; }

        public Boolean? CompHandposError { get; set; }

        public CompressionType Type { get; set; }
    }
}
