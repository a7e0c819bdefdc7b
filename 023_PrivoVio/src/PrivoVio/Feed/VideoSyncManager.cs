/*
 * Keeps several media players aligned to one chosen main player; the others are video elements or
 * audio-capture players driven through JavaScript on the host page. Play waits on a background
 * worker until the active video sources signal readiness. InternalPlay then positions every player
 * at the main position, starts them and starts a DispatcherTimer. Each tick skips timeline pauses
 * through the Mapper, advances audio-capture files, raises the position event, detects a stalled
 * end of recording and moves out-of-tolerance slaves back to the main position. Ticks and seeks
 * share _forceSync, _syncTick and the audio file index.
 */
namespace PrivoVio.Feed
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Browser;
    using System.Windows.Threading;

    using Caliburn.Micro;
    using PrivoVio.Helpers;
    using PrivoVio.Messages;
    using PrivoVio.Model;
    using PrivoVio.ViewModels.Interfaces;

    #endregion

    /// <summary>
    /// This class synchronizes the media of all slide show items shown on the screen.
    /// </summary>
    public class VideoSyncManager : PropertyChangedBase, IVideoSyncManager
    {
        #region

        /// <summary>
        /// One day (86400 s) serves as the media timeline origin. InternalPlay falls back to it
        /// when the main player has no media, and audio seek seconds are measured from it.
        /// </summary>
        private const double SILVERLIGHT_START_TIME_IN_SECONDS = 86400D;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoSyncManager"/> class.
        /// </summary>
        /// <param name="mediaSyncCheckInterval">The online media sync check interval.</param>
        /// <param name="minimumAdjustmentInterval">the minimum adjustment interval.</param>
        /// <param name="useComputedLatencies">Use computed latencies.</param>
        /// <param name="tracer">The tracer.</param>
        /// <param name="eventaggregator">The eventaggregator.</param>
        public VideoSyncManager(TimeSpan mediaSyncCheckInterval, TimeSpan minimumAdjustmentInterval, bool useComputedLatencies, IDiagnosticsTracer tracer, IEventAggregator eventaggregator)
        {
            _tracer = tracer;
            _events = eventaggregator;

            _mediaAdjustmentInterval = minimumAdjustmentInterval;
            _useComputedLatencies = useComputedLatencies;

            // Entries are added only through AddPlayer and removed only by Reset.
            MediaPlayers = new ObservableCollection<SlavePlayer>();

            /* We use the dispatchertimer instead of backgroundtimer because the alarm method uses a
             * function that is not thread safe. */
            Timer = new DispatcherTimer();
            // This interval sets how often timer_Tick checks and corrects drift.
            Timer.Interval = mediaSyncCheckInterval;
            Timer.Tick += timer_Tick;

            // The worker keeps the blocking readiness wait of up to 8 s inside DoWork; its
            // completion handler then calls InternalPlay.
            _worker = new BackgroundWorker();
            _worker.DoWork += WorkerDoWork;
            _worker.RunWorkerCompleted += WorkerDoWorkCompleted;
            _worker.WorkerSupportsCancellation = true;
        }

        private void WorkerDoWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // InternalPlay runs whether or not every source became ready within the timeout; the
            // result is only traced.
            bool isImageReady = (bool)e.Result;
            _tracer.Debug("VideoSyncManager", "WaitForMediaInitialized - wait is over=" + isImageReady);
            InternalPlay();
        }

        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = WaitForMediaInitialized();
        }
        #endregion

        #region Properties

        /// <summary>
        /// The mapper converts positions to pause-free timeline time and computes fast-forward
        /// seconds for Start, Seek and each tick.
        /// </summary>
        private VideoMapper _mapper = new VideoMapper();
        public VideoMapper Mapper
        {
            get { return _mapper; }
            set { _mapper = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [is playing].
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                // Reading MainPlayer here can trigger lazy selection of the main player.
                if (MainPlayer != null && MainPlayer.Media != null && MainPlayer.Media.CurrentState == System.Windows.Media.MediaElementState.Playing)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets or sets the media players.
        /// </summary>
        private ObservableCollection<SlavePlayer> MediaPlayers { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the player to this manager.
        /// </summary>
        /// <param name="player">The ISyncViewModel.</param>
        /// <param name="tolerance">The tolerance.</param>
        public void AddPlayer(ISyncViewModel player, TimeSpan tolerance)
        {
            /* If player already added, just update the URI */
            lock (this)
            {
                // Players are matched by reference. A player that is already registered is left
                // unchanged, so the tolerance from its first AddPlayer call stays.
                if (IsAdded(player))
                {
                    return;
                }

                MediaPlayers.Add(new SlavePlayer { PlayerView = player, Tolerance = tolerance });
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines if the specified player is main.
        /// </summary>
        /// <param name="syncPlayer">The player.</param>
        /// <returns>The player main, slave status.</returns>
        public string PlayerType(ISyncViewModel syncPlayer)
        {
            var result = MediaPlayers.Where(p => p.PlayerView == syncPlayer).ToList();

            if (result.Count > 0)
            {
                // Returns the Type string of the first matching entry, which SelectBestMainPlayer
                // sets to "Main" or "Slave".
                return result[0].Type;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the sync status.
        /// </summary>
        /// <param name="syncPlayer">The sync player.</param>
        /// <returns></returns>
        public string SyncStatus(ISyncViewModel syncPlayer)
        {
            var result = MediaPlayers.Where(p => p.PlayerView == syncPlayer).ToList();

            if (result.Count > 0)
            {
                // Delegates to the entry, passing the main player and the latency mode so the
                // status can compare against them.
                return result[0].SyncStatus(MainPlayer, _useComputedLatencies);
            }

            return "Not initialized";
        }

        public void MediaReady(ISyncViewModel model)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether the specified new player has been added.
        /// </summary>
        /// <param name="newPlayer">The new player.</param>
        /// <returns><b>true</b> if the specified new player is added; otherwise, <b>false</b>.</returns>
        private bool IsAdded(ISyncViewModel newPlayer)
        {
            return MediaPlayers.Any(p => p.PlayerView == newPlayer);
        }

        /// <summary>
        /// Waits for media initialized.
        /// Returns true if all players are ready within 8 seconds.
        /// </summary>
        /// <returns></returns>
        private bool WaitForMediaInitialized()
        {
            // Active flags are refreshed first so players still loading are not waited on.
            UpdateActiveStateForAllPlayers();

            var handles = new List<System.Threading.WaitHandle>();

            foreach (var p in MediaPlayers)
            {
                // Audio-capture players have no handle to wait on; they are played through
                // JavaScript instead.
                if (p.IsActive && !p.IsAudioCapture)
                {
                    handles.Add(p.PlayerView.SourceIsReady);
                }
            }

            if (handles.Count == 0)
            {
                _tracer.Debug("VideoSyncManager", "WaitForMediaInitialized nothing to wait for!");
                // With no handles the method returns false at once, and the completion handler
                // still plays.
                return false;
            }

            _tracer.Debug("VideoSyncManager", "WaitForMediaInitialized is waiting on handles to complete.");

            // WaitAll returns false if any handle stays unsignalled for 8000 ms.
            return System.Threading.WaitHandle.WaitAll(handles.ToArray(), 8000);
        }

        public void Play()
        {
            // Play is ignored while a previous wait is still running or when no main player can be
            // found.
            if (_worker != null && !_worker.IsBusy && MainPlayer != null)
            {
                _worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Plays this instance.
        /// </summary>
        private void InternalPlay()
        {
            if (MainPlayer == null)
            {
                return;
            }

            var time = TimeSpan.Zero;
            // Default start time is the timeline origin; it is replaced by the main player's
            // position when one is available.
            time = new TimeSpan(Convert.ToInt64(SILVERLIGHT_START_TIME_IN_SECONDS * TimeSpan.TicksPerSecond));

            try
            {
                if (MainPlayer.Media != null)
                {
                    var h = MainPlayer.Media.Position;
                    time = MainPlayer.Media.Position;
                }
                else
                {
                    // When the main player has no media element, this blocks for 2 s and then
                    // selects the main player again. Any exception here, such as selection on an
                    // empty list, shows as a toast and leaves time unchanged.
                    System.Threading.Thread.Sleep(2000);
                    MainPlayer = SelectBestMainPlayer();
                    if (MainPlayer.Media != null)
                    {
                        time = MainPlayer.Media.Position;
                    }
                }
            }
            catch (System.Exception ex)
            {
                    PrivoVio.Utilities.Globals.ToastNotification.ShowMessage("SelectBestMainPlayer: " + ex.Message, 0, 5.0);
            }

            try
            {
                // Every valid player is positioned first, before any starts, so all start from the
                // same instant.
                foreach (var player in MediaPlayers)
                {
                    if (player.IsValid)
                    {
                        player.PlayerView.Media.Position = time;
                    }
                }

                foreach (var player in MediaPlayers)
                {
                    if (player.IsAudioCapture)
                    {
                        int seekSeconds = 0;

                        // Audio seconds are counted from the origin after pauses are removed. For
                        // example, if time is 86490 s and the mapper returns 86470, seekSeconds is
                        // 70.
                        if (time.TotalSeconds >= SILVERLIGHT_START_TIME_IN_SECONDS)
                        {
                            var et = time.TotalSeconds;
                            seekSeconds = Convert.ToInt32(Mapper.MapTimeExcludePauses(((long)et), 1) - SILVERLIGHT_START_TIME_IN_SECONDS);
                        }

                        string audioFilename = null;

                        // Find the audio file.
                        int index = 0;
                        var timestampmin = player.PlayerView.TimestampMin;
                        // The walk goes through files ordered by Start, in whole seconds. The
                        // first file is measured from TimestampMin and the others from their own
                        // Start. For example, with 60 s and 120 s files and 70 s, the first is
                        // skipped and playback starts 10 s into the second.
                        foreach (var file in player.PlayerView.Files.OrderBy(x => x.Start))
                        {
                            var duration = (file.End - (index == 0 ? timestampmin : file.Start)) / TimeSpan.TicksPerSecond;
                            if (seekSeconds < duration)
                            {
                                _currentAudioCaptureFileIndex = index;
                                break;
                            }

                            seekSeconds -= (int)duration;
                            index++;
                        }

                        var seekSecondsString = seekSeconds.ToString();
                        audioFilename = player.PlayerView.Files.OrderBy(x => x.Start).ElementAt(_currentAudioCaptureFileIndex).Id + ".mp3";

                        // Calls the page's playAudioCaptureFile function with the path, the file
                        // name and the offset in seconds.
                        HtmlPage.Window.Invoke("playAudioCaptureFile", new string[] { player.PlayerView.SsxPath, audioFilename, seekSecondsString });
                    }
                    else if (player.IsValid)
                    {
                        player.PlayerView.Media.Play();
                    }
                }
            }
            catch (System.Exception ex)
            {
                PrivoVio.Utilities.Globals.ToastNotification.ShowMessage("player Files: " + ex.Message, 0, 5.0);
            }

            try
            {
                this.Start(time);
            }
            catch (System.Exception ex)
            {
                PrivoVio.Utilities.Globals.ToastNotification.ShowMessage("Start: " + ex.Message, 0, 5.0);
            }

            // Forcing a sync makes the next tick move every slave regardless of tolerance. IsBusy
            // clears the flag Seek sets when it resumes playback.
            _forceSync = true;
            _tracer.Debug("VideoSyncManager", "Play");
            IsBusy = false;
        }


        public bool IsStarted
        {
            get
            {
                return Timer.IsEnabled;
            }
        }
        public void Start(TimeSpan mainMediaTime)
       {
            /* Main loop for sync */
                Timer.Start();
            // The event is raised without a null check, so a subscriber must be attached before
            // Start; InternalPlay catches the failure otherwise.
            long currTime = Mapper.MapTimeExcludePauses(mainMediaTime.Ticks, TimeSpan.TicksPerSecond);
            OnMediaPositionChangedEvent(this, new MediaPositionArgs { Time = currTime });
        }

        public void Pause(Action callback = null)
        {
            // The timer stops first so no tick re-syncs players while they are being paused.
            Timer.Stop();

            foreach (var player in MediaPlayers)
            {
                if (player.IsAudioCapture)
                {
                    HtmlPage.Window.Invoke("pauseAudioCaptureFile");
                }
                else if (player.IsValid)
                {
                    player.PlayerView.Media.Pause();
                }
            }

            _tracer.Debug("VideoSyncManager", "Pause");

            if (callback != null)
            {
                callback();
            }
        }

        public void Stop(Action callback = null)
        {
           Timer.Stop();

            // Only players reporting IsValid are stopped; audio-capture players receive no call
            // here.
            foreach (var player in MediaPlayers.Where(player => player.IsValid))
            {
                player.PlayerView.Media.Stop();
            }

            _tracer.Debug("VideoSyncManager", "Stop");

            if (callback != null)
            {
                callback();
            }
        }

        private bool _streamHasBeenSeeked = false;
        public void Seek(long position, bool pauseAfterSeek)
        {
            _streamHasBeenSeeked = true;

            _tracer.Debug("Seek", "*****************************************************************************************************");
            // Stopping the timer keeps ticks from correcting players mid-seek. The tick counter
            // resets so ComputeLatencies can force a sync again at tick 10.
            Timer.Stop();

            _syncTick = 0;
            double seekSeconds = 0;

            if (position > 0)
            {
                var mainplayer = MediaPlayers.Where(p => p.Type == "Main").ToList();
                if (mainplayer.Count > 0)
                {
                    var timestampmin = mainplayer[0].PlayerView.TimestampMin;
                }
            }

            // Busy is raised only when playback resumes; InternalPlay clears it once playing.
            if(pauseAfterSeek == false)
                IsBusy = true;

            foreach (var player in MediaPlayers)
            {                
                if (player.PlayerView == null)
                {
                    continue;
                }

                if (player.IsAudioCapture)
                {
                    string audioFilename = null;

                    // At position 0 seekSeconds stays 0, which selects the start of the first
                    // file.
                    if (position > 0)
                    {
                        var ct = TimeHelper.ConvertToSilverlightVideoTimeStamp(position) / TimeSpan.TicksPerSecond;
                        // Like InternalPlay, but the result stays a double, so fractional seconds
                        // carry into the file walk and the JavaScript call.
                        seekSeconds = Mapper.MapTimeExcludePauses(ct, 1) - SILVERLIGHT_START_TIME_IN_SECONDS;
                    }

                    // Find the audio file based on the seek seconds.
                    int index = 0;
                    foreach (var file in player.PlayerView.Files.OrderBy(x => x.Start))
                    {
                        var duration = (file.End - (index == 0 ? player.PlayerView.TimestampMin : file.Start)) / TimeSpan.TicksPerSecond;
                        if (seekSeconds < duration)
                        {
                            _currentAudioCaptureFileIndex = index;
                            break;
                        }

                        seekSeconds -= duration;
                        index++;
                    }

                    // The file index can keep a value from an earlier call if seekSeconds exceeds
                    // every file's duration.
                    audioFilename = player.PlayerView.Files.OrderBy(x => x.Start).ElementAt(_currentAudioCaptureFileIndex).Id + ".mp3";
                    HtmlPage.Window.Invoke("seekAudioCapture", new string[] { seekSeconds.ToString(), pauseAfterSeek.ToString(), audioFilename, player.PlayerView.SsxPath });
                    _audioCaptureMediaPosition = seekSeconds;
                }
                else
                {
                    // Latency samples taken before the seek no longer apply, so they are cleared
                    // before the view restarts at the new position.
                    player.ClearLatency();
                    player.PlayerView.Start(position);
                    if (position > 0)
                    {
                        // The media position is set only for positive positions; position 0 relies
                        // on the view's Start.
                        player.PlayerView.Media.Position = new TimeSpan(TimeHelper.ConvertToSilverlightVideoTimeStamp(position));
                    }
                }
            }

            _tracer.Debug("VideoSyncManager", "Seeking to " + position);

            if (pauseAfterSeek)
            {
                Pause();
            }
            else
            {
                // Resuming goes through Play, so the readiness wait runs again before the players
                // restart.
                Play();
            }

            // Fast-forward seconds are recomputed for the new position so the timeline display
            // matches it.
            TimeHelper.FastforwardSeconds = Mapper.FastforwardSeconds(position);
        }

        /// <summary>
        /// Resets this instance, stops any attached media players
        /// and removes them from the list of players.
        /// </summary>
        public void Reset()
        {
            // Stopping the timer first keeps ticks from touching players that are being removed.
            Timer.Stop();

            foreach (var slavePlayer in MediaPlayers)
            {
                slavePlayer.Stop();
            }

            MediaPlayers.Clear();
            // Clearing the main player makes the next MainPlayer read select again from any newly
            // added players.
            MainPlayer = null;

            _tracer.Debug("VideoSyncManager", "The syncmanager has been reset!");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets or sets the main player.
        /// </summary>
        /// <value>The main player.</value>
        private ISyncViewModel MainPlayer
        {
            get
            {
                // Selection is lazy: active flags are refreshed and a main player is chosen only
                // when the list is non-empty; otherwise null is returned.
                if (_mainPlayer == null)
                {
                    UpdateActiveStateForAllPlayers();

                    if (MediaPlayers.Count > 0)
                    {
                        _mainPlayer = SelectBestMainPlayer();
                    }
                }

                return _mainPlayer;
            }

            set
            {
                if (_mainPlayer != value)
                {
                    _mainPlayer = value;
                }
            }
        }

        public event EventHandler<MediaPositionArgs> OnMediaPositionChangedEvent;
        private void UpdateActiveStateForAllPlayers()
        {
            lock (this)
            {
                // Flags are recomputed on every call. A player deactivated by HandleEndOfRecording
                // therefore becomes active again the next time this runs.
                foreach (var mediaPlayer in MediaPlayers)
                {
                    /* Render active to true by default */
                    mediaPlayer.IsActive = true;

                    /* Checks to see if the model is still loading */
                    if (mediaPlayer.PlayerView == null || mediaPlayer.PlayerView.IsLoading)
                    {
                        mediaPlayer.IsActive = false;
                    }
                }
            }

        }
       
        /// <summary>
        /// Selects the best main player.
        /// </summary>
        /// <returns>Best main player.</returns>
        private ISyncViewModel SelectBestMainPlayer()
        {
            // Index 0 is the default when no player qualifies. The list must be non-empty because
            // index 0 is used unconditionally; the MainPlayer getter checks this.
            var currentMainPlayer = 0;
            long currentMaxLocalDuration = 0;

            // Count the number of active players
            int activePlayers = 0;
            for (int j = 0; j < MediaPlayers.Count; j++)
            {
                if (MediaPlayers[j].IsActive)
                {
                    activePlayers++;
                }
            }

            // Select main player
            for (var i = 0; i < MediaPlayers.Count; i++)
            {
                // Every entry is reset to Slave, so at most one is marked Main after the loop.
                MediaPlayers[i].Type = "Slave";

                if (!MediaPlayers[i].IsActive)
                    continue;

                // Special case for instances when the PM is a singular media element on the screen.
                // We want to be able for the PM to be main player even when it is alone on the screen.
                if (activePlayers > 1 && MediaPlayers[i].PlayerView.Type == PrivoVio.Model.PlayerType.PatientMonitor)   
                    continue;

                // Skip audiocapture
                if (MediaPlayers[i].IsAudioCapture)
                    continue;

                // Find media element with the bestmatching time-range
                var currentDuration = (MediaPlayers[i].PlayerView.TimestampMax - MediaPlayers[i].PlayerView.TimestampMin);
                // A candidate must beat the current best by more than 2 s, so the first qualifier
                // needs more than 2 s. For example, with 100 s then 101 s the first is kept, while
                // 100 s then 103 s switches to the second.
                if (currentDuration - currentMaxLocalDuration <= 2 * TimeSpan.TicksPerSecond)
                    continue;
                
                currentMainPlayer = i;
                currentMaxLocalDuration = currentDuration;
            }

            // Fallback e.g. use first mediaelement
            if (activePlayers == 0 && MediaPlayers[currentMainPlayer].IsAudioCapture && MediaPlayers.Count-currentMainPlayer > 1 && !MediaPlayers[currentMainPlayer+1].IsAudioCapture)
            {
                currentMainPlayer++;
            }

            MediaPlayers[currentMainPlayer].Type = "Main";
            return MediaPlayers[currentMainPlayer].PlayerView;
        }

        /// <summary>
        /// Gets the slave players.
        /// </summary>
        /// <returns>The slave players.</returns>
        private List<SlavePlayer> SlavePlayers
        {
            get
            {
                // The list is rebuilt on every read and may trigger main-player selection; it
                // holds every entry whose view is not the main player.
                var slaves = new List<SlavePlayer>();
                foreach (var player in MediaPlayers)
                {
                    if (player.PlayerView != MainPlayer)
                    {
                        slaves.Add(player);
                    }
                }

                return slaves;
             }
        }

        #endregion

        #region Fields

        /// <summary>
        /// The player that the other players are synching to.
        /// </summary>
        private ISyncViewModel _mainPlayer;

        /// <summary>
        /// The last time the media elements where adjusted.
        /// </summary>
        private DateTime _lastAdjustment;

        /// <summary>
        /// This variable defines how often we do a sync check
        /// </summary>
        private DispatcherTimer Timer;

        /// <summary>
        /// The worker runs WaitForMediaInitialized off the UI thread; its completion continues with
        /// InternalPlay.
        /// </summary>
        private BackgroundWorker _worker;

        private IDiagnosticsTracer _tracer;

        private IEventAggregator _events;

        private bool _useComputedLatencies;

        /// <summary>
        /// Seconds into the selected audio file requested by the last Seek.
        /// </summary>
        private double _audioCaptureMediaPosition;

        /// <summary>
        /// Index, in Start order, of the audio file playing. InternalPlay and Seek set it, each
        /// tick advances it and the end-of-recording rewind resets it to 0. All audio-capture
        /// players share it.
        /// </summary>
        private int _currentAudioCaptureFileIndex;

        /// <summary>
        /// Remaining time to the recording end seen on the previous tick. Comparing it with the
        /// current value detects that playback has stalled.
        /// </summary>
        private TimeSpan _lastDiffTime;

        /// <summary>
        /// Counts consecutive ticks with an unchanged remaining time; the rewind happens on the
        /// fourth.
        /// </summary>
        private int _diffcounter;

        /// <summary>
        /// Defines the minimum interval of time between two sync controls.
        /// Used to prevent video tearing. 
        /// </summary>
        private TimeSpan _mediaAdjustmentInterval;

        private bool _isBusy;
        /// <summary>
        /// Gets or sets a value indicating whether Syncmanager is busy.
        /// </summary>
        /// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                _isBusy = value;

                // The change notification lets bound views follow the busy state.
                NotifyOfPropertyChange(() => IsBusy);
            }
        }

        /// <summary>
        /// Ticks since the last Seek, passed to Sync so latency computing can fire at a fixed tick.
        /// </summary>
        private long _syncTick;
        /// <summary>
        /// Runs on the UI thread because DispatcherTimer raises Tick there.
        /// </summary>
        protected virtual void timer_Tick(object sender, EventArgs e)
        {
            if (MainPlayer == null || MainPlayer.Media == null)
            {
                return;
            }

            // Whole seconds of the main position; pause intervals and audio file ends are compared
            // in these units.
            var elapsedTime = MainPlayer.Media.Position.Ticks / TimeSpan.TicksPerSecond;

            // Check to see if in pause.
            // Here we increase the time, to take the pause away.
            var intervall = Mapper.GetInterval(elapsedTime);
            if (intervall != null && intervall.IsPause)
            {
                // The main player jumps forward by the pause length. If no interval follows, it
                // jumps to the pause's EndTime instead.
                var newinterval = Mapper.GetInterval(MainPlayer.Media.Position.Ticks + intervall.Time.Ticks);
                if (newinterval == null)
                {
                    MainPlayer.Media.Position = new TimeSpan(intervall.EndTime * TimeSpan.TicksPerSecond);
                }
                else
                {
                    MainPlayer.Media.Position += intervall.Time;
                }
            }

            var currTime = Mapper.MapTimeExcludePauses(MainPlayer.Media.Position.Ticks, TimeSpan.TicksPerSecond);

            // Play next audio file if EOF occur
            foreach (var player in MediaPlayers)
            {
                if (player.IsAudioCapture)
                {
                    long audioEndTime = 0;
                    if (player.PlayerView.Files.Count() > _currentAudioCaptureFileIndex)
                    {
                        // End of the current audio file in whole seconds on the media timeline; it
                        // stays 0 once the index passes the last file.
                        audioEndTime = TimeHelper.ConvertToSilverlightVideoTimeStamp(player.PlayerView.Files.OrderBy(x => x.Start).ElementAt(_currentAudioCaptureFileIndex).End) / TimeSpan.TicksPerSecond;
                    }

                    // The next file starts at the overshoot. For example, with the end at 120 s
                    // and elapsed at 122 s, it starts 2 s in. The index advances even when no next
                    // file exists.
                    if (audioEndTime <= elapsedTime)
                    {
                        if (player.PlayerView.Files.Count() > _currentAudioCaptureFileIndex + 1)
                        {
                            string audioFilename = player.PlayerView.Files.OrderBy(x => x.Start).ElementAt(_currentAudioCaptureFileIndex + 1).Id + ".mp3";

                            HtmlPage.Window.Invoke("pauseAudioCaptureFile");

                            var seekSeconds = elapsedTime - audioEndTime;
                            var seekSecondsString = seekSeconds.ToString();
                            HtmlPage.Window.Invoke("playAudioCaptureFile", new string[] { player.PlayerView.SsxPath, audioFilename, seekSecondsString });
                        }

                        ++_currentAudioCaptureFileIndex;
                    }
                }
            }


            if (OnMediaPositionChangedEvent != null && currTime > 0) // If currTime <= 0 we are out of bounds, meaning our PM arrow will dissappear in Speed&Drug View
            {
                OnMediaPositionChangedEvent(this, new MediaPositionArgs { Time = currTime });
                // Fast-forward seconds are updated only together with a valid position event.
                ComputeFastforward(MainPlayer.Media.Position.Ticks);
            }

            HandleEndOfRecording();

            // Post-increment means the first tick after a Seek passes 0 to Sync.
            Sync(_syncTick++);
        }

        void HandleEndOfRecording()
        {
            // Negative values come from views before the recording start and are skipped.
            var originalTimestampMax = TimeHelper.ConvertFromTimeLineTimeStamp(Mapper.Maximum);
            if (originalTimestampMax < 0) // Avoid loop on leadin view if we go directly to it
                return;

            var mediapositiontimestamp = TimeHelper.ConvertFromSilverlightVideoTimeStamp(MainPlayer.Media.Position.Ticks);
            if (mediapositiontimestamp < 0) // Avoid crash if we go directly to leadin view
                return;

            var diff = TimeSpan.FromTicks(originalTimestampMax - mediapositiontimestamp);

            // An unchanged remaining time means the main position did not move since the last
            // tick.
            if (diff == _lastDiffTime)
            {
                if (ShouldChangeMainPlayer() == false)
                {
                    _diffcounter++;
                    // After more than three repeats, the view rewinds. It clears fast-forward,
                    // reports the timeline start, publishes Pause and seeks to 0 paused; the seek
                    // also stops the timer.
                    if (_diffcounter > 3)
                    {
                        TimeHelper.FastforwardSeconds = 0;
                        var min = TimeHelper.ConvertFromTimeLineTimeStamp(Mapper.Minimum);
                        var silverligtposition = TimeHelper.ConvertToSilverlightVideoTimeStamp(min);

                        if (silverligtposition >= 0) // Should always be, but just to play safe.
                        {
                            if (OnMediaPositionChangedEvent != null)
                            {
                                OnMediaPositionChangedEvent(this, new MediaPositionArgs { Time = silverligtposition });
                            }
                            _events.Publish(new PlayerInstructionMessage { Command = PlayerCommand.Pause });
                            Seek(0, true);
                            _currentAudioCaptureFileIndex = 0;
                        }

                        _diffcounter = 0;
                    }
                }
                else
                {
                    // A slave reaching further than the main player takes over. The old main is
                    // deactivated so selection skips it, and the stall baseline is recomputed from
                    // the new main.
                    foreach (var player in MediaPlayers)
                    {
                        if (player.Type == "Main")
                        {
                            player.IsActive = false;
                            player.Type = "Slave";
                            break;
                        }
                    }

                    MainPlayer = SelectBestMainPlayer();
                    _diffcounter = 0;

                    mediapositiontimestamp = TimeHelper.ConvertFromSilverlightVideoTimeStamp(MainPlayer.Media.Position.Ticks);
                    diff = TimeSpan.FromTicks(originalTimestampMax - mediapositiontimestamp);
                    _lastDiffTime = diff;
                }
            }
            else
            {
                _diffcounter = 0;
            }

            _lastDiffTime = diff;
        }

        bool ShouldChangeMainPlayer()
        {
            // Compares the main player's TimestampMax with every slave's; any later slave makes
            // the result true.
            long mainplayerTimestampMax = MainPlayer.TimestampMax;
            bool biggerTimestampMax = false;

            if (SlavePlayers.Count > 0)
            {
                foreach (var slaveplayer in SlavePlayers)
                {
                    biggerTimestampMax = biggerTimestampMax || mainplayerTimestampMax < slaveplayer.PlayerView.TimestampMax;
                }
            }

            return biggerTimestampMax;
        }

        /// <summary>
        /// Compute the fastforward-seconds so the effective-view timer constantly
        /// can match the current position (timestamp) on the timeline.
        /// This is where the magic happens...
        /// </summary>
        private void ComputeFastforward(long ticks)
        {
            var silverlighttimestamp = TimeHelper.ConvertFromSilverlightVideoTimeStamp(ticks);
            // Positions before the recording start convert to negatives and leave
            // FastforwardSeconds unchanged.
            if (silverlighttimestamp >= 0)
            {
                TimeHelper.FastforwardSeconds = _mapper.FastforwardSeconds(silverlighttimestamp);
            }
        }

        /// <summary>
        /// Syncs the specified sync tick.
        /// </summary>
        /// <param name="syncTick">The sync tick.</param>
        private void Sync(long syncTick)
        {
            if (MainPlayer == null || MainPlayer.Media == null)
            {
                return;
            }

            if (_useComputedLatencies)
            {
              // Latency samples are collected on every tick, even when the adjustment below is
              // throttled.
              ComputeLatencies(MainPlayer, syncTick, 1 * 10); // 1 seconds or so.
            }           

            // Adjustments are spaced at least _mediaAdjustmentInterval apart, unless a sync is
            // forced.
            if (DateTime.Now <= _lastAdjustment.Add(_mediaAdjustmentInterval) && !_forceSync)
            {
                return;
            }

            var forceSync = _forceSync;
            var isSynced = false;
            foreach (var mediaPlayer in SlavePlayers)
            {
                if (mediaPlayer == null || !mediaPlayer.IsValid)
                {
                    continue;
                }

                var state = mediaPlayer.PlayerView.Media.CurrentState;
                // Buffering or closed slaves are skipped and left for a later tick.
                if (state == System.Windows.Media.MediaElementState.Buffering || state==System.Windows.Media.MediaElementState.Closed)
                {
                    continue;
                }

                /* Check if the current mediaplayer needs to be synced */
                var mainPosition = MainPlayer.Media.Position;
                var slavePosition = mediaPlayer.PlayerView.Media.Position;
                // A slave is moved when it is outside the tolerance band or a sync is forced. For
                // example, with the main at 10.0 s and a 0.2 s tolerance, 10.3 s is moved and 10.1
                // s is not.
                if (slavePosition > mainPosition.Add(mediaPlayer.Tolerance)
                     || slavePosition < mainPosition.Subtract(mediaPlayer.Tolerance)
                     || _forceSync)
                {
                    if (_useComputedLatencies)
                    {
                        // In latency mode, a slave without an average latency yet is not moved,
                        // though it still counts as synced.
                        if (mediaPlayer.HasAverageLatency)
                        {
                            long avg = mediaPlayer.AverageLatency;
                            mediaPlayer.Latency = avg;
                            // The slave is placed ahead of the main position by its averaged
                            // latency in ticks.
                            mediaPlayer.PlayerView.Media.Position = MainPlayer.Media.Position.Add(new TimeSpan(mediaPlayer.Latency));
                        }
                    }
                    else
                    {
                        mediaPlayer.PlayerView.Media.Position = MainPlayer.Media.Position;
                    }
                    
                    _lastAdjustment = DateTime.Now;
                    isSynced = true;
                }
            }

            // The force flag clears only after at least one slave was handled. With no eligible
            // slave, it keeps bypassing the throttle on each tick.
            if (isSynced && forceSync)
            {
                _forceSync = false;
            }
        }

        /// <summary>
        /// Set by InternalPlay and by ComputeLatencies; it makes the next Sync move every eligible
        /// slave.
        /// </summary>
        private bool _forceSync;

        private void ComputeLatencies(ISyncViewModel mainPlayer, long frameTick, long frameThreshold)
        {
            bool computingDone = true;
            foreach (var player in SlavePlayers)
            {
                // Each slave stores one latency sample against the main player per call.
                player.StoreLatency(mainPlayer);

                if (!player.HasAverageLatency)
                {
                    computingDone = false;
                }
            }

            // A sync is forced only on the tick equal to the threshold (tick 10 from Sync). If any
            // slave lacks an average then, it is not forced again until a Seek resets the tick
            // count.
            if (computingDone && frameTick == frameThreshold)
            {
                _forceSync = true;
            }
        }
        #endregion

        #region Obsolete

        private void DisplayTimings(long frameTick)
        {
            StringBuilder message = new StringBuilder();

            foreach (var player in SlavePlayers)
            {
                if (player != null && player.IsValid)
                {
                    var diff = MainPlayer.Media.Position - player.PlayerView.Media.Position;

                    // Each slave appends its element number and its offset from the main position,
                    // padded to fixed widths.
                    message.AppendFormat("{0,2}={1, 20}", player.ElementNumber, diff);
                }
                else
                {
                    message.AppendFormat("{0,2}={1, 20}", player.ElementNumber, " ");
                }
            }
        }
        
        #endregion
    }
}
