using System;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// The state of the one open session: who opened it, when, the clock of the caller, where its recordings go and
    /// the pauses between its recordings.
    /// </summary>
    public class SessionInfo
    {
        private TimeSpan _totalPause;
        private DateTime? _pauseStarted;

        public Guid SimulationGuid { get; set; }

        public Guid CallerGuid { get; set; }

        public DateTime? SessionCreateServerTime { get; set; }

        public DateTime? RecordingStartedServerTime { get; set; }

        /// <summary>Server time minus the caller's time when the session was created.</summary>
        public TimeSpan ClientTimeOffset { get; set; }

        /// <summary>The folder of the session's recordings.</summary>
        public string RecordingPath { get; set; }

        /// <summary>A recording stopped: a pause begins.</summary>
        public void PauseStarted()
        {
            _pauseStarted = DateTime.UtcNow;
        }

        /// <summary>A recording started: the pause before it, if any, ends.</summary>
        public void PauseEnded()
        {
            if (_pauseStarted.HasValue)
                _totalPause += DateTime.UtcNow - _pauseStarted.Value;
            _pauseStarted = null;
        }

        /// <summary>The time between the session's recordings (a pause still running counts up to now).</summary>
        public int GetTotalPauseTimeMilliseconds()
        {
            var pause = _totalPause;
            if (_pauseStarted.HasValue)
                pause += DateTime.UtcNow - _pauseStarted.Value;
            return (int)Math.Round(pause.TotalMilliseconds);
        }
    }
}
