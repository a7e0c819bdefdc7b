/*
 * Drives one recorded-video player. When its view loads it builds a MediaElement and an
 * HttpMediaStreamSource, points the source's storage reader at a master URI made from the source
 * address, the file ids and an optional ssx path, and starts streaming from a seek time. When the
 * asynchronous open completes, the media element is given the stream source on the UI dispatcher,
 * and discontinuity callbacks from the source are posted to the dispatcher to move the playback
 * position. Instances are kept in a shared static list under a lock so Shutdown can close them
 * all. Video stretch is stored per device through an optional service, and diagnostics go into an
 * observer property bag that a one-second timer refreshes. View unload tears the stream and
 * element down, remembering play state and position so the next view load restarts near where
 * playback stopped.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using PrivoVio.Feed;
using PrivoVio.Feed.Playback;
using PrivoVio.Helpers;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.ViewModels.Interfaces;
using Caliburn.Micro;
using Zalrevel.SimulationLib;
using System.ComponentModel.Composition;
using File = Zalrevel.SimulationLib.File;
using Dramevan.Utilities;
using System.Linq;
using System.Text;
namespace PrivoVio.ViewModels
{
    [Export(typeof(DebriefPlayerViewModel))]
    public class DebriefPlayerViewModel : Screen, ISyncViewModel, IPlayerViewModel
    {
        private readonly IEventAggregator _events;
        private DispatcherTimer _timer;
        private FrameworkElement _view;
        private MediaElement _media;
        private HttpMediaStreamSource _streamSource;
        private double _averageRenderedFramesPerSecond = 0;
        private IEnumerable<File> _files;
        private string _ssxPath;
        private IVideoSyncManager _syncManager;
        private IDiagnosticsTracer _tracer;
        private PrivoVio.Feed.Live.Observer _properties;
        private Uri _source;
        private bool _startOnLoad;
        private bool _isLoading;
        private string _sourceErrorMessage;
        private long _nextStartTime;
        private bool _autoPlay;
        private IDramevanService _service;
        private string _deviceName;
        private PlayerType _type;
        public event EventHandler OnPlayerLoaded;

        /// <summary>
        /// Shared by every instance and always accessed under a lock on the list itself. An
        /// instance joins on construction and again on view load if it is absent, and leaves on
        /// view unload or finalization.
        /// </summary>
        private static List<DebriefPlayerViewModel> _staticList = new List<DebriefPlayerViewModel>();
        /// <summary>
        /// Close never touches the list, so enumerating it while the lock is held is not disturbed
        /// by removals from inside the loop.
        /// </summary>
        public static void Shutdown()
        {
            lock (_staticList)
            {
                foreach (DebriefPlayerViewModel p in _staticList)
                {
                    p.Close();
                }
            }
        }

        /// <summary>
        /// Only stores inputs: the media element and stream source are created later, by Start.
        /// _startOnLoad is set so that the first view load calls Start. If unconnectedPlayerHandler
        /// is given, it is called with playerId each time OnPlayerLoaded fires while no stream
        /// source exists.
        /// </summary>
        [ImportingConstructor]
        public DebriefPlayerViewModel(IEnumerable<File> files, string ssxPath, Uri source, IEventAggregator events, IVideoSyncManager syncmanager, IDiagnosticsTracer tracer, PlayerType type, IDramevanService service = null, string deviceName = null, Func<int,int> unconnectedPlayerHandler = null, int playerId = 0)
        {
            _files = files;
            _ssxPath = ssxPath;
            _source = source;
            _startOnLoad = true;
            _events = events;
            _syncManager = syncmanager;
            _type = type;
            _service = service;
            _deviceName = deviceName;
            _tracer = tracer;
            _tracer.Debug(0, 6, "DebriefPlayerViewModel");

            _sourceErrorMessage = string.Empty;
            _audioSourceErrorMessage = string.Empty;

            // TimestampMin and TimestampMax stay 0 when files is null or empty.
            FindMinAndMaxTimestamps(files);

            lock (_staticList)
            {
                _staticList.Add(this);
            }

            _events.Subscribe(this);


            // Patient monitors are fixed to Uniform with adjustment disabled; assigning through
            // the property also sends the value to the service when one exists. Other types ask
            // the service for this device's stored choice.
            if (type == PlayerType.PatientMonitor)
            {
                StretchIsAdjustable = false;
                VideoStretch = Stretch.Uniform;
            }
            else if (service != null)
            {
                _service.GetSelectedVideoStretch((result) =>
                {
                    // Only a stored "Uniform" is applied, and it is flagged as overridden so that
                    // SetDefaultVideoStretch stops replacing it; any other answer leaves the
                    // current stretch alone.
                    if (result.Result == "Uniform")
                    {
                        // SetVideoStretch touches the MediaElement and raises change notification,
                        // so it is posted to the UI dispatcher.
                        System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            _videoStretchOverridden = true;
                            SetVideoStretch(Stretch.Uniform);
                        });
                    }
                }, _deviceName);
            }

            OnPlayerLoaded += (a, b) =>
            {
                // IsConnected is evaluated when the event fires, not when it is subscribed. On the
                // open-failure path the stream source has already been cleared, so the handler
                // runs there.
                if (!IsConnected && unconnectedPlayerHandler != null)
                {
                    unconnectedPlayerHandler(playerId);
                }
            };
        }

        /// <summary>
        /// The MediaElement stop is posted to the dispatcher because a finalizer runs on the
        /// finalizer thread, not the UI thread.
        /// </summary>
        ~DebriefPlayerViewModel()
        {
            lock (_staticList)
            {
                _staticList.Remove(this);
            }
            if (_streamSource != null)
            {
                _streamSource.Close();
            }
            if (_media != null)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() => _media.Stop());
            }
        }

        /// <summary>
        /// Stops streaming and playback but keeps every field and the list entry. The MediaElement
        /// call is posted so that it runs on the UI thread whichever thread calls Close, including
        /// Shutdown.
        /// </summary>
        public void Close()
        {
            if (_streamSource != null)
            {
                _streamSource.Close();
            }
            if (_media != null)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() => _media.Stop());
            }
        }

        /// <summary>
        /// Called from Start only while no stream source exists. AutoPlay comes from the play state
        /// saved by the last view_Unloaded. Players other than Debrief keep view aspect until
        /// MediaOpened clears it.
        /// </summary>
        private void InitiateMediaComponents()
        {
            if (Type != PlayerType.Debrief)
            {
                KeepViewAspect = true;
            }

            _media = new MediaElement();
            _media.Visibility = Visibility.Visible;
            _media.AutoPlay = _autoPlay;
            _media.BufferingTime = new TimeSpan(0);
            _media.CacheMode = new BitmapCache() { RenderAtScale = 5 };
            _media.Volume = 0.5;
            _media.RequestLog();
            if (!string.IsNullOrEmpty(_deviceName))
            {
                _media.Name = _deviceName;
            }

            // Other player types copy the remembered stretch onto the new element, because the
            // stored choice may have been applied before the element existed.
            if (_type == PlayerType.PatientMonitor)
            {
                StretchIsAdjustable = false;
                VideoStretch = Stretch.Uniform;
            }
            else
            {
                _media.Stretch = VideoStretch;
            }

            _media.LogReady += _mediaElement_LogReady;
            _media.MediaOpened += _mediaElement_MediaOpened;
            _media.MediaEnded += _mediaElement_MediaEnded;
            _media.MediaFailed += _mediaElement_MediaFailed;
            _media.CurrentStateChanged += _media_CurrentStateChanged;

            // A new observer bag is made each time the media components are rebuilt, so diagnostic
            // entries from an earlier element are dropped.
            _properties = new PrivoVio.Feed.Live.Observer();
            IsLoading = true;

            // The timer is created here but started only in _uiSetSource, and only when
            // diagnostics are shown.
            _timer = new DispatcherTimer();
            _timer.Interval = new TimeSpan(0, 0, 1);
            _timer.Tick += new EventHandler(UpdatePropertyValues);

            MediaSourceHandlerFactory factory = new MediaSourceHandlerFactory();
            _streamSource = new HttpMediaStreamSource(factory, _tracer, _type);
            _streamSource.eOnDiscontinuity += _eOnDiscontinuity;

            // Players whose device name marks them as audio output never reach this method; Start
            // registers them with the sync manager directly.
            _syncManager.AddPlayer(this, new TimeSpan(0, 0, 0, 0, 200)); // Force pause for 1/5 seconds between IsReady completion and pause_completed callback
            Console.WriteLine("DebriefPlayerViewModel InitiateMediaComponents AddPlayer: " + DeviceName);

            _tracer.Debug(SourceId, 6, "InitiateMediaComponents");
        }

        /// <summary>
        /// Min is the earliest Start and Max the latest End over all files, which need not belong
        /// to the same file.
        /// </summary>
        private void FindMinAndMaxTimestamps(IEnumerable<File> files)
        {
            if (files != null && files.Count() > 0)
            {
                TimestampMin = files.Min(x => x.Start);
                TimestampMax = files.Max(x => x.End);
            }
        }

        public IEnumerable<File> Files
        {
            get { return _files; }
        }

        public string SsxPath
        {
            get { return _ssxPath; }
        }

        public string DeviceName
        {
            get { return _deviceName; }
        }

        public long TimestampMax { get; private set;}

        public long TimestampMin { get; private set; }

        /// <summary>
        /// Resets the player so that a later view load rebuilds it: play state becomes the next
        /// element's AutoPlay, and the stream position becomes _nextStartTime. setSourceGuard is
        /// cleared so the next open can hand its source to a new element. _startOnLoad stays true,
        /// so CustomOnViewLoaded calls Start again.
        /// </summary>
        private void view_Unloaded(object sender, RoutedEventArgs e)
        {
            _tracer.Debug(SourceId, 6, "view_Unloaded");
            _autoPlay = _media != null && (_media.CurrentState == MediaElementState.Playing);
            if (_streamSource != null)
            {
                // To Avoid needing a large buffer on polite restarts the Position is used ajusted back a bit ensuring that we dont seek to before 0
                _nextStartTime = _streamSource.LastSampleStart > 5000000 ? _streamSource.LastSampleStart - 5000000 : 0; 
                _streamSource.Close();
            }
            if (_media != null)
            {
                _media.Stop();
                _media = null;
            }
            _streamSource = null;
            setSourceGuard = false;

            CleanUpEvents();

            lock (_staticList)
            {
                _staticList.Remove(this);
            }
        }

        private void _media_CurrentStateChanged(object sender, RoutedEventArgs e)
        {
            NotifyOfPropertyChange(() => MediaState);
            _tracer.Debug(SourceId, 6, "_media_CurrentStateChanged", MediaState.ToString());
        }

        /// <summary>
        /// Re-adds the instance to the list if an unload removed it, then hooks Unloaded so
        /// teardown follows the view. It starts streaming from _nextStartTime, which is 0 on the
        /// first load. The view must be a UserControl; any other type throws InvalidCastException
        /// at the cast.
        /// </summary>
        public void CustomOnViewLoaded(object view)
        {
            _tracer.Debug(SourceId, 6, "OnViewLoaded");

            lock (_staticList)
            {
                if (!_staticList.Contains(this))
                {
                    _staticList.Add(this);
                }
            }

            if (view != null)
            {
                ((System.Windows.Controls.UserControl)view).Unloaded += new System.Windows.RoutedEventHandler(view_Unloaded);
            }

            if (_startOnLoad)
            {
                Start(_nextStartTime);
            }
            _view = (FrameworkElement)view;
        }

        /// <summary>
        /// Caliburn.Micro calls this when the bound view has loaded; the shared work lives in
        /// CustomOnViewLoaded.
        /// </summary>
        protected override void OnViewLoaded(object view)
        {
            CustomOnViewLoaded(view);

            base.OnViewLoaded(view);
        }


        /// <summary>
        /// Each object is skipped when it is null. Removing a newly constructed delegate works
        /// because delegates are equal when they have the same target and method.
        /// </summary>
        private void CleanUpEvents()
        {
            _tracer.Debug(SourceId, 6, "CleanUpEvents");


            if (_media != null)
            {
                _media.LogReady -= _mediaElement_LogReady;
                _media.MediaOpened -= _mediaElement_MediaOpened;
                _media.MediaEnded -= _mediaElement_MediaEnded;
                _media.MediaFailed -= _mediaElement_MediaFailed;
                _media.CurrentStateChanged -= _media_CurrentStateChanged;
            }

            if (_streamSource != null)
            {
                _streamSource.eOnDiscontinuity -= _eOnDiscontinuity;
            }
            if (_timer != null)
            {
                _timer.Tick -= new EventHandler(UpdatePropertyValues);
            }
        }

        public MediaElement Media
        {
            get { return _media; }
        }

        /// <summary>
        /// Reports Closed when no element exists, for example before Start or after unload.
        /// </summary>
        public MediaElementState MediaState
        {
            get
            {
                if (_media != null)
                {
                    return _media.CurrentState;
                }
                return MediaElementState.Closed;
            }
        }

        public PlayerType Type
        {
            get { return _type; }
        }

        public HttpMediaStreamSource Source
        {
            get { return _streamSource; }
        }

        /// <summary>
        /// Forwards to Source without a null check, so it throws when there is no stream source:
        /// before Start, after unload, or after a failed open.
        /// </summary>
        public System.Threading.ManualResetEvent SourceIsReady
        {
            get { return Source.SourceIsReady; }
            set { Source.SourceIsReady = value; }
        }

        private Stretch _videoStretch;
        /// <summary>
        /// Set only by the service callback in the constructor; user changes through VideoStretch
        /// leave it false.
        /// </summary>
        private bool _videoStretchOverridden;

        /// <summary>
        /// Equal values are ignored, with no notification and nothing persisted. A change is sent
        /// to the service as "Uniform", or as "UniformToFill" for any other stretch, so
        /// Stretch.Fill would be stored as "UniformToFill".
        /// </summary>
        public Stretch VideoStretch
        {
            get { return _videoStretch; }
            set
            {
                if (value == _videoStretch)
                    return;

                SetVideoStretch(value);

                if (_service != null)
                {
                    _service.PutSelectedVideoStretch(null, _deviceName, (VideoStretch == Stretch.Uniform) ? "Uniform" : "UniformToFill");
                }

            }
        }

        /// <summary>
        /// Unlike the VideoStretch setter, this never writes to the service, which is why both the
        /// service callback and SetDefaultVideoStretch call it.
        /// </summary>
        private void SetVideoStretch(Stretch stretch)
        {
            if (_media != null)
            {
                _media.Stretch = stretch;
            }
            _videoStretch = stretch;
            NotifyOfPropertyChange(() => VideoStretch);
        }

        /// <summary>
        /// Applies a default only while no stored Uniform choice has been loaded from the service.
        /// </summary>
        public void SetDefaultVideoStretch(Stretch stretch)
        {
            if (!_videoStretchOverridden)
            {
                SetVideoStretch(stretch);
            }
        }

        bool _stretchIsAdjustable = false;
        public bool StretchIsAdjustable
        {
            get { return _stretchIsAdjustable; }
            set
            {
                _stretchIsAdjustable = value;
                NotifyOfPropertyChange(() => StretchIsAdjustable);
            }
        }

        bool _keepViewAspect = false;
        /// <summary>
        /// Set to true by InitiateMediaComponents for non-debrief players and back to false by
        /// MediaOpened.
        /// </summary>
        public bool KeepViewAspect
        {
            get { return _keepViewAspect; }
            set
            {
                _keepViewAspect = value;
                NotifyOfPropertyChange(() => KeepViewAspect);
            }
        }

        /// <summary>
        /// 0 while no stream source exists; every trace call passes this value as its id.
        /// </summary>
        public int SourceId
        {
            get { return _streamSource == null ? 0 : _streamSource.Id; }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        public byte[] RawBuffer
        {
            get
            {
                if (Source != null)
                {
                    return Source.RawBuffer;
                }
                return null;
            }
        }

        public bool IsRawBuffer
        {
            get
            {
                return (Source != null && Source.IsRawBuffer);
            }
        }

        /// <summary>
        /// An empty value means no error and is traced without detail; any other value is traced
        /// quoted.
        /// </summary>
        public string SourceErrorMessage
        {
            get { return _sourceErrorMessage; }
            set
            {
                _sourceErrorMessage = value;

                NotifyOfPropertyChange(() => SourceErrorMessage);
                if (_sourceErrorMessage == string.Empty)
                {
                    _tracer.Debug(SourceId, 6, "SourceErrorMessage");
                }
                else
                {
                    _tracer.Debug(SourceId, 6, "SourceErrorMessage", "Error='" + _sourceErrorMessage + "'");
                }
            }
        }

        string _audioSourceErrorMessage;
        public string AudioSourceErrorMessage
        {
            get { return _audioSourceErrorMessage; }
            set
            {
                _audioSourceErrorMessage = value;
                NotifyOfPropertyChange(() => AudioSourceErrorMessage);
            }
        }

        /// <summary>
        /// Reads the application-wide flag, which decides whether media diagnostic entries are
        /// registered and whether the refresh timer runs.
        /// </summary>
        public bool ShowDiagnostics
        {
            get { return App.ShowDiagnostics; }
        }

        public PrivoVio.Feed.Live.Observer Properties
        {
            get { return _properties; }
            set { _properties = value; NotifyOfPropertyChange(() => Properties); }
        }

        /// <summary>
        /// Anything other than Uniform, including the initial None, becomes Uniform. The change
        /// goes through the property, so it is also sent to the service.
        /// </summary>
        public void ToggleStretch()
        {
            if (VideoStretch == Stretch.Uniform)
            {
                VideoStretch = Stretch.UniformToFill;
            }
            else
            {
                VideoStretch = Stretch.Uniform;
            }
        }

        /// <summary>
        /// Does nothing without a source URI. Devices whose name contains "audio output" (in any
        /// case) only register with the sync manager and raise OnPlayerLoaded; they get no stream
        /// or element. Other players build their components and master URI once per stream source.
        /// A repeated Start on the same source skips that step and only begins streaming again.
        /// </summary>
        public void Start(long seekTime = 0)
        {
            if (_source != null)
            {
                if (!string.IsNullOrEmpty(_deviceName) && _deviceName.ToLower().Contains("audio output"))
                {
                    _syncManager.AddPlayer(this, new TimeSpan(0, 0, 0, 0, 200)); // Force pause for 1/5 seconds between IsReady completion and pause_completed callback
                    if (OnPlayerLoaded != null)
                    {
                        OnPlayerLoaded(this, null);
                    }
                }
                else
                {
                    if (_streamSource == null)
                    {
                        InitiateMediaComponents();
                        // With source S and files whose ids are 7 and 3, where file 3 starts
                        // first, the URI is S?files=3,7&start=0, plus &ssxpath= with the escaped
                        // path when one is set. start is always 0; the seek position goes to
                        // BeginStreaming instead.
                        StringBuilder uri = new StringBuilder();
                        uri.Append(_source.ToString());
                        uri.AppendFormat("?files={0}", FilesToString(_files));
                        uri.AppendFormat("&start={0}", 0.ToString());
                        if (!string.IsNullOrEmpty(_ssxPath))
                        {
                            uri.AppendFormat("&ssxpath={0}", Uri.EscapeDataString(_ssxPath));
                        }
                        _streamSource.StorageReader.SetMasterUri(new Uri(uri.ToString()));

                        _properties.Get<string>("Source").Value = _source.ToString();
                        _properties.Get<string>("Files").Value = FilesToString(_files);
                        _properties.Get<string>("State").Value = "Connecting";


                    }
                    _properties.Get<string>("Start").Value = seekTime.ToString();

                    // seekTime must not be negative, because the ulong cast would turn it into a
                    // very large value. Completion arrives in _BeginOpen_Complete.
                    _streamSource.BeginStreaming((ulong)seekTime, _BeginOpen_Complete, null);
                }
            }
        }

        /// <summary>
        /// Runs on the dispatcher. The time is read as TimeSpan ticks, and the call is ignored if
        /// the element has been released by an unload.
        /// </summary>
        private void _uiOnDiscontinuity(long time)
        {
            TimeSpan timeSpanNeeded = new TimeSpan(time);

            if (_media != null)
            {
                _media.Position = timeSpanNeeded;
            }
        }

        /// <summary>
        /// Timer tick handler. It calls Updated("Value") on each entry whose Observer flag is set;
        /// the entries added by the observer methods below compute their value from lambdas.
        /// </summary>
        protected void UpdatePropertyValues(object sender, EventArgs e)
        {
            if (_properties == null)
            {
                return;
            }

            foreach (PrivoVio.Feed.Live.NameBase nameBase in _properties)
            {
                if (nameBase.Observer)
                {
                    nameBase.Updated("Value");
                }
            }
        }

        protected void _mediaElement_LogReady(object sender, LogReadyRoutedEventArgs e)
        {
            _tracer.Debug(SourceId, 6, "_mediaElement_LogReady");
        }

        /// <summary>
        /// Setting the manual-reset SourceIsReady event releases anything waiting for this source
        /// to open, then clears the loading and keep-aspect flags.
        /// </summary>
        protected void _mediaElement_MediaOpened(object sender, RoutedEventArgs e)
        {
            _tracer.Debug(SourceId, 6, "_mediaElement_MediaOpened");
            if (ShowDiagnostics)
            {
                _MediaElementObserver();
            }
            Source.SourceIsReady.Set();

            IsLoading = false;

            KeepViewAspect = false;
        }

        protected void _mediaElement_MediaEnded(object sender, RoutedEventArgs e)
        {
            _tracer.Debug(SourceId, 6, "_mediaElement_MediaEnded");
        }

        protected void _mediaElement_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            _tracer.Debug(SourceId, 6, "_mediaElement_MediaFailed");
        }

        /// <summary>
        /// Adds four entries per queue, named after its type, such as Queue.&lt;type&gt;.Count. The
        /// lambdas capture msq and read it live on each refresh.
        /// </summary>
        protected void _QueueObserver(MediaSampleQueue msq)
        {
            _tracer.Debug(SourceId, 6, "_QueueObserver");
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Count", () => { return msq.Count.ToString(); }));
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Enqueued", () => { return msq.Enqueued.ToString(); }));
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Dequeued", () => { return msq.Dequeued.ToString(); }));
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Status", () => { return msq.Status; }));
        }

        /// <summary>
        /// The entries read _media when they are evaluated, so after an unload they return empty
        /// strings instead of throwing.
        /// </summary>
        protected void _MediaElementObserver()
        {
            _tracer.Debug(SourceId, 6, "_MediaElementObserver");
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.Position", () => {
                if (_media != null)
                {
                    TimeSpan ts = _media.Position;
                    return _media.Position.ToString();
                }
                return string.Empty;
            }));
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.RenderedFramesPerSecond", () => {
                if (_media != null)
                {
                    TimeSpan ts = _media.Position;
                    return _media.RenderedFramesPerSecond.ToString();
                }
                return string.Empty;
                
            }));
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.AverageRenderedFramesPerSecond", () => {
                if (_media != null)
                {
                    TimeSpan ts = _media.Position;
                    // This is a blend that halves each time it is read, not a true mean. From 0
                    // with 30 fps it gives 15, then 22.5 on the next read at 30 fps.
                    _averageRenderedFramesPerSecond = Math.Round((_averageRenderedFramesPerSecond + _media.RenderedFramesPerSecond) / 2, 2);
                    return _averageRenderedFramesPerSecond.ToString();
                }
                return string.Empty;

            }));
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.BufferingProgress", () => {
                if (_media != null)
                {
                    TimeSpan ts = _media.Position;
                    return _media.BufferingProgress.ToString();
                }
                return string.Empty;

            }));
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.NaturalWidthAndHeight", () =>
            {
                if (_media != null)
                {
                    return _media.NaturalVideoWidth.ToString() + "px x " + _media.NaturalVideoHeight.ToString() + "px";
                }
                return string.Empty;

            }));

            // Type and sync status text come from the sync manager this player registered with.
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("Player.Type", () => { return _syncManager.PlayerType(this); }));
            _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("Player.Sync", () => { return _syncManager.SyncStatus(this); }));
        }

        /// <summary>
        /// Completion callback for BeginStreaming. OnPlayerLoaded is raised before EndOpen.
        /// _uiSetSource is posted at most once until view_Unloaded resets the guard, so a later
        /// completion on the same source, such as one from a repeated Start, does not touch the
        /// element. If EndOpen throws AsyncException, the source is dropped, which makes
        /// IsConnected false, and the event is raised again.
        /// </summary>
        protected void _BeginOpen_Complete(IAsyncResult result)
        {
            try
            {
                _tracer.Debug(SourceId, 6, "_BeginOpen_Complete");

                if (OnPlayerLoaded != null)
                {
                    OnPlayerLoaded(this, null);
                }

                _streamSource.EndOpen(result);

                if (setSourceGuard)
                    return;
                setSourceGuard = true;
                Deployment.Current.Dispatcher.BeginInvoke(new AsyncCallback(_uiSetSource), result);
            }
            catch (Dramevan.Utilities.AsyncException)
            {
                _streamSource = null;
                // The source never loaded so raise here to ensure the ui is loaded
                if (OnPlayerLoaded != null)
                {
                    OnPlayerLoaded(this, null);
                }
            }
        }

        /// <summary>
        /// True once _uiSetSource has been scheduled for the current stream source; only
        /// view_Unloaded clears it.
        /// </summary>
        bool setSourceGuard = false;
        /// <summary>
        /// Runs on the UI thread. It registers diagnostics for each non-null queue, hands the
        /// stream source to the element, marks State as Connected and starts the timer when
        /// diagnostics are shown. Any exception is unwrapped with AsyncException.GetOriginal, and
        /// its message is posted back to State and SourceErrorMessage.
        /// </summary>
        private void _uiSetSource(IAsyncResult result)
        {
            SourceErrorMessage = string.Empty;
            _tracer.Debug(SourceId, 6, "_uiSetSource");

            try
            {
                SourceErrorMessage = string.Empty;
                if (_streamSource.Queues != null)
                {
                    foreach (MediaSampleQueue msq in _streamSource.Queues)
                    {
                        if (msq != null)
                        {
                            _QueueObserver(msq);
                        }
                    }
                }

                _media.SetSource(_streamSource);
                this.NotifyOfPropertyChange(() => this.Media);
                _properties.Get<string>("State").Value = "Connected";
                if (ShowDiagnostics)
                {
                    _timer.Start();
                }
            }
            catch (Exception ex)
            {
                Deployment.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            Exception ex2 = AsyncException.GetOriginal(ex);
                            _properties.Get<string>("State").Value = "Failed: " + ex2.Message;
                            SourceErrorMessage = ex2.Message;
                        }));
            }
        }

        /// <summary>
        /// Ids are ordered by Start and joined by commas: ids 4 (Start 20) and 9 (Start 10) give
        /// "9,4". The trailing comma is trimmed, so one file with id 5 gives "5", and no files give
        /// an empty string.
        /// </summary>
        private string FilesToString(IEnumerable<File> files)
        {
            StringBuilder ids = new StringBuilder();
            foreach (File file in files.OrderBy(x => x.Start).ToList())
            {
                ids.Append(file.Id);
                ids.Append(",");
            }
            if (ids.Length > 1)
            {
                ids.Remove(ids.Length - 1, 1); // -1 1 = one character is removed, the last one
            }
            _tracer.Debug(SourceId, 6, "FilesToString", ids.ToString());
            return ids.ToString();
        }

        /// <summary>
        /// The stream type is only used for nothing beyond this handler's signature; the time is
        /// traced in invariant general TimeSpan format, and the seek is posted to the dispatcher
        /// because _uiOnDiscontinuity touches the MediaElement.
        /// </summary>
        private void _eOnDiscontinuity(MediaStreamType type, long time)
        {
            _tracer.Debug(SourceId, 6, "_eOnDiscontinuity", "_eOnDiscontinuity: " + new TimeSpan(time).ToString("G", System.Globalization.CultureInfo.InvariantCulture));
            Deployment.Current.Dispatcher.BeginInvoke(new Action<long>(_uiOnDiscontinuity), time);
        }

        /// <summary>
        /// This player has no still image, so the value is always null.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage LiveImage
        {
            get { return null; }
        }

        public event EventHandler OnPlayerDecoupling;
        /// <summary>
        /// The event is invoked without a null check, so at least one handler must be attached
        /// before this is called.
        /// </summary>
        public void DecoupleFromUI()
        {
            OnPlayerDecoupling(this, new EventArgs());
            return;
        }

        /// <summary>
        /// True while a stream source exists; false before Start, after unload, and after a failed
        /// open.
        /// </summary>
        public bool IsConnected
        {
            get { return _streamSource != null; }
        }

        public void RestartStream()
        {

        }
    }
}
