using System;
using System.Linq;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Helpers
{
    /*
     * Eventlog helper functions for the timeline
     */
    public static class TimelineEventlogHelper
    {
        /// <summary>
        /// Zero in these fields means the value is not known yet; Offset is only computed once both
        /// starts are nonzero.
        /// </summary>
        private static long _recordingStart = 0;
        private static long _recordingEnd = 0;
        /// <summary>
        /// Start of the recording as derived from the event log, in ticks. Initialize sets it and
        /// Reset clears it.
        /// </summary>
        private static long _logRecordingStart = 0;

        /// <summary>
        /// Referencing to strings for different things in the eventlog
        /// </summary>
        private const string DRAMEVAN_VIDEO_RECORDING_STARTED = "DRAMEVAN video recording started";
        private const string SIMULATION_RESUMED = "Simulation resumed";

        /// <summary>
        /// Get/set to the start of the video recording
        /// </summary>
        public static long RecordingStart
        {
            get { return _recordingStart; }
            set { _recordingStart = value; }
        }

        /// <summary>
        /// Get/set to the end of the video recording
        /// </summary>
        public static long RecordingEnd
        {
            get { return _recordingEnd; }
            set { _recordingEnd = value; }
        }

        static long _offset = 0;
        public static long Offset // only now on demand
        {
            get
            {
                // The result is cached in _offset and kept until Reset, so setting RecordingStart
                // later does not change it. An offset of exactly zero looks the same as "not
                // computed" and is recomputed on each read.
                if (_offset == 0 && _recordingStart > 0 && _logRecordingStart > 0)
                {
                    // Rounded to whole seconds. Example: RecordingStart 100,000,000 and log start
                    // 84,000,000 differ by 16,000,000 ticks, which is 1.6 s and becomes 2 s, or
                    // 20,000,000 ticks. Math.Round rounds halves to even, so 2.5 s becomes 2 s.
                    _offset = (long) Math.Round((_recordingStart - _logRecordingStart) / (double)TimeHelper.SecondTicks) * TimeHelper.SecondTicks;
                }
                return _offset;
            }
        }

        /// <summary>
        /// RecordingEnd is left as it is. Call this before Initialize on a new log so the cached
        /// offset is computed again.
        /// </summary>
        public static void Reset()
        {
            long newZero = 0L;
            _logRecordingStart = newZero;
            _recordingStart = newZero;
            _offset = newZero;
        }

        /// <summary>
        /// Initialize static variables
        /// </summary>
        public static void Initialize(Log log)
        {
            // Calculate offset according to method run flags
            bool success = false;
            // Sources are tried from most to least specific. Each step runs only if the earlier
            // ones failed, and the first success sets _logRecordingStart.
            if (!success) success = ComputeRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(log);
            if (!success) success = ComputeRecordingStart_DRAMEVANVideoRecordingStarted_Event(log);
            if (!success) success = ComputeRecordingStart_SimulationResumed(log);
            if (!success) success = ComputeRecordingStart_FirstInstructorFeedbackTimestamp(log);
            
            // If no method changes _logRecordingStart, set to 0 to get a well known value
            if (!success) _logRecordingStart = 0;

        }

        /// <summary>
        /// Find LogItem for recording start according to first method flagged
        /// </summary>
        /// <param name="log"></param>
        /// <returns>LogItem for recording start found by the first method that succeeds, otherwise null</returns>
        public static LogElementType FindRecordingStart(Log log)
        {
            // Methods are tried in order; the first method that finds a LogItem wins
            LogElementType r = null;
            // Same order as Initialize, but without the When_msec == 0 rule of the last two
            // Compute methods. The element returned here may be one that Initialize turned down.
            if (r == null) r = FindRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(log);
            if (r != null) return r;
            if (r == null) r = FindRecordingStart_DRAMEVANVideoRecordingStarted_Event(log);
            if (r != null) return r;
            if (r == null) r = FindRecordingStart_SimulationResumed(log);
            if (r != null) return r;
            if (r == null) r = FindRecordingStart_FirstInstructorFeedbackTimestamp(log);
            if (r != null) return r;

            return r;
        }

        /// <summary>
        /// Find LogItem for recording start according to method specified
        /// </summary>
        /// <param name="log"></param>
        /// <returns>LogItem for DRAMEVAN_VIDEO_RECORDING_STARTED InstructorFeedback</returns>
        private static LogElementType FindRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(Log log)
        {
            // The two orderby clauses become two OrderBy calls. Because OrderBy is stable, the
            // result is sorted by Timestamp, and When_msec only breaks ties. Returns null when
            // nothing matches.
            return (from x in log.LogElements.LogElementCol
                    where
                        x.LogItem.InstructorFeedback != null &&
                        x.LogItem.InstructorFeedback.IsValidTag &&
                        x.LogItem.InstructorFeedback.Tag.Contains(DRAMEVAN_VIDEO_RECORDING_STARTED)
                    orderby x.When_msec ascending
                    orderby x.Timestamp ascending
                    select x).FirstOrDefault();
        }

        /// <summary>
        /// Find LogItem for recording start according to method specified
        /// </summary>
        /// <param name="log"></param>
        /// <returns>LogItem for first DRAMEVAN_VIDEO_RECORDING_STARTED Event</returns>

        private static LogElementType FindRecordingStart_DRAMEVANVideoRecordingStarted_Event(Log log)
        {

            // No ordering here, so the first match in collection order wins.
            return (from x in log.LogElements.LogElementCol
                    where
                        x.LogItem.event_ != null &&
                        x.LogItem.event_.EventId.Contains(DRAMEVAN_VIDEO_RECORDING_STARTED)
                    select x).FirstOrDefault();
            
        }

        /// <summary>
        /// Find LogItem for recording start according to method specified
        /// </summary>
        /// <param name="log"></param>
        /// <returns>LogItem for first SIMULATION_RESUMED InstructorFeedback</returns>

        private static LogElementType FindRecordingStart_SimulationResumed(Log log)
        {
            // Unlike the tag search above, this matches the feedback value text and does not check
            // IsValidTag.
            return (from x in log.LogElements.LogElementCol
                    where
                        x.LogItem.InstructorFeedback != null &&
                        x.LogItem.InstructorFeedback.Feedback.PrimitiveValue.Contains(SIMULATION_RESUMED)
                    orderby x.When_msec ascending
                    orderby x.Timestamp ascending
                    select x).FirstOrDefault();
            
            
        }

        /// <summary>
        /// Find LogItem for recording start according to method specified
        /// </summary>
        /// <param name="log"></param>
        /// <returns>LogItem for first InstructorFeedback timestamp valid</returns>

        /// <remarks>
        /// A standard LeadIn situation
        /// </remarks> 

        private static LogElementType FindRecordingStart_FirstInstructorFeedbackTimestamp(Log log)
        {
            // Any instructor feedback with a valid timestamp qualifies. The earliest by Timestamp,
            // then When_msec, is taken.
            return (from x in log.LogElements.LogElementCol
                    where
                        x.LogItem.InstructorFeedback != null &&
                        x.IsValidTimestamp
                    orderby x.When_msec ascending
                    orderby x.Timestamp ascending
                    select x).FirstOrDefault();
            

        }

        /// <summary>
        /// Compute start of the video record according to method specified
        /// </summary>
        /// <param name="log"></param>
        /// <returns>set to the first time of the DRAMEVAN_VIDEO_RECORDING_STARTED instructor feedback.</returns>
        private static bool ComputeRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(Log log)
        {
            var recording_start = FindRecordingStart_DRAMEVANVideoRecordingStarted_InstructorFeedback(log);
            if (recording_start != null)
            {
                // Steps back from the element's absolute time by its elapsed time. Example:
                // When_msec 2,500 subtracts 25,000,000 ticks from Timestamp.
                _logRecordingStart = recording_start.Timestamp - (recording_start.When_msec * TimeHelper.MillisecondTicks);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Compute start of the video record according to method specified
        /// </summary>
        /// <param name="log"></param>
        /// <returns>set to the first time of the DRAMEVAN_VIDEO_RECORDING_STARTED event.</returns>
        private static bool ComputeRecordingStart_DRAMEVANVideoRecordingStarted_Event(Log log)
        {
            var recording_start = FindRecordingStart_DRAMEVANVideoRecordingStarted_Event(log);
            if (recording_start != null)
            {
                _logRecordingStart = recording_start.Timestamp - (recording_start.When_msec * TimeHelper.MillisecondTicks);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compute start of the video record according to method specified
        /// </summary>
        /// <param name="log"></param>
        /// <returns>set to the first time of the SIMULATION_RESUMED InstructorFeedback with _When_msec=0.</returns>
        private static bool ComputeRecordingStart_SimulationResumed(Log log)
        {
            var recording_start = FindRecordingStart_SimulationResumed(log);
            // Only an element at elapsed time zero counts as the start. If the earliest match has
            // a nonzero When_msec, this method fails and the next one is tried.
            if (recording_start != null && recording_start.When_msec == 0)
            {
                _logRecordingStart = recording_start.Timestamp;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compute start of the video record according to method specified
        /// </summary>
        /// <param name="log"></param>
        /// <returns>set to the first time of the InstructorFeedback.</returns>
        private static bool ComputeRecordingStart_FirstInstructorFeedbackTimestamp(Log log)
        {
            var recording_start = FindRecordingStart_FirstInstructorFeedbackTimestamp(log);
            if (recording_start != null && recording_start.When_msec == 0)
            {
                _logRecordingStart = recording_start.Timestamp;
                return true;
            }
            return false;
        }
    }
}
