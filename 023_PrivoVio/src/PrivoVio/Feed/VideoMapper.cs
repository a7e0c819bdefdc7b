// Joined from 003_BelreNix (src/BelreNix/Feed/VideoMapper.cs), the WPF port of this viewer, under the namespace this code names.
using System;
using System.Collections.Generic;
using System.Linq;
using PrivoVio.Model;

namespace PrivoVio.Feed
{
    /// <summary>
    /// Maps between the session timeline and the recorded media time. The recordings (start and end in ms from the
    /// simulation start) leave gaps where nothing was recorded: those gaps are the pauses, which the media time skips.
    /// Times are in seconds, or in 1/modifier seconds where a modifier is given (modifier = units per second).
    /// </summary>
    public class VideoMapper : IVideoMapper
    {
        private List<DeviceRecording> _recordings = new List<DeviceRecording>();

        /// <summary>
        /// A span of the timeline in seconds: a pause (nothing recorded) or a recorded part.
        /// </summary>
        public class Interval
        {
            public long StartTime { get; set; }
            public long EndTime { get; set; }
            public bool IsPause { get; set; }

            public long Length
            {
                get { return EndTime - StartTime; }
            }

            public TimeSpan Time
            {
                get { return TimeSpan.FromSeconds(Length); }
            }
        }

        public VideoMapper()
        {
            Pauses = new List<Interval>();
            Fastforwards = new List<Interval>();
        }

        /// <summary>
        /// The recordings of the session; setting them finds the pauses between them.
        /// </summary>
        public List<DeviceRecording> Recordings
        {
            get { return _recordings; }
            set
            {
                _recordings = value ?? new List<DeviceRecording>();
                Pauses = new List<Interval>();
                long covered = long.MinValue;
                foreach (var recording in _recordings.OrderBy(r => r.StartTime))
                {
                    long start = recording.StartTime / 1000, end = recording.EndTime / 1000;
                    if (covered != long.MinValue && start > covered)
                    {
                        Pauses.Add(new Interval { StartTime = covered, EndTime = start, IsPause = true });
                    }
                    covered = Math.Max(covered, end);
                }
            }
        }

        /// <summary>The gaps between the recordings, in seconds, in time order.</summary>
        public List<Interval> Pauses { get; private set; }

        /// <summary>The fast-forwarded spans of the session, in seconds.</summary>
        public List<Interval> Fastforwards { get; private set; }

        public int NumberOfPauses
        {
            get { return Pauses.Count; }
        }

        public long Minimum
        {
            get { return _recordings.Count == 0 ? 0 : _recordings.Min(r => r.StartTime) / 1000; }
        }

        public long Maximum
        {
            get { return _recordings.Count == 0 ? 0 : _recordings.Max(r => r.EndTime) / 1000; }
        }

        public long Length
        {
            get { return Maximum - Minimum; }
        }

        /// <summary>
        /// The pause or recorded part holding the time (seconds); null outside the recordings.
        /// </summary>
        public Interval GetInterval(long time)
        {
            if (_recordings.Count == 0 || time < Minimum || time > Maximum)
            {
                return null;
            }

            var pause = Pauses.FirstOrDefault(p => time >= p.StartTime && time < p.EndTime);
            if (pause != null)
            {
                return pause;
            }

            var start = Pauses.Where(p => p.EndTime <= time).Select(p => p.EndTime).DefaultIfEmpty(Minimum).Max();
            var end = Pauses.Where(p => p.StartTime > time).Select(p => p.StartTime).DefaultIfEmpty(Maximum).Min();
            return new Interval { StartTime = start, EndTime = end };
        }

        /// <summary>
        /// Timeline time to media time: the pauses before the time are taken away.
        /// </summary>
        public long MapTimeExcludePauses(long timelineTime, long modifier)
        {
            var seconds = (double)timelineTime / modifier;
            var skipped = Pauses.Where(p => p.StartTime < seconds).Sum(p => Math.Min(p.EndTime, seconds) - p.StartTime);
            return timelineTime - (long)(skipped * modifier);
        }

        public long MapTimeExcludePauses(long timelineTime)
        {
            return MapTimeExcludePauses(timelineTime, 1);
        }

        /// <summary>
        /// Media time (seconds) to timeline time: the pauses before it are added back.
        /// </summary>
        public long MapTimeIncludePauses(long time)
        {
            var result = time;
            foreach (var pause in Pauses)
            {
                if (pause.StartTime <= result)
                {
                    result += pause.Length;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the fast-forwarded spans from the log: each FastForwardStart item skips its Seconds from its time.
        /// </summary>
        public void InitializeFastforwards(Zalrevel.UnifiedLogLib.Log log)
        {
            Fastforwards = new List<Interval>();
            if (log == null || log.LogElements == null)
            {
                return;
            }

            foreach (var item in log.LogElements.LogElementCol.Where(e => e.LogItem != null && e.LogItem.FastForwardStart != null).OrderBy(e => e.When_msec))
            {
                long start = item.When_msec / 1000;
                Fastforwards.Add(new Interval { StartTime = start, EndTime = start + (long)item.LogItem.FastForwardStart.Seconds });
            }
        }

        /// <summary>
        /// Seconds fast-forwarded before the time (seconds).
        /// </summary>
        public long FastforwardSeconds(long time)
        {
            return Fastforwards.Where(f => f.StartTime < time).Sum(f => Math.Min(f.EndTime, time) - f.StartTime);
        }
    }

    public class MediaPositionArgs : EventArgs
    {
        public long Time { get; set; }
    }
}
