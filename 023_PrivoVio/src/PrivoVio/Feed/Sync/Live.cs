/*
 * Keeps several media players in step by pausing them, moving their playback positions toward the
 * most advanced one, and resuming them after a delay. Players are registered through AddPlayer and
 * RemovePlayer as View wrappers in a shared list. A DispatcherTimer counts ticks and runs Sync
 * once the count reaches five; Reset must be called before another sync can happen. Sync picks one
 * of two strategies depending on App.IsSimViewer, and each strategy starts a one-shot
 * DispatcherTimer that plays every view again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Dramevan.Shared;
using PrivoVio.Model;
using PrivoVio.Utilities;
using PrivoVio.ViewModels;

namespace PrivoVio.Feed.Sync
{
    public class Live : ILive
    {
        #region Fields

        private DispatcherTimer _timer;
        /// <summary>
        /// Guards _views while AddPlayer and RemovePlayer change it.
        /// </summary>
        private object _lockObject = new object();
        private List<View> _views = new List<View>();
        private int _numberOfMediaElements;
        /// <summary>
        /// Counts ticks seen while at least two views are registered; Sync runs only when it equals
        /// 5, so it fires once and then stays idle until Reset sets it back to zero.
        /// </summary>
        private long _timerTicks = 0;

        #endregion

        #region CTR
        public Live(TimeSpan checkInterval, bool enable)
        {
            _timer = new DispatcherTimer();
            _timer.Interval = checkInterval;
            _timer.Tick += _timer_Tick;

            // Without enable the timer stays stopped until Start is called.
            if (enable)
                Start();
        }
        #endregion

        public void Initialize(int numberOfMediaElements)
        {
            _numberOfMediaElements = numberOfMediaElements;
        }

        public void Start()
        {
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }

        public bool IsEnabled { get { return _timer.IsEnabled; } }

        public void AddPlayer(PlayerViewModel viewModel, string name)
        {
            lock (_lockObject)
            {
                this._views.Add(new View(viewModel, name));
            }
        }

        /// <summary>
        /// Removes only the first entry whose view model is the same reference; the break leaves
        /// the loop right after Remove, because continuing to enumerate a modified List would
        /// throw.
        /// </summary>
        public void RemovePlayer(PlayerViewModel viewModel)
        {
            lock (_lockObject)
            {
                foreach (View view in this._views)
                {
                    if (viewModel == view.ViewModel)
                    {
                        this._views.Remove(view);
                        break;
                    }
                }
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // Returning here also skips the increment, so the count only advances while two or
            // more players exist.
            if (_views.Count < 2)          // Not enough streams to synchronize.
                return;

            // Example: with a one-second interval and two players, the ticks counted as 0 through
            // 4 do nothing and the sixth tick syncs; later ticks see 6, 7 and so on and never sync
            // again until Reset.
            if (_timerTicks == 5 &&
                _timerTicks > 0)
            {
                Sync();
            }
            _timerTicks++;
        }

        public void Reset()
        {
            _timerTicks = 0;
        }

        private void Sync()
        {
            if (!App.IsSimViewer)
            {
                // The toast is posted through the dispatcher with BeginInvoke, so it is shown
                // asynchronously and does not delay the pause below.
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.ToastNotification.ShowMessage(AppResources.LiveSynchingMessage, 0, 1);
                });
            }
            // All players are paused before positions are read or changed, so the positions
            // compared below stay fixed while they are aligned.
            _views.ForEach(view => view.Pause());

            if (App.IsSimViewer)
            {
                SyncSessionViewer();
            }
            else
            {
                SyncSimViewServer();
            }
        }

        private void SyncSimViewServer()          // Servers sync to the stream with its current timestamp; 
        {                                       // meaning all streams render to their current frames
            // Views more than App.BufferingTime seconds behind the leader are left where they are;
            // newMaxTimespan ends as the smallest position among the views within that window.
            var maxTimespan = _views.Max(view => view.Position);
            var newMaxTimespan = maxTimespan;

            var audioDevices = _views.Where(view => view.ViewModel.DeviceType == DeviceType.IpMicrophone);
            var ipCameraDevices = _views.Where(view => view.ViewModel.DeviceType == DeviceType.IpCamera);
            var usbCameraDevices = _views.Where(view => view.ViewModel.DeviceType == DeviceType.UsbCamera);
            var usbMicDevices = _views.Where(view => view.ViewModel.DeviceType == DeviceType.UsbMicrophone);
            var patientMonitorDevices = _views.Where(view => view.ViewModel.DeviceType == DeviceType.ZalrevelPatientMonitor);

            foreach (var streamPlayer in this._views)
            {
                if ((maxTimespan - streamPlayer.Position).TotalSeconds < App.BufferingTime)
                {
                    if (streamPlayer.Position < newMaxTimespan)
                        newMaxTimespan = streamPlayer.Position;

                    if (audioDevices != null)
                    {
                        if (streamPlayer.Position != maxTimespan)
                            streamPlayer.Position = maxTimespan;
                    }
                    else
                    {
                        streamPlayer.Position = maxTimespan;
                    }
                }
            }

            // Example: positions 10.0 s and 9.2 s, both within the window, give an 800 ms wait;
            // 10.0 s and 9.7 s give 300 ms, which is raised to the 500 ms minimum.
            TimeSpan timeSpanDelta = maxTimespan.Subtract(newMaxTimespan);
            int sleep = (int)timeSpanDelta.TotalMilliseconds;
            // Always force a minimum wait time, so the video encoding remains in sync.
            // If this wait time is decreased, it is possible, the frames
            // will fall out of sync
            var resumeTimer = new DispatcherTimer();
            resumeTimer.Interval = TimeSpan.FromMilliseconds(sleep < 500 ? 500 : sleep);
            // The handler stops its own timer, so it plays the views once per sync.
            resumeTimer.Tick += (s, args) =>
            {
                resumeTimer.Stop();
                _views.ForEach(view => view.Play());
            };
            resumeTimer.Start();
        }

        private void SyncSessionViewer()     // Viewers dont' care about synching exact timestamps
        {                                       // So they sync to the most advanced player and go from there.
                                                // This allows the other players to keep up
            _views.ForEach(view => view.Pause());

            // Every view jumps to the leader's position, and the gap between leader and slowest
            // view sets the pause before playback resumes.
            var maxTimespan = _views.Max(view => view.Position);
            var minTimespan = _views.Min(view => view.Position);

            _views.ForEach(view => view.Position = maxTimespan);

            TimeSpan timeSpanDelta = maxTimespan.Subtract(minTimespan);
            var resumeTimer = new DispatcherTimer();
            // The wait is the gap capped at 1000 ms: 12.4 s and 12.0 s give 400 ms, while 15 s and
            // 12 s give 1000 ms.
            resumeTimer.Interval = TimeSpan.FromMilliseconds((int)timeSpanDelta.TotalMilliseconds > 1000 ? 1000 : (int)timeSpanDelta.TotalMilliseconds);
            resumeTimer.Tick += (s, args) =>
            {
                resumeTimer.Stop();
                _views.ForEach(view => view.Play());
            };
            resumeTimer.Start();
        }
    }
}
