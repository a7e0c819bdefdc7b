using System;
using System.Collections.Generic;
using System.Linq;
using Zalrevel.UnifiedLogLib;


namespace PrivoVio.Helpers
{
    public static class TimeHelper
    {

        /// <summary>
        /// Ticks are 100 ns, as for DateTime and file times: 10,000,000 per second and 10,000 per
        /// millisecond.
        /// </summary>
        public const Int64 SecondTicks = 10000000;
        public const Int64 MillisecondTicks = 10000;
        /// <summary>
        /// 24 h × 3,600 s × 10,000,000 = 864,000,000,000 ticks.
        /// </summary>
        public const Int64 TwentyFourHoursTicks = 864000000000; //fra "adjustmentDateTime" blev justeret til (timestamp - 24H) format. vi har brug for at holde os ude fra DateTime.MinValue (12:00:00 midnat, 1. januar, 0001 AD ).

        /// <summary>
        /// Zero or less means not initialized, and every conversion that uses it then returns -1.
        /// </summary>
        static Int64 _adjustmentDateTime = 0;
        /// <summary>
        /// Fix points are kept in insertion order. IsWithinFastforward takes the last qualifying
        /// entry in this order, so entries should be added in ascending model time.
        /// </summary>
        static List<TimeLineFixPoint> _timeStampToTicks = new List<TimeLineFixPoint>();

        static Int64 _fastforwardSeconds = 0;
        public static Int64 FastforwardSeconds
        {
            get { return _fastforwardSeconds; }
            set { _fastforwardSeconds = value; }

        }

        public static void ClearTimeStampToTicks()
        {
            _timeStampToTicks.Clear();
        }

        public static void AddTimeStampToTicks(long timestamp, long timelineTimeIncludingFastForwards, long when_msec, bool isFastForward, int fastForwardSeconds)
        {
            _timeStampToTicks.Add(new TimeLineFixPoint(timestamp, timelineTimeIncludingFastForwards, when_msec, isFastForward, fastForwardSeconds));
        }

        public static void InitializeAdjustedDateTime(Int64 timestamp, bool forceSet = false)
        {
            // Only the first call sets the base unless forceSet is passed.
            if ((_adjustmentDateTime == 0) | forceSet)
            {
                // Example: a first timestamp T gives base T - 864,000,000,000, so T itself
                // converts to a video timestamp of 864,000,000,000 (24 h).
                _adjustmentDateTime = timestamp - TwentyFourHoursTicks;
            }
    
        }

        /// <summary>
        /// Convert log file timestamp into Silverlight video timestamp,
        /// which is actually the number of ticks, since _adjustmentTimestamp
        /// </summary>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public static long ConvertToSilverlightVideoTimeStamp(long timestamp)
        {
            // if adjustment time stamp is not yet initalized return -1
            if (_adjustmentDateTime <= 0)
                return -1;

            return (timestamp - _adjustmentDateTime);
        }

        /// <summary>
        /// Convert silverlight video timestamp into log file timestamp
        /// </summary>
        public static long ConvertFromSilverlightVideoTimeStamp(long timestamp)
        {
            // if adjustment time stamp is not yet initalized return -1
            if (_adjustmentDateTime <= 0)
                return -1;

            return (timestamp + _adjustmentDateTime);
        }

        /// <summary>
        /// Convert silverlight video timestamp into Timeline timestamp
        /// </summary>
        public static long ConvertToTimeLineTimeStamp(Int64 timestamp)
        {
            // if adjustment time stamp is not yet initalized return -1
            if (_adjustmentDateTime <= 0)
                return -1;

            // Example: base + 25,000,000 ticks is 2.5 s, which Math.Round turns into 2 because
            // halves round to even.
            return (long)Math.Round((1.0 * (timestamp - _adjustmentDateTime) / SecondTicks));
        }

        /// <summary>
        /// Convert silverlight video milliseconds to Timeline seconds
        /// </summary>
        public static int ConvertToTimeLineTimeStamp(int when_msec)
        {
            // This int overload takes milliseconds, while the long overload takes ticks; an int
            // argument selects this one. Example: 1,500 ms gives 2 s, and 2,500 ms also gives 2 s
            // because halves round to even.
            return (Int32)Math.Round(when_msec / 1000.0);
        }

        /// <summary>
        /// Convert timeline timestamp into log file timestamp
        /// </summary>
        public static long ConvertFromTimeLineTimeStamp(long timeLineTimestamp)
        {
            // if adjustment time stamp is not yet initalized return -1
            if (_adjustmentDateTime <= 0)
                return -1;

            // Inverse of the tick-to-second conversion. Sub-second precision lost there is not
            // restored.
            return (timeLineTimestamp * SecondTicks) + _adjustmentDateTime;
        }

        /// <summary>
        /// Convert timeline time into ticks.
        /// </summary>
        /// <param name="timelineTime"></param>
        /// <returns>Ticks. -1 if unable to calculate.</returns>
        /// <remarks>
        /// This is approximate: the timeline is sampled per second and may contain fast forwards,
        /// so the result is interpolated between the fix points before and after the timeline time.
        /// </remarks> 
        public static long ApproximateTicksFromTimeLine(long timelineTime)    // Approximate
        {
            // It is not possible to calculate the exact sample: The sampling is more precise in time than the timeline, so more than one exact tick value maps to the same timeline during slow parts such as no breath for long time.
            if (_timeStampToTicks.Count() <= 0)
                return -1;

            // Nearest fix point at or before timelineTime, measured on the timeline that includes
            // fast forwards.
            var before = _timeStampToTicks.Where(entry => (entry.timelineTimeIncludingFastForwards <= timelineTime)).OrderByDescending(entry => entry.timelineTimeIncludingFastForwards).FirstOrDefault();

            // There may be more than one fix point within the same timeline second,
            // so search forward for the first fix point after the timeline time with a later model time.
            List<TimeLineFixPoint> remainingFixPointsInTimelineSectors = _timeStampToTicks.Where(entry => ((entry.timelineTimeIncludingFastForwards > timelineTime) && (entry.modelTime > before.modelTime))).ToList();

            // With no later fix point the minimum falls back to 0. Otherwise the earliest later
            // model time is chosen, and among equal model times the lowest timeline position wins.
            Int64 minModelTime = remainingFixPointsInTimelineSectors.Count > 0 ? remainingFixPointsInTimelineSectors.Min(e => e.modelTime) : 0;

            TimeLineFixPoint after = remainingFixPointsInTimelineSectors.Where(entry => entry.modelTime == minModelTime).OrderBy(entry => entry.timelineTimeIncludingFastForwards).FirstOrDefault();

            // Estimate the resulting ticks
            var timelineDiff = after.timelineTimeIncludingFastForwards - before.timelineTimeIncludingFastForwards;

            // Both fix points fall in the same timeline second, so there is no slope. The earlier
            // fix point's time is returned without the fast-forward term.
            if (timelineDiff == 0)
            {
                return before.modelTime * MillisecondTicks;
            }

            var ticksDiff = after.modelTime - before.modelTime;
            if (ticksDiff == 0)
            {
                return after.modelTime * MillisecondTicks;
            }

            // modelTime is in milliseconds. Example: before at timeline 10 with 10,000 ms, after
            // at 14 with 14,000 ms, timelineTime 12 gives 100,000,000 + 2 × 4,000 × 10,000 / 4 =
            // 120,000,000 ticks. Fast-forward seconds × 10,000,000 are then added.
            return before.modelTime * MillisecondTicks + ((timelineTime - before.timelineTimeIncludingFastForwards) * ticksDiff * MillisecondTicks / timelineDiff) + (GetFastForwardSeconds(timelineTime) * SecondTicks); // Scale, so if we do all at once, we loose the rounding...
        }

        public static long GetFastForwardSeconds(long timelineTime)
        {
            int output = 0;
            // Sums every fast forward whose timelineTime, not the fast-forward-inclusive time, is
            // at or before timelineTime.
            foreach (TimeLineFixPoint fastForward in _timeStampToTicks.Where(x => x.isFastForward).Where(x => x.timelineTime <= timelineTime).ToList())
            {
                output = output + fastForward.fastForwardSeconds;
            }
            return output;
        }

        public static long GetLastFastForwardLengthInSeconds(long timelineTime)
        {
            // Length of the latest fast forward at or before timelineTime.
            return (from fastForwards in _timeStampToTicks where fastForwards.isFastForward where !(fastForwards.timelineTime > timelineTime) orderby fastForwards.timelineTime ascending select fastForwards).LastOrDefault().fastForwardSeconds;
        }

        public static bool IsWithinFastforward(Int64 modelTime, out Int64 fastForwardStart)
        {
            fastForwardStart = 0;
            var startedFastForward = _timeStampToTicks.Where(x => x.isFastForward).Where(x => x.modelTime <= modelTime).LastOrDefault();
            // Both ends of the window are exclusive, and fastForwardSeconds is scaled to ms.
            // Example: start 60,000 ms and 30 s gives true for 60,001 through 89,999.
            if (startedFastForward.isFastForward && modelTime > startedFastForward.modelTime && modelTime < (startedFastForward.modelTime + (startedFastForward.fastForwardSeconds * 1000)))
            {
                fastForwardStart = startedFastForward.modelTime;
                return true;
            }

            return false;
        }

        public static List<TimeLineFixPoint> GetFastForwards()
        {
            return _timeStampToTicks.Where(x => x.isFastForward).ToList();
        }
        
        public static long GetLogElementTypeTimeStamp(LogElementType logitem, Log eventlog, bool timeLineCompatible = true)
        {
            // A valid timestamp is used directly and, in timeline mode, shifted by Offset.
            // Otherwise the time is rebuilt from When_msec relative to the recording start, or
            // else the session start.
            if (logitem != null && logitem.IsValidTimestamp)
            {
                if (timeLineCompatible){
                    return ConvertToTimeLineTimeStamp(logitem.Timestamp+TimelineEventlogHelper.Offset);
                } else {
                    return logitem.Timestamp;
                }
            }

            if (eventlog == null)
                return 0;

            DateTime start = eventlog.SessionDateTime_UTC.AsUtcDateTime;

            // find start of the video record
            if (eventlog != null && logitem != null)
            {
                LogElementType recording_start = TimelineEventlogHelper.FindRecordingStart(eventlog);
                if (recording_start != null)
                {
                    DateTime rec_start;
                    if (recording_start.Timestamp != 0)
                    {
                        // Timestamp is read as a UTC Windows file time, matching ToFileTimeUtc on
                        // the way back.
                        rec_start = DateTime.FromFileTimeUtc(recording_start.Timestamp);
                    }
                    else
                    {
                        // A zero Timestamp falls back to the session start plus the recording
                        // start's own elapsed time.
                        rec_start = start.AddMilliseconds(recording_start.When_msec);
                    }

                    if (timeLineCompatible)
                    {
                        // This path does not add Offset, unlike the valid-timestamp path.
                        return ConvertToTimeLineTimeStamp(rec_start.AddMilliseconds(logitem.When_msec).ToFileTimeUtc());
                    }

                    return rec_start.AddMilliseconds(logitem.When_msec).ToFileTimeUtc();
                }
            }

            if (logitem != null)
            {
                if (timeLineCompatible)
                {
                    return ConvertToTimeLineTimeStamp(start.AddMilliseconds(logitem.When_msec).ToFileTimeUtc());
                }

                return start.AddMilliseconds(logitem.When_msec).ToFileTimeUtc();
            }

            return 0;
        }

        public static String FormatTime(LogElementType logItem)
        {
            return FormatTimeOnWhen_msec(logItem.When_msec);
        }


        private static String FormatTimeOnWhen_msec(int when_msec)
        {
            var time = TimeSpan.FromMilliseconds(Convert.ToDouble(when_msec));
            String template = "{0:mm}:{0:ss}";
            // Hours appear only from one hour up. hh is the hours component, so whole days are
            // dropped.
            if (time.TotalMilliseconds >= 3600000)
            {
                template = "{0:hh}:{0:mm}:{0:ss}";
            }

            // Add one second to displayed time if more than 499 delta ms
            if (time.Milliseconds > 499)
            {
                // Rounds half up at 500 ms. Seconds + 1 may be 60; TimeSpan's constructor carries
                // it into the next minute, so 59.6 s shows 01:00.
                time = new TimeSpan(time.Days, time.Hours, time.Minutes, time.Seconds + 1, 0);
            }

            return String.Format(template, time);
        }

    }
}
