/*
 * Stops a recording automatically once it has run too long or the recording drive runs low on
 * space. Start launches a background task that checks once a minute until free space is no longer
 * above the stop threshold, the stopwatch passes the maximum recording time, or the task is
 * cancelled. A continuation then stops the stopwatch and raises MaxRecordingEvent, but only if it
 * was not cancelled. Stop zeroes the stopwatch and cancels the pending task. Start does not reset
 * the stopwatch, so a second Start without a Stop in between keeps counting from the earlier
 * elapsed time.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Timer used to stop the recording automatically after the max recording time has passed
    /// </summary>
    public class MaxRecordingTimer {

        /// <summary>
        /// Represents the default max recording timespan
        /// </summary>
        internal static TimeSpan DEFAULT_MAXRECORDING_TIMESPAN = new TimeSpan(2, 0, 0);
        
        private Stopwatch _stopwatch;
        private Task _task;
        private CancellationTokenSource _cancellationToken;

        /// <summary>
        /// Occurs when the max recording time have passed
        /// </summary>
        public event EventHandler MaxRecordingEvent;        

        public MaxRecordingTimer()
        {
            _stopwatch = new Stopwatch();
        }

        /// <summary>
        /// Starts recording timer, cancels any previously created tasks.
        /// </summary>
        public void Start()
        {
            _stopwatch.Start();
            if (_task != null)
            {
                _cancellationToken.Cancel();
                _task = null;
            }
            _cancellationToken = new CancellationTokenSource();
            // The closures capture this local rather than the field, so a later Start that
            // replaces _cancellationToken cannot make an older task look uncancelled.
            var cancellationToken = _cancellationToken;

            if (_task == null)
            {
                _task =
                    Task.Factory.StartNew(() =>
                    {
                        while (SystemHealthHelper.GetAmountFreeDiscSpace() > SiteConfiguration.FreeSpaceThresholdStopRecording &&
                        _stopwatch.Elapsed < SiteConfiguration.MaxRecordingTimeSpan && !cancellationToken.IsCancellationRequested)
                        {
                            // Checks are one minute apart, so the event can fire up to about a
                            // minute after a limit is crossed, and a cancellation is only noticed
                            // when the sleep ends.
                            Thread.Sleep(TimeSpan.FromMinutes(1));
                        }
                    }, _cancellationToken.Token).ContinueWith(
                       x =>
                       {
                           if(MaxRecordingEvent != null)
                           {
                               // ContinueWith runs whether the task finished, faulted or was
                               // cancelled, so this check is what stops the event from firing
                               // after Stop or a restart.
                               if (!cancellationToken.IsCancellationRequested) 
                               {
                                   _stopwatch.Stop();
                                   MaxRecordingEvent.Invoke(this, EventArgs.Empty);
                               }
                           }
                       }                      
                    );
            }
        }

        /// <summary>
        /// Cancels recording timeout task
        /// </summary>
        public void Stop()
        {
            // Reset both halts the stopwatch and zeroes it, so the next Start measures from zero.
            _stopwatch.Reset();
            if (_cancellationToken != null)
            {
                _cancellationToken.Cancel();
                _task = null;
            }
        }
    }
}
