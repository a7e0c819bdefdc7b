/*
 * Plays one live stream from a URI as an audio, video or patient-monitor view by pairing a
 * MediaElement with an HttpMediaStreamSource. Start builds fresh media components, registers the
 * player with the live sync and opens the source asynchronously. When the open completes, an MJPEG
 * source is drawn on every rendering frame; any other source is handed to the MediaElement on the
 * UI thread and played once the media opens. Errors, view unload and RestartStream all tear down
 * through the same sequence: close the source, unregister, unhook handlers, then drop the timer
 * and media. Stretch preferences are read from and saved to the service per device name, and
 * camera status messages change the patient-monitor error text.
 */
using System;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrivoVio.Feed.Live;
using PrivoVio.Feed.Sync;
using PrivoVio.Messages;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.Utilities;
using PrivoVio.ViewModels.Interfaces;
using Caliburn.Micro;
using Dramevan.Shared;
using Dramevan.Utilities;
using Zalrevel.UnifiedLogLib;
using Timer = System.Windows.Threading.DispatcherTimer;

namespace PrivoVio.ViewModels
{
    [Export(typeof(PlayerViewModel))]
    public class PlayerViewModel : Screen, IPlayerViewModel, IHandle<CameraStatusMessage>
    {
        /// <summary>
        /// Shared with the stream source and exposed as the "DebugLog" diagnostics entry.
        /// </summary>
        private DebugLog debugLog = new DebugLog("PlayerViewModel");
        private readonly IEventAggregator _events;
        private Timer _timer;

        /// <summary>
        /// Changed only by Handle. While it is not Recording, a patient-monitor error shows the
        /// recording-started text instead of the raw message.
        /// </summary>
        private CameraStates _cameraState = CameraStates.Paused;

        /// <summary>
        /// This constructor sets no service or device name, so the VideoStretch setter never saves
        /// anything and DeviceType keeps its default value.
        /// </summary>
        [ImportingConstructor]
        public PlayerViewModel(Uri source, IEventAggregator events, ILive liveSync, PlayerType type)        {
            _source = source;
            _events = events;
            _restartStreamOnUnload = false;
            _startOnLoad = true;

            _liveSync = liveSync;
            _type = type;

            _audioSourceErrorMessage = string.Empty;
            _sourceErrorMessage = string.Empty;

            _events.Subscribe(this);
        }

        /// <summary>
        /// Used when a service and device name are known. It derives DeviceType from the name and
        /// loads the saved stretch for that device.
        /// </summary>
        public PlayerViewModel(Uri source, IEventAggregator events, ILive liveSync, PlayerType type, IDramevanService service, string deviceName)
        {
            _source = source;
            _events = events;
            _restartStreamOnUnload = false;
            _startOnLoad = true;

            _liveSync = liveSync;
            _type = type;
            _service = service;
            _deviceName = deviceName;
            SetDeviceType(type, deviceName);

            _audioSourceErrorMessage = string.Empty;
            _sourceErrorMessage = string.Empty;

            _events.Subscribe(this);

            // Patient monitors lock stretch to Uniform through the VideoStretch setter, which also
            // saves "Uniform". Every other type asks the service for the saved value instead.
            if(type == PlayerType.PatientMonitor)
            {
                StretchIsAdjustable = false;
                VideoStretch = Stretch.Uniform;
            }
            else
            {
                _service.GetSelectedVideoStretch((result) =>
                                                 {
                                                     // Only a saved "Uniform" is applied; any other
                                                     // result leaves the current stretch as it is.
                                                     if(result.Result == "Uniform")
                                                     {
                                                         // The service callback is marshalled onto the
                                                         // dispatcher. The override flag makes
                                                         // SetDefaultVideoStretch ignore later defaults, and
                                                         // SetVideoStretch applies the value without saving
                                                         // it back.
                                                         Deployment.Current.Dispatcher.BeginInvoke(() =>
                                                                                                   {
                                                                                                       _videoStretchOverridden = true;
                                                                                                       SetVideoStretch(Stretch.Uniform);
                                                                                                   });
                                                     }
                                                 }, _deviceName);
            }
        }

        /// <summary>
        /// Runs on every Start and builds a new stream source, MediaElement, observer set and
        /// timer. Any earlier ones must already have been released by CloseStream.
        /// </summary>
        void InitiateMediaComponents()
        {
            debugLog.WriteLine("InitiateMediaComponents");
            CreateStreamSource();

            if(Type == PlayerType.Audio) KeepViewAspect = false;
            else KeepViewAspect = true;

            _media = new MediaElement();
            _media.Visibility = Visibility.Visible;
            _media.AutoPlay = false;
            // Buffering is clamped to whole seconds from 1 to 5. For example, App.BufferingTime 3
            // gives 3 s, while 0 or 7 fall back to 1 s.
            _media.BufferingTime = new TimeSpan(0, 0, (App.BufferingTime < 1 || App.BufferingTime > 5) ? 1 : App.BufferingTime);

            _media.CacheMode = new BitmapCache { RenderAtScale = 5 };

            _media.Volume = 0.5;
            _media.RequestLog();

            // Audio players replace the default 0.5 volume with the stored volume and mute state.
            if(Type == PlayerType.Audio)
            {
                _media.Volume = PrivoVio.Helpers.LocalStorageModel.GetVolume(0.5);
                _media.IsMuted = PrivoVio.Helpers.LocalStorageModel.GetIsMuted();
            }

            //player is responsible for setting its stretch based on type
            if (_type == PlayerType.PatientMonitor)
            {
                StretchIsAdjustable = false;
                VideoStretch = Stretch.Uniform;
            }
            else
            {
                // Applies the stretch stored earlier, for example by the constructor callback,
                // which could not reach a MediaElement at that time.
                _media.Stretch = VideoStretch;
            }
       

            _media.LogReady += _mediaElement_LogReady;
            _media.MediaOpened += _mediaElement_MediaOpened;
            _media.MediaEnded += _mediaElement_MediaEnded;
            _media.MediaFailed += _mediaElement_MediaFailed;
            _media.CurrentStateChanged += _media_CurrentStateChanged;
            // A new observer set replaces the old one on each start, so diagnostics from a
            // previous run are discarded.
            Properties = new Observer();
            Properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("DebugLog", () => debugLog == null ? string.Empty : debugLog.ToString()));
            

            _timer = new Timer();
            _timer.Interval = new TimeSpan(0, 0, 1);
            _timer.Tick += UpdatePropertyValues;
            // The one-second refresh timer runs only when diagnostics are shown.
            if(ShowDiagnostics) _timer.Start();

            // Set through the type name, so this is a static value shared by every stream source
            // and last written by the most recent start.
            HttpMediaStreamSource.HasAudio = (Type == PlayerType.Audio);

            // Registration is keyed by the source URI string and undone by CloseStream and
            // RestartStream.
            _liveSync.AddPlayer(this, _source.ToString());
        }


        void CreateStreamSource()
        {
            _streamSource = new HttpMediaStreamSource();
            _streamSource.debugLog = debugLog;
            _streamSource.eOnDiscontinuity += _eOnDiscontinuity;
            _streamSource.eOnErrorMessage += _eOnErrorMessage;
            _streamSource.eOnResetMessage += _eOnResetMessage;

            // Raised so that bindings to StreamSource pick up the newly created instance.
            NotifyOfPropertyChange(()=>StreamSource);
        }

        void _media_CurrentStateChanged(object sender, RoutedEventArgs e)
        {
            NotifyOfPropertyChange(()=>MediaState);
        }


        /// <summary>
        /// Unloading the view tears the stream down. It restarts only if RestartStreamOnUnload was
        /// set.
        /// </summary>
        void view_Unloaded(object sender, RoutedEventArgs e)
        {
            CloseStream();
        }


        public void CustomOnViewLoaded(object view)
        {
            // The view must be a UserControl for this cast. A null view skips the handler but
            // still allows a start.
            if(view != null) ((UserControl)view).Unloaded += view_Unloaded;
            
           
                // StartOnLoad is true from both constructors unless a caller clears it.
                if (_startOnLoad)
                {
                    Start();
                }
        }

        protected override void OnViewLoaded(object view)
        {
            CustomOnViewLoaded(view);
            base.OnViewLoaded(view);
        }


        /// <summary>
        /// Handlers are removed while _media and _timer still exist, which is why CleanUpEvents
        /// runs before both are nulled. Reversing that order would leave the old handlers attached.
        /// </summary>
        void CloseStream()
        {
            debugLog.WriteLine("CloseStream");
            if(_streamSource != null) _streamSource.Close();

            _liveSync.RemovePlayer(this);

            CleanUpEvents();

            if (_timer != null)
            {
                _timer.Stop();
                _timer = null;
            }
            if (_media != null)
            {
                _media.Stop();
                _media = null;
            }
            // When the flag is set, it is cleared first and Start builds a completely new
            // pipeline.
            if (_restartStreamOnUnload)
            {
                _restartStreamOnUnload = false;
                Start();
            }
        }

        /// <summary>
        /// Sets the restart flag and then runs the same teardown as CloseStream. It therefore
        /// always ends by clearing the flag and calling Start.
        /// </summary>
        public void RestartStream()
        {
            _restartStreamOnUnload = true;

            debugLog.WriteLine("CloseStream");
            if (_streamSource != null) _streamSource.Close();

            _liveSync.RemovePlayer(this);

            CleanUpEvents();

            if (_timer != null)
            {
                _timer.Stop();
                _timer = null;
            }
            if (_media != null)
            {
                _media.Stop();
                _media = null;
            }
            if (_restartStreamOnUnload)
            {
                _restartStreamOnUnload = false;
                Start();
            }
        }

        /// <summary>
        /// Resets the live sync first and then detaches every handler this player added. Removing
        /// the Rendering handler has no effect when it was never attached, as happens for non-MJPEG
        /// sources.
        /// </summary>
        void CleanUpEvents()
        {
            debugLog.WriteLine("CleanUpEvents");
            _liveSync.Reset();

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
                _streamSource.eOnErrorMessage -= _eOnErrorMessage;
            }
            if (_timer != null)
            {
                _timer.Tick -= UpdatePropertyValues;
            }

            CompositionTarget.Rendering -= CompositionTarget_Rendering;
        }





        MediaElement _media; public MediaElement Media { get { return _media; } }
        /// <summary>
        /// An MJPEG source always reports Playing, because it is drawn through Rendering and never
        /// set on the MediaElement. Otherwise the state comes from the MediaElement, and it is
        /// Closed when none exists.
        /// </summary>
        public MediaElementState MediaState { get { if (_streamSource != null && _streamSource.MediaSourceSubType == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG) { return MediaElementState.Playing; } else if (_media != null) { return _media.CurrentState; } else { return MediaElementState.Closed; } } }

        Uri _source;

        PlayerType _type;
        public PlayerType Type { get { return _type; } }

        bool _keepViewAspect; 
        public bool KeepViewAspect
        { get { return _keepViewAspect; } set { _keepViewAspect = value; NotifyOfPropertyChange(() => KeepViewAspect); } }

        bool _startOnLoad; public bool StartOnLoad { get { return _startOnLoad; } set { _startOnLoad = value; } }

        Stretch _videoStretch;

        /// <summary>
        /// The setter applies the stretch and, when a service is present, saves it. Any value other
        /// than Uniform is saved as "UniformToFill"; for example, Fill is stored as
        /// "UniformToFill".
        /// </summary>
        public Stretch VideoStretch
        {
            get { 
                return _videoStretch; 
            } 
            
            set { SetVideoStretch(value);
                  if (_service != null) _service.PutSelectedVideoStretch(null, _deviceName, VideoStretch == Stretch.Uniform ? "Uniform" : "UniformToFill");
                }
        }

        /// <summary>
        /// Applies the stretch without saving it. It can be called before a MediaElement exists,
        /// because InitiateMediaComponents copies the stored value later.
        /// </summary>
        public void SetVideoStretch(Stretch stretch)
        {

            if (_media != null) _media.Stretch = stretch;
            _videoStretch = stretch;
            NotifyOfPropertyChange(() => VideoStretch);
        }

        bool _videoStretchOverridden = false;

        /// <summary>
        /// Has no effect once a saved Uniform preference has been loaded by the constructor.
        /// </summary>
        public void SetDefaultVideoStretch(Stretch stretch)
        {
           
            if (!_videoStretchOverridden)
            {
                SetVideoStretch(stretch);
            }
        }

        bool _stretchIsAdjustable;

        public bool StretchIsAdjustable
        {
            get { return _stretchIsAdjustable; }
            set
            {
                _stretchIsAdjustable = value;
                NotifyOfPropertyChange(() => StretchIsAdjustable);
            }
        }

        /// <summary>
        /// RefreshImage and ShowRefreshButton are both derived from this message, so the setter
        /// notifies all three. Any non-empty text shows the reconnect image and button.
        /// </summary>
        string _sourceErrorMessage; public string SourceErrorMessage
        {
            get { return _sourceErrorMessage; }
            set { _sourceErrorMessage = value;
                  NotifyOfPropertyChange(() => SourceErrorMessage);
                  NotifyOfPropertyChange(() => RefreshImage);
                  NotifyOfPropertyChange(() => ShowRefreshButton);
                }
        }

        string _audioSourceErrorMessage; 
        /// <summary>
        /// Kept apart from SourceErrorMessage, so audio errors never show the refresh button.
        /// </summary>
        public string AudioSourceErrorMessage { get { return _audioSourceErrorMessage; } set { _audioSourceErrorMessage = value; NotifyOfPropertyChange(() => AudioSourceErrorMessage); } }

        public ImageSource RefreshImage
        {
            get
            {
                // A new BitmapImage is created on each read.
                if (!string.IsNullOrEmpty(SourceErrorMessage)) return new BitmapImage(new Uri("/PrivoVio;component/Images/reconnect-32.png", UriKind.Relative));
                else return null;
            }
        }

        public bool ShowRefreshButton { get { return !string.IsNullOrEmpty(SourceErrorMessage); } }

        bool _restartStreamOnUnload; public bool RestartStreamOnUnload { get { return _restartStreamOnUnload; } set { _restartStreamOnUnload = value; } }

        public bool ShowDiagnostics { get { return PrivoVio.App.ShowDiagnostics; } }

        PrivoVio.Feed.Live.Observer _properties;
        public PrivoVio.Feed.Live.Observer Properties
        {
            get { return _properties; }
            set { _properties = value; NotifyOfPropertyChange(() => Properties); }
        }

        /// <summary>
        /// Uniform switches to UniformToFill, and anything else switches to Uniform. The change
        /// goes through the setter, so the choice is saved.
        /// </summary>
        public void ToggleStretch()
        {
            if (VideoStretch == Stretch.Uniform) VideoStretch = Stretch.UniformToFill;
            else VideoStretch = Stretch.Uniform;
        }

        /// <summary>
        /// The time is in ticks. The seek is handed to the dispatcher so that the MediaElement is
        /// changed on the UI thread.
        /// </summary>
        void _eOnDiscontinuity(MediaStreamType type, long time)
        {
            debugLog.WriteLine("_eOnDiscontinuity: " + new TimeSpan(time).ToString("G", CultureInfo.InvariantCulture));
            Deployment.Current.Dispatcher.BeginInvoke(new Action<long>(_uiOnDiscontinuity), time);
        }

        /// <summary>
        /// Chooses the text by type: audio errors get an "Audio: " prefix, and patient monitors
        /// that are not recording show the recording-started text. The raw message is still stored
        /// in the "State" entry before the stream is closed.
        /// </summary>
        public void _eOnErrorMessage(string message)
        {
            if (Type == PlayerType.Audio)
            {
                AudioSourceErrorMessage = "Audio: " + message;
            }
            else
            if (Type == PlayerType.PatientMonitor && _cameraState != CameraStates.Recording)
            {
                SourceErrorMessage = AppResources.PlayerView_AvailableRecordingStarted;
            }
            else
            {
                SourceErrorMessage = message;
            }

            _properties.Get<string>("State").Value = message;
            // The restart flag is normally false here, so playback stays stopped until Start or
            // RestartStream is called.
            CloseStream();

            debugLog.WriteLine("_eOnErrorMessage: " + message);
        }

        /// <summary>
        /// Shows the memory error text only. The stream keeps running.
        /// </summary>
        public void _eOnResetMessage()
        {
            SourceErrorMessage = AppResources.VideoStreamsConsumingTooMuchMemory_ErrorMessage;
        }

        /// <summary>
        /// Fire when the media source has received a DISCONTINUITY
        /// </summary>
        void _uiOnDiscontinuity(long time)
        {
            TimeSpan duration = new TimeSpan(time);

            debugLog.WriteLine("_uiOnDiscontinuity: " + duration.ToString("G", CultureInfo.InvariantCulture));
            // Negative times are ignored. For example, 10,000,000 ticks moves Position to 1 s.
            if(_media != null && time >= 0)
            {
                _media.Position = duration;
            }
        }

        
        

        /// <summary>
        /// On each timer tick, raises a "Value" change for every entry whose Observer flag is set,
        /// so bound diagnostics views refresh once per second.
        /// </summary>
        protected void UpdatePropertyValues(object sender, EventArgs e)
        {
             if (_properties == null) return;
            foreach (NameBase observer in _properties)
            {
                if (observer.Observer) observer.Updated("Value");
            }
        }

        protected void _mediaElement_LogReady(object sender, LogReadyRoutedEventArgs e)
        {
            debugLog.WriteLine("_mediaElement_LogReady:"+e.ToString());
        }

                   

        /// <summary>
        /// In diagnostics mode, adds entries that read live MediaElement values and return empty
        /// text once the media has been dropped. It then starts both the source and the media.
        /// </summary>
        protected void _mediaElement_MediaOpened(object sender, RoutedEventArgs e)
        {
            debugLog.WriteLine("_mediaElement_MediaOpened");

            // Bind observer to Media fileds...
            if(ShowDiagnostics)
            {
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.Position",
                                                                                  () => { if(_media != null) { TimeSpan time = _media.Position; return _media.Position.ToString("G", CultureInfo.InvariantCulture); } return string.Empty; }));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.RenderedFramesPerSecond",
                                                                                  () => { if(_media != null) { return _media.RenderedFramesPerSecond.ToString(CultureInfo.InvariantCulture); } return string.Empty; }));
                // A running average that is updated on every read, which means each timer tick.
                // For example, starting at 0 with 30 fps gives 15, then 22.5, so recent readings
                // weigh most.
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.AverageRenderedFramesPerSecond",
                                                                                  () => { if(_media != null) { _averageRenderedFramesPerSecond = Math.Round((_averageRenderedFramesPerSecond + _media.RenderedFramesPerSecond) / 2, 2); return _averageRenderedFramesPerSecond.ToString(CultureInfo.InvariantCulture); } return string.Empty; }));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.BufferingProgress",
                                                                                  () => { if(_media != null) { return _media.BufferingProgress.ToString(CultureInfo.InvariantCulture); } return string.Empty; }));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.BufferingTime",
                                                                                  () => { if(_media != null) { return _media.BufferingTime.ToString("G", CultureInfo.InvariantCulture); } return string.Empty; }));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.CurrentState",
                                                                                  () => { if(_media != null) { return _media.CurrentState.ToString(); } return string.Empty; }));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.DroppedFramesPerSecond",
                                                                                  () => { if(_media != null) { return _media.DroppedFramesPerSecond.ToString(CultureInfo.InvariantCulture); } return string.Empty; }));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.NaturalDuration",
                                                                                  () => { if(_media != null) { return _media.NaturalDuration.TimeSpan.ToString("G", CultureInfo.InvariantCulture); } return string.Empty; }));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.BufferingTime",
                                                                                  () => { if(_media != null) { return _media.BufferingTime.ToString("G", CultureInfo.InvariantCulture); } return string.Empty; }));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.Natural_Width_x_Height",
                                                                                  () => _media != null ? string.Format("{0} x {1}", _media.NaturalVideoWidth, _media.NaturalVideoHeight) : string.Empty));
                _properties.Add(new PrivoVio.Feed.Live.NameValueObserver<string>("MediaElement.Aspect",
                                                                                  () =>
                                                                                  {
                    if(_media != null)
                    {
                        // Reduces the size by its GCD; for example, 1920 x 1080 with GCD 120 gives
                        // 16:9. A zero divisor yields N/A.
                        int gcd = PrivoVio.Helpers.RatioHelper.GCD(_media.NaturalVideoWidth, _media.NaturalVideoHeight);
                        if(gcd == 0) return "N/A";
                        return string.Format("{0}:{1}", _media.NaturalVideoWidth / gcd, _media.NaturalVideoHeight / gcd);
                    }
                    return string.Empty;
                }));
            }
            KeepViewAspect = false;
          
                _streamSource.Play();
                _media.Play();
            
        }

        protected void _mediaElement_MediaEnded(object sender, RoutedEventArgs e)
        {
            debugLog.WriteLine("_mediaElement_MediaEnded");
        }

        protected void _mediaElement_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            debugLog.WriteLine("_mediaElement_MediaFailed: "+e.ToString());
        }

        /// <summary>
        /// Adds four diagnostics entries per queue, named by the queue type, which read its
        /// counters and status on each refresh.
        /// </summary>
        protected void _QueueObserver(MediaStreamQueue msq)
        {
            _properties.Add(new NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Count", () => msq.Count.ToString()));
            _properties.Add(new NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Enqueued", () => msq.Enqueued.ToString()));
            _properties.Add(new NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Dequeued", () => msq.Dequeued.ToString()));
            _properties.Add(new NameValueObserver<string>("Queue." + msq.Type.ToString() + ".Status", () => msq.Status));
        }

        ////////////////////////////////////////////////////////////////////////////////
        /// This will fire if there is media source
        ///
        protected void _BeginOpen_Complete(IAsyncResult result)
        {
            if(OnPlayerLoaded != null && StreamSource.MediaSourceSubType != ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
            {
                OnPlayerLoaded(this, null);
            }
            // MJPEG sources attach per-frame rendering and raise OnPlayerLoaded on the dispatcher,
            // then return without ever calling SetSource.
            if(StreamSource.MediaSourceSubType == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    CompositionTarget.Rendering += CompositionTarget_Rendering;
                    if(OnPlayerLoaded != null) OnPlayerLoaded(this, null);
                });
                NotifyOfPropertyChange(() => MediaState);
                return;
            }

            Deployment.Current.Dispatcher.BeginInvoke(new AsyncCallback(_uiSetSource), result);
        }
        /// <summary>
        /// Runs on the dispatcher. EndOpen surfaces any open failure, and SetSource is what later
        /// leads to MediaOpened and playback.
        /// </summary>
        private void _uiSetSource(IAsyncResult result)
        {
            debugLog.WriteLine("_uiSetSource");

            SourceErrorMessage = string.Empty;
            try
            {               
                _streamSource.EndOpen(result);

                // Null queues are skipped, so only existing queues get diagnostics entries.
                foreach(var queue in _streamSource.Queues) if(queue != null) _QueueObserver(queue);

                
                _media.SetSource(_streamSource);
                NotifyOfPropertyChange(() => Media);
                _properties.Get<string>("State").Value = "Connected";
            }
            catch(Exception ex)
            {
                Deployment.Current.Dispatcher.BeginInvoke(()=>
                {
                    Exception original = AsyncException.GetOriginal(ex);
                    _properties.Get<string>("State").Value = "Failed: " + (original.Message);
                    SourceErrorMessage = AppResources.GenericMediaSourceConnectionErrorMessage;
                });
            }
        }

        double _averageRenderedFramesPerSecond;
        PrivoVio.Services.IDramevanService _service;
        string _deviceName;
        DeviceType _deviceType;

        /// <summary>
        /// Clears both error texts first. A null source does nothing. InitiateMediaComponents must
        /// run before the property and BeginOpen calls, because it creates _properties and
        /// _streamSource.
        /// </summary>
        public void Start()
        {
            debugLog.WriteLine("Start");

            SourceErrorMessage = string.Empty;
            AudioSourceErrorMessage = string.Empty;
            if (_source != null)
            {
                InitiateMediaComponents();
                _properties.Get<string>("Source").Value = _source.ToString();
                _properties.Get<string>("State").Value = "Connecting";
                _streamSource.BeginOpen(_source, _BeginOpen_Complete, null);
            }
        }

        /// <summary>
        /// Raises OnPlayerDecoupling so that listeners can detach this player from their UI.
        /// </summary>
        public void DecoupleFromUI()
        {
            OnPlayerDecoupling(this, new EventArgs());

        }

        /// <summary>
        /// Attached only for MJPEG sources, and asks the source to draw a frame on every rendering
        /// pass.
        /// </summary>
        void CompositionTarget_Rendering(object sender, EventArgs args)
        {
            this.StreamSource.Render();
        }


        public HttpMediaStreamSource StreamSource
        {
            get
            {
                return _streamSource;
            }
        }

        /// <summary>
        /// Passes through the stream source's current image, used by MJPEG playback.
        /// </summary>
        public BitmapImage LiveImage
        {
            get
            {
                return this.StreamSource.LiveImage;
            }
        }

        

        /// <summary>
        /// Stores the status carried by camera status messages from the event aggregator;
        /// _eOnErrorMessage reads it.
        /// </summary>
        public void Handle(CameraStatusMessage message)
        {
            _cameraState = message.Status;
        }

        /// <summary>
        /// Always reports true, whatever the stream's state.
        /// </summary>
        public bool IsConnected
        {
            get { return true; }
        }

        public event EventHandler OnPlayerLoaded;
        public event EventHandler OnPlayerDecoupling;


        ILive _liveSync;
        HttpMediaStreamSource _streamSource;


        public DeviceType DeviceType
        {
            get { return _deviceType; }
        }

        /// <summary>
        /// Matches the lower-cased device name by substring. For video, "patient monitor" is
        /// checked before "axis", so a name containing both counts as a patient monitor. For
        /// example, a video "Axis Cam" becomes IpCamera and an audio "USB Mic" becomes
        /// UsbMicrophone. Any other type leaves the default.
        /// </summary>
        private void SetDeviceType(PlayerType type, string deviceName)
        {
            switch (type)
            {
                case PlayerType.Audio:
                    if (deviceName.ToLower().Contains("axis"))
                    {
                        _deviceType = DeviceType.IpMicrophone;
                    }
                    else
                    {
                        _deviceType = DeviceType.UsbMicrophone;
                    }
                    break;

                case PlayerType.Video:
                    if (deviceName.ToLower().Contains("patient monitor"))
                    {
                        _deviceType = DeviceType.ZalrevelPatientMonitor;
                    }
                    else if (deviceName.ToLower().Contains("axis"))
                    {
                        _deviceType = DeviceType.IpCamera;
                    }
                    else
                    {
                        _deviceType = DeviceType.UsbCamera;
                    }
                    break;

                case PlayerType.PatientMonitor:
                    _deviceType = DeviceType.ZalrevelPatientMonitor;
                    break;
                default:
                    break;
            }
        }
    }
}
