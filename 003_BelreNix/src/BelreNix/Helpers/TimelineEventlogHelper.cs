/*
 * Works out where a log's recording starts in UTC ticks and turns that into an offset to the
 * separately set RecordingStart, rounded to whole seconds. Initialize tries four ways of finding
 * the start, in order, and stores the first one that works in _logRecordingStart.
 * FindRecordingStart searches in the same order but returns the log element itself. Offset is
 * derived lazily from RecordingStart and _logRecordingStart and cached, so both must be set before
 * it is first read, and Reset clears the cache.
 */
using Zalrevel.UnifiedLogLib;
using System;
using System.Linq;

namespace BelreNix.Helpers
{
    public static class TimelineEventlogHelper
    {
        private static long _recordingStart = 0;
        private static long _recordingEnd = 0;
        private static long _logRecordingStart = 0;

        /// <summary>
        /// These texts are matched with Contains, so the log text only has to include them.
        /// </summary>
        private const string DRAMEVAN_VIDEO_RECORDING_STARTED = "DRAMEVAN video recording started";  // maintain in this order for a primary/preferred/seconday search
        private const string SIMULATION_RESUMED = "Simulation resumed";  // maintain in this order for a primary/preferred/seconday search

        /// <summary>
        /// Cached result of Offset; 0 means not yet computed.
        /// </summary>
        private static long _offset = 0;

        /// <summary>
        /// RecordingEnd is left as it is.
        /// </summary>
        public static void Reset()
        {
            _recordingStart = _logRecordingStart = _offset = 0;
        }

        static public long RecordingStart
        {
            get { return _recordingStart; }
            set { _recordingStart = value; }
        }

        static public long RecordingEnd
        {
            get { return _recordingEnd; }
            set { _recordingEnd = value; }
        }

        /// <summary>
        /// Each strategy runs only if the ones before it found nothing, so the first strategy that
        /// succeeds wins.
        /// </summary>
        public static void Initialize(Log log)
        {

            // Type TRISQ
            // DRAMEVAN video recording started

            // Type Harvey or Ambu protocols
            // Simulation resumed



            bool haveValue = false;

            if (!haveValue)
                haveValue = ComputeRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(log);

            if (!haveValue)
                haveValue = ComputeRecordingStart_DRAMEVANVideoRecordingStarted_Event(log);

            if (!haveValue)
                haveValue = ComputeRecordingStart_SimulationResumed(log);

            if (!haveValue)
                haveValue = ComputeRecordingStart_FirstInstructorFeedbackTimestamp(log);

            // With no start found the log start stays 0, and Offset will not be computed from it.
            if (!haveValue)
                _logRecordingStart = 0;

        }

        /// <summary>
        /// The order here mirrors Initialize, so both pick the element from the same search, apart
        /// from the When_msec == 0 check that some of the Compute methods add.
        /// </summary>
        public static LogElementType FindRecordingStart(Log log)
        {
            // Type TRISQ

            LogElementType lowestExpired;

            lowestExpired = FindRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(log);
            if (lowestExpired != null)
                return lowestExpired;

            lowestExpired = FindRecordingStart_DRAMEVANVideoRecordingStarted_Event(log);
            if (lowestExpired != null)
                return lowestExpired;


            // Type Harvey or Ambu protocols

            lowestExpired = FindRecordingStart_SimulationResumed(log);
            if (lowestExpired != null)
                return lowestExpired;


            lowestExpired = FindRecordingStart_FirstInstructorFeedbackTimestamp(log);

            if (lowestExpired != null)
                return lowestExpired;

            return null;
        }


        private static LogElementType FindRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(Log log)
        {
            // The two orderby clauses become two successive sorts; the sort is stable, so elements
            // end up ordered by Timestamp with When_msec breaking ties, and the earliest one is
            // taken.
            return (from x in log.LogElements.LogElementCol where x.LogItem.InstructorFeedback != null && x.LogItem.InstructorFeedback.IsValidTag && x.LogItem.InstructorFeedback.Tag.Contains(DRAMEVAN_VIDEO_RECORDING_STARTED) orderby x.When_msec ascending orderby x.Timestamp ascending select x).FirstOrDefault();
        }

        private static LogElementType FindRecordingStart_DRAMEVANVideoRecordingStarted_Event(Log log)
        {
            // No ordering is applied here, so the first match in collection order is returned.
            return (from x in log.LogElements.LogElementCol where x.LogItem.event_ != null && x.LogItem.event_.EventId.Contains(DRAMEVAN_VIDEO_RECORDING_STARTED) select x).FirstOrDefault();
        }

        private static LogElementType FindRecordingStart_SimulationResumed(Log log)
        {
            // Matches on the feedback's value text rather than on a tag, using the same
            // earliest-Timestamp ordering.
            return (from x in log.LogElements.LogElementCol where x.LogItem.InstructorFeedback != null && x.LogItem.InstructorFeedback.Feedback.PrimitiveValue.Contains(SIMULATION_RESUMED) orderby x.When_msec ascending orderby x.Timestamp ascending select x).FirstOrDefault();
        }

        private static LogElementType FindRecordingStart_FirstInstructorFeedbackTimestamp(Log log)
        {
            // Any instructor feedback with a valid timestamp counts, so this is the broadest
            // search.
            return (from x in log.LogElements.LogElementCol where x.LogItem.InstructorFeedback != null && x.IsValidTimestamp orderby x.When_msec ascending orderby x.Timestamp ascending select x).FirstOrDefault();

            //take first event type which   a/  contains InstructorFeedback  b/  contains a UTC timestamp
        }


        private static bool ComputeRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(Log log)
        {
            LogElementType found = FindRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(log);
            if (found != null)
            {
                // When_msec is converted to ticks (1 ms = 10,000 ticks) and subtracted to get back
                // to the log's zero point: a Timestamp of 50,000,000 with When_msec 2000 gives
                // 50,000,000 − 20,000,000 = 30,000,000.
                _logRecordingStart = found.Timestamp - (10L * 1000 * found.When_msec);
                return true;
            }
            return false;
        }
        private static bool ComputeRecordingStart_DRAMEVANVideoRecordingStarted_Event(Log log)
        {
            LogElementType found = FindRecordingStart_DRAMEVANVideoRecordingStarted_Event(log);
            if (found != null)
            {
                _logRecordingStart = found.Timestamp - (10L * 1000 * found.When_msec);
                return true;
            }
            return false;
        }
        private static bool ComputeRecordingStart_SimulationResumed(Log log)
        {
            LogElementType found = FindRecordingStart_SimulationResumed(log);
            // Only accepted when the element sits at When_msec 0, so its own Timestamp already is
            // the log start and nothing needs subtracting.
            if (found != null && found.When_msec == 0)
            {
                _logRecordingStart = found.Timestamp;
                return true;
            }
            return false;
        }
        private static bool ComputeRecordingStart_FirstInstructorFeedbackTimestamp(Log log)
        {
            LogElementType found = FindRecordingStart_FirstInstructorFeedbackTimestamp(log);
            // Same rule as for "Simulation resumed": the element must be at When_msec 0.
            if (found != null && found.When_msec == 0)
            {
                _logRecordingStart = found.Timestamp;
                return true;
            }
            return false;
        }

        public static long Offset
        {
            get
            {
                // Computed only when both starts are positive and nothing is cached yet, so a
                // later change to RecordingStart has no effect until Reset.
                if (_offset == 0 && _recordingStart > 0 && _logRecordingStart > 0)
                {
                    // The difference is rounded to whole seconds with Math.Round's default
                    // round-half-to-even: 25,000,000 ticks (2.5 s) becomes 2 s, giving 20,000,000.
                    _offset = (long)(Math.Round((double)(_recordingStart - _logRecordingStart) / TimeHelper.SecondTicks) * TimeHelper.SecondTicks);
                }

                return _offset;
            }
        }

    }
}
