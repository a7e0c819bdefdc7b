/*
 * A plain value type that pairs two timeline times with a model time and records whether the point
 * is a fast forward and how many seconds it lasts; the constructor only copies its five arguments
 * into the matching fields.
 */
namespace PrivoVio.Helpers
{
    public struct TimeLineFixPoint
    {
        public long timelineTime;
        public long timelineTimeIncludingFastForwards;
        public long modelTime;
        public bool isFastForward;
        public int fastForwardSeconds;

        public TimeLineFixPoint(long timelineTime, long timelineTimeIncludingFastForwards, long modelTime,
            bool isFastForward, int fastForwardSeconds)
        {
            this.timelineTime = timelineTime;
            this.timelineTimeIncludingFastForwards = timelineTimeIncludingFastForwards;
            this.modelTime = modelTime;
            this.isFastForward = isFastForward;
            this.fastForwardSeconds = fastForwardSeconds;
        }
    }
}
