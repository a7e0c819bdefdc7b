/*
 * Carries the time of a stream discontinuity as a settable value, which HttpMediaStreamSource
 * converts before raising its own event.
 */
using System;

namespace PrivoVio.Feed.Playback
{
    public class DiscontinuityEventArgs : EventArgs
    {
        private long _time;

        public DiscontinuityEventArgs(long time)
        {
            _time = time;
        }

        public long Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }
    }
}
