using Zalrevel.UnifiedLogLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelreNix.Helpers
{
    public struct TimeLineFixPoint
    {
        public long timelineTime;
        public long timelineTimeIncludingFastForwards;
        public long modelTime;
        public bool isFastForward;
        public int fastForwardSeconds;

        public TimeLineFixPoint(long timelineTime, long timelineTimeIncludingFastForwards, long modelTime, bool isFastForward, int fastForwardSeconds)
        {
            this.timelineTime = timelineTime;
            this.timelineTimeIncludingFastForwards = timelineTimeIncludingFastForwards;
            this.modelTime = modelTime;
            this.isFastForward = isFastForward;
            this.fastForwardSeconds = fastForwardSeconds;
        }
    }
    public static class TimeHelper
    {
        public const long SecondTicks = 10000000; // 1000*1000*10;  // UTC filetime precision
        public const long MillisecondTicks = 10000;
        public const long TwentyFourHoursTicks = 864000000000L;

        private static long _adjustmentDateTime = 0;
        private static List<TimeLineFixPoint> _timeStampToTicks = new List<TimeLineFixPoint>();
        private static long _fastforwardSeconds = 0;

        public static void ClearTimeStampToTicks()
        {
            _timeStampToTicks.Clear();
        }

        public static void AddTimeStampToTicks(long timestamp, long timelineTimeIncludingFastForwards, long when_msec, bool isFastForward, int fastForwardSeconds)
        {
            _timeStampToTicks.Add(new TimeLineFixPoint(timestamp, timelineTimeIncludingFastForwards, when_msec, isFastForward, fastForwardSeconds));
        }

        public static void InitializeAdjustedDateTime(long timestamp, bool forceSet = false)
        {
            // timestamp is in UTC ticks,
            // silverlight's video starts at 0,
            // so the adjustment factor is start - UTC ticks
            if (_adjustmentDateTime == 0 || forceSet)
            {
                _adjustmentDateTime = timestamp - TimeHelper.TwentyFourHoursTicks; // 24 hours
            }
        }

        public static long ConvertToSilverlightVideoTimeStamp(long timestamp)
        {
            if (_adjustmentDateTime <= 0)
            {
                return -1;
            }
            else
            {
                return (timestamp - _adjustmentDateTime);
            }
        }

        public static long ConvertFromSilverlightVideoTimeStamp(long timestamp)
        {
            if (_adjustmentDateTime <= 0)
            {
                return -1;
            }
            else
            {
                return (timestamp + _adjustmentDateTime);
            }
        }

        public static long ConvertToTimeLineTimeStamp(long timestamp)
        {
            // timestamp is in UTC ticks,
            // silverlight's video starts at 0,
            // timeline starts our clocks at 0
            // so the adjustment factor is start - UTC ticks
            //remember to get it back: _adjustmentDateTime + stamp
            if (_adjustmentDateTime <= 0)
            {
                return -1;
            }
            else
            {
                return (long)(Math.Round((double)(timestamp - _adjustmentDateTime) / TimeHelper.SecondTicks));
            }
        }

        public static int ConvertToTimeLineTimeStamp(int when_msec)
        {
            return (int)(Math.Round((double)(when_msec) / 1000));
        }

        public static long ConvertFromTimeLineTimeStamp(long timeLineTimestamp)
        {
            // timestamp is here NOT in UTC ticks, but rather in seconds
            // silverlight's video starts at 0,
            // timeline starts our clocks at 0
            // so the adjustment factor is start - UTC ticks
            if (_adjustmentDateTime <= 0)
            {
                return -1;
            }
            else
            {
                return (timeLineTimestamp * TimeHelper.SecondTicks) + _adjustmentDateTime;
            }
        }

        public static long ApproximateTicksFromTimeLine(long timelineTime)
        {
            // Find the closest entry


            if (_timeStampToTicks.Count() < 0)
                return -1;


            TimeLineFixPoint before = (from entry in _timeStampToTicks where entry.timelineTimeIncludingFastForwards <= timelineTime orderby entry.timelineTimeIncludingFastForwards descending select entry).FirstOrDefault();


            // ****** gather close time series points

            // Restrict to entries after timelineTime with a later model time than before
            var entriesThatFollows = (from entry in _timeStampToTicks
                                      where entry.timelineTimeIncludingFastForwards > timelineTime &&
                                                      entry.modelTime > before.modelTime
                                      select entry).ToList();
            // Fall back to 0 if no entries...
            long after_minModelTime = entriesThatFollows.Count > 0 ? entriesThatFollows.Min(e => e.modelTime) : 0;

            // we have high and low timelineTimes and modelTimes; do linear interpolation...
            TimeLineFixPoint after = (from entry in entriesThatFollows where entry.modelTime == after_minModelTime orderby entry.timelineTimeIncludingFastForwards select entry).FirstOrDefault();

            // ************** interpolate from before and after

            long timeDiff = after.timelineTimeIncludingFastForwards - before.timelineTimeIncludingFastForwards;

            // Don't devide by zero!
            if (timeDiff == 0)
            {
                return before.timelineTimeIncludingFastForwards * MillisecondTicks;
            }



            // round the modelTime, to align better with possible fractions of seconds from where the video stamps are derived
            // => otherwise we got lots of abrupt jumps (up and down) in the timeline, which look bad and disturbing/audio-cracking

            long after_modelTimeRounded = (after.modelTime % 1000) >= 500 ? (after.modelTime + 1000 - after.modelTime % 1000) : (after.modelTime - after.modelTime % 1000);
            long before_modelTimeRounded = (before.modelTime % 1000) >= 500 ? (before.modelTime + 1000 - before.modelTime % 1000) : (before.modelTime - before.modelTime % 1000);
            long modelTimeDiff = after_modelTimeRounded - before_modelTimeRounded;



            // Don't devide by zero!
            if (modelTimeDiff == 0)
            {
                return (before_modelTimeRounded * MillisecondTicks) + (GetFastForwardSeconds(timelineTime) * SecondTicks);
            }


            return ((long)1 * before_modelTimeRounded * MillisecondTicks + ((long)1 * (timelineTime - before.timelineTimeIncludingFastForwards) * modelTimeDiff * MillisecondTicks) / timeDiff) + (GetFastForwardSeconds(timelineTime) * SecondTicks);
        }

        public static long GetFastForwardSeconds(long timelineTime)
        {
            int fastForwards = 0;
            var fastForwardList = (from x in _timeStampToTicks where x.isFastForward & !(x.timelineTime > timelineTime) select x).ToList();
            foreach (TimeLineFixPoint fastforward in fastForwardList)
            {
                fastForwards += fastforward.fastForwardSeconds;
            }
            return fastForwards;
        }

        public static long GetLastFastForwardLengthInSeconds(long timelineTime)
        {
            var lastFastForward = (from x in _timeStampToTicks where x.isFastForward & !(x.timelineTime > timelineTime) orderby x.timelineTime select x).LastOrDefault();

            return lastFastForward.fastForwardSeconds;
        }

        public static bool IsWithinFastforward(long modelTime, out long fastForwardStart)
        {
            fastForwardStart = 0;
            TimeLineFixPoint before = (from x in _timeStampToTicks where x.isFastForward & !(x.modelTime > modelTime) select x).LastOrDefault();

            if (before.isFastForward && modelTime > before.modelTime && modelTime < before.modelTime + before.fastForwardSeconds * 1000)
            {
                fastForwardStart = before.modelTime;
                return true;
            }

            return false;
        }
        public static List<TimeLineFixPoint> GetFastForwards()
        {
            var fastForwardList = (from x in _timeStampToTicks where x.isFastForward select x).ToList();
            return fastForwardList;
        }

        public static long FastforwardSeconds
        {
            set { _fastforwardSeconds = value; }
            get { return _fastforwardSeconds; }
        }

        // Used in getting parsed dialog lists, but not for timelines
        public static long GetLogElementTypeTimeStamp(LogElementType logitem, Log eventlog, bool timeLineCompatible = true)
        {
            if (logitem != null && logitem.IsValidTimestamp)
                if (timeLineCompatible)
                    return TimeHelper.ConvertToTimeLineTimeStamp(logitem.Timestamp + TimelineEventlogHelper.Offset);
                else
                    return logitem.Timestamp;


            var sessionDateTime = eventlog.SessionDateTime_UTC.AsUtcDateTime; // do NOT convert to local time

            if (eventlog != null && logitem != null)
            {
                LogElementType simulationStart = TimelineEventlogHelper.FindRecordingStart(eventlog);
                if (simulationStart != null)
                {
                    // the recording start element may lack a timestamp; then its when_msec is added to the session time

                    // EXPENSIVE COMPUTE!!! - this takes > 1 ms !!!

                    DateTime relativeTimeMs;
                    if (simulationStart.Timestamp != 0)
                        relativeTimeMs = DateTime.FromFileTimeUtc(simulationStart.Timestamp);
                    else
                        relativeTimeMs = sessionDateTime.AddMilliseconds(simulationStart.When_msec);
                    if (timeLineCompatible)
                        return TimeHelper.ConvertToTimeLineTimeStamp(relativeTimeMs.AddMilliseconds(logitem.When_msec).ToFileTimeUtc());
                    else
                        return relativeTimeMs.AddMilliseconds(logitem.When_msec).ToFileTimeUtc();
                }
            }
            if (logitem != null)
            {
                if (timeLineCompatible)
                    return TimeHelper.ConvertToTimeLineTimeStamp(sessionDateTime.AddMilliseconds(logitem.When_msec).ToFileTimeUtc());
                else
                    return sessionDateTime.AddMilliseconds(logitem.When_msec).ToFileTimeUtc();
            }

            return 0;
        }

        public static string FormatTime(LogElementType logItem)
        {
            return FormatTimeOnWhen_msec(logItem.When_msec);
        }

        private static string FormatTimeOnWhen_msec(int when_msec)
        {
            TimeSpan t = TimeSpan.FromMilliseconds(Convert.ToDouble(when_msec));
            System.String fm = "{0:mm}:{0:ss}";

            // hours are only shown from one hour and up
            if (t.TotalMilliseconds >= 3600000)
            {
                fm = "{0:hh}:{0:mm}:{0:ss}";
            }

            // Be sure to round the time shown to full seconds if in doubt

            if (t.Milliseconds > 499)
            {
                t = new TimeSpan(t.Days, t.Hours, t.Minutes, t.Seconds + 1, 0);
            }

            return string.Format(fm, t);
        }
    }
}
