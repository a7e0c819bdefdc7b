/*
 * Drives a session debrief screen: it fetches a catalog of session files, downloads thirteen named
 * XML files (skipping any the catalog lacks), parses them into typed documents and feeds the
 * results to the log, timeline, toolbar and camera view models. Loading runs as a chain.
 * GetCatalogAndLoadFiles fills _sessionFiles, LoadFiles starts one FileLoader per name,
 * LoadXmlDocComplete releases a pool task through _allLoaded, and AllFilesLoaded parses the files,
 * runs the Process methods in a fixed order and ends in DoPostLoadInit, which records checksums.
 * Saving serializes the edited documents, writes them with the catalog change date so a
 * conflicting change is detected, and signals _WaitOnSaveDone so a queued upload task can go
 * ahead. Scoring renders an HTML score card from the assessment rules, event log, scenario and a
 * cached template, and page script reaches the object through the browser bridge.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using Caliburn.Micro;
using Dramevan.CPRCardData;
using Dramevan.Shared;
using PrivoVio.Feed;
using PrivoVio.Helpers;
using PrivoVio.Messages;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.Utilities;
using PrivoVio.Views;
using Telerik.Windows.Controls;
using UnifiedTools_CS;
using System.Linq;
using Dramevan.Web.JsonModel;
using System.Net;
using Dramevan.Utilities;
using Dramevan.Web.Helpers;
using LiquidTechnologies.Runtime.Net40;

namespace PrivoVio.ViewModels
{
    /// <summary>
    /// Exported through MEF as the application shell. Its message handlers start working only after
    /// SetupModel subscribes it, which happens when its view attaches. As a Conductor it holds one
    /// active layout template at a time, switched by SetupTemplate.
    /// </summary>
    [Export(typeof(IShell))]
    public class DebriefViewModel : Conductor<Screen>, IShell, IHandle<ChangeViewerLayoutMessage>, IHandle<SaveFileMessage>, IHandle<PrintMessage>, IHandle<ImportCPRCardDataMessage>, IHandle<VideoMaximizedStatusMessage>, IHandle<SetVolumeMessage>, IHandle<SetVolumeMutedMessage>, IHandle<DeleteSimulationMessage>, IHandle<VideoVisibleMessage>, IHandle<UpdateUIMessage>, IHandle<UploadToEcoHubMessage>, IHandle<TimeLineVisibleMessage>
    {
        private readonly IEventAggregator _events;
        /// <summary>
        /// Local path of the session container. When it is non-empty, catalog and file requests use
        /// Guid.Empty instead of the session id, and saves write back to this path. It is set from
        /// the ssxPath init parameter or from a save-as dialog.
        /// </summary>
        private string _saveFilePath = "";
        private IDramevanService _service;
        /// <summary>
        /// Catalog of files in the session plus its ChangeDate. Saves pass that date along, so a
        /// write made by someone else can be recognised in the save callback, and
        /// GetSessionFilePath looks every file name up in it.
        /// </summary>
        private Dramevan.Web.JsonModel.Catalog _sessionFiles;
        /// <summary>
        /// Copied from App.IsSimViewer. When true, a save with no known path first asks the page
        /// for one through the save-as dialog.
        /// </summary>
        private bool _filePathRequired;
        /// <summary>
        /// While true, CheckIfFilesAreDirty reports clean. It is set before a save-as or a
        /// forced-path save, and cleared by the save callback or by a cancelled dialog.
        /// </summary>
        private bool _ignoreDirty = false;
        private bool _usingSimpadBls = false;
        private bool _hasPcxFile = false;
        /// <summary>
        /// Student names and the joined instructor string used in the last scoring run.
        /// CheckForRescoring scores again only when the log's current values differ. studentTeam
        /// starts empty while every check list holds at least one entry, so the first check always
        /// scores.
        /// </summary>
        private List<string> studentTeam = new List<string>();
        private string instructors = "";
        /// <summary>
        /// Language handed to the scoring engine. Once an event log is processed it is replaced by
        /// the current UI culture name.
        /// </summary>
        private string sessionLanguage = "en";
        /// <summary>
        /// Score card HTML template, fetched once by ProcessAssessmentFile. While it is null,
        /// DoScoring skips the engine and shows the missing-card HTML instead.
        /// </summary>
        private string _scoreCardTemplate;
        /// <summary>
        /// Base URI for the playback handler. In SimManager mode it stays null until
        /// RetrieveMediaPlaybackUri gets a reply, and SetupCameras builds no players while it is
        /// null. In other modes SetupCameras falls back to App.SilverlightRootURI.
        /// </summary>
        private string _mediaPlaybackUri;
        /// <summary>
        /// Keeps the all-feeds-failed dialog to a single showing for the lifetime of this view
        /// model.
        /// </summary>
        private bool _unconnectedPlayerMessageShown = false;
        private ObservableCollection<CourseUser> _courseUsers = new ObservableCollection<CourseUser>();
        private bool _isInstructorEditable = true;
        private bool _enableInstructorInput = true;
        /// <summary>
        /// One flag per recording device, indexed by the id that SetupCameras gives each player.
        /// unconnectedPlayerHandler marks entries and acts when every entry is marked.
        /// </summary>
        private Array _feedFailure;
        /// <summary>
        /// _DoUpload and _WaitOnSaveDone form the handshake between a save and a queued upload.
        /// InitUploadEvent creates an unsignalled event, the save path signals it through
        /// SetUploadEvent, and the upload task waits on it and goes ahead only if _DoUpload is
        /// still true.
        /// </summary>
        private bool _DoUpload = false;
        private ManualResetEvent _WaitOnSaveDone;

        private IDiagnosticsTracer _tracer;
        private IVideoSyncManager _videoSyncManager;
        private IEventLibrary _eventLibrary;
        /// <summary>
        /// UI culture chosen at construction. SaveFiles and OverwriteFiles switch the thread to
        /// English while serializing and then restore this value.
        /// </summary>
        private System.Globalization.CultureInfo _currentCulture;

        // HPCPR Constants.
        private const string HPCPR_TIMER_IDENTIFIER = "HP-CPR_Identifier";
        private const string HPCPR_LAYOUTMODE = "Zalrevel_LayoutMode";
        private const string HPCPR_CPRSCOREMINIMUMPASS = "Zalrevel_HPCPR_CPRScoreMinimumPass";
        private const string HPCPR_CCFMINIMUMPASS = "Zalrevel_HPCPR_CCFMinimumPass";
        private const string HPCPR_VALUE = "hpcpr";

        // RQI-T Constants.
        private const string RQIT_TIMER_IDENTIFIER = "RQI-D_Identifier";

        /// <summary>
        /// The culture from the lang cookie is applied to this thread before any other step runs,
        /// so everything that follows on this thread uses it.
        /// </summary>
        [ImportingConstructor]
        public DebriefViewModel(IEventAggregator events, IDramevanService service, IEventLibrary eventLibrary, IVideoSyncManager videosyncmanager, IDiagnosticsTracer tracer)
        {
            _currentCulture = GetLanguageCulture();
            System.Threading.Thread.CurrentThread.CurrentUICulture = _currentCulture;

            _events = events;
            _service = service;
            _eventLibrary = eventLibrary;
            _videoSyncManager = videosyncmanager;
            _tracer = tracer;
            CameraViews = new ObservableCollection<CameraViewModel>();
           
            // The child view models are built once and shared for the life of the shell. The
            // toolbar and the log view receive this instance so they can call back into it.
            Toolbar = new DebriefToolbarViewModel(_events, tracer, service, this);
            LogView = new LogViewModel(_events, eventLibrary, videosyncmanager.Mapper, this);
            TimeLineView = new TimeLineViewModel(_events, _videoSyncManager, tracer);
            // Placeholder audio player with no files. SetupCameras replaces it when the session
            // has a plain audio device.
            SoundPlayer = new DebriefPlayerViewModel(null, null, null, _events, _videoSyncManager, tracer, PlayerType.Audio);

            LogViewIsVisible = true;
            VideoViewVisible = true;
            TimeLineVisible = true;

            // Exposes the ScriptableMember members (Shutdown, IsDirty and IsDirtyMessage) to page
            // script under the name DebriefViewer.
            HtmlPage.RegisterScriptableObject("DebriefViewer", this);

            // Init parameters come from the hosting page. sessionid selects a server session.
            // ssxPath, URL-escaped, selects a local container file, and that path takes precedence
            // over the session id in GetCatalogAndLoadFiles and GetFile.
            if (App.InitParams != null)
            {
                string sessionID = string.Empty;
                // When the key is absent, TryGetValue leaves sessionID null, so SessionId becomes
                // null rather than empty; callers test it with IsNullOrEmpty.
                App.InitParams.TryGetValue("sessionid", out sessionID);
                SessionId = sessionID;

                string preSelectedFilePath = null;
                App.InitParams.TryGetValue("ssxPath", out preSelectedFilePath);
                if (preSelectedFilePath != null)
                {
                    // The path arrives escaped, so a sequence such as %20 becomes a space here
                    // before the path is used for requests and titles.
                    _saveFilePath = Uri.UnescapeDataString(preSelectedFilePath);
                }
            }

            _filePathRequired = App.IsSimViewer;
           
        }

        private string _selectedTabHeading;
        /// <summary>
        /// Setting the heading drives timeline visibility. The score card and RQIT tabs hide the
        /// timeline. The HPCPR tab shows it with compressions, and any other tab simply shows it.
        /// </summary>
        public string SelectedTabHeading
        {
            get { return _selectedTabHeading; }
            set
            {
                _selectedTabHeading = value;
                if (_selectedTabHeading == AppResources.LogViewScoreCardTabHeaderTitle ||
                    _selectedTabHeading == AppResources.LogViewRQITTabHeaderTitle)
                {
                    TimeLineVisible = false;
                }
                else if (_selectedTabHeading == AppResources.LogViewHPCPRTabHeaderTitle)
                {
                    TimeLineVisible = true;
                    TimeLineView.ShowCompressions = true;

                    // On the HPCPR start and submit pages the HPCPR result hides the timeline and
                    // video through its own methods, overriding the true value set just above.
                    if (LogView.HPCPRResult.ShowStartPage || LogView.HPCPRResult.ShowSubmitPage)
                    {
                        LogView.HPCPRResult.ChangeTimeLineVisibility(false);
                        LogView.HPCPRResult.ChangeVideoVisibility(false);
                    }
                }
                else
                {
                    TimeLineVisible = true;
                }

                // Inspect the Event log when switching to/from HPCPR/ScoreCard
                CheckForRescoring();
            }
        }

        /// <summary>
        /// Callable from page script. It forwards to the static DebriefPlayerViewModel.Shutdown.
        /// </summary>
        [ScriptableMember]
        public void Shutdown()
        {
            DebriefPlayerViewModel.Shutdown();
        }

        private string _sessionId;
        /// <summary>
        /// Server session GUID as text. GetCatalogAndLoadFiles, GetFile, the uploads and the save
        /// paths parse it as a GUID. Unlike the other properties, it raises no change notification.
        /// </summary>
        public string SessionId
        {
            get
            {
                return _sessionId;
            }
            set
            {
                _sessionId = value;
            }
        }

        private BaseTemplateViewModel _choosenTemplate;
        /// <summary>
        /// The active layout template. It is set through SetupTemplate and closed by
        /// unconnectedPlayerHandler once every feed has failed.
        /// </summary>
        public BaseTemplateViewModel ChoosenTemplate
        {
            get
            {
                return _choosenTemplate;
            }
            set
            {
                _choosenTemplate = value;
                NotifyOfPropertyChange(() => ChoosenTemplate);
            }
        }

        private ObservableCollection<CameraViewModel> _cameras;
        /// <summary>
        /// Camera players for the video devices. SetupCameras clears and refills this same
        /// collection instance, and the templates receive it through PrepareCameras. The setter
        /// also raises CameraCount.
        /// </summary>
        public ObservableCollection<CameraViewModel> CameraViews
        {
            get
            {
                return _cameras;
            }
            set
            {
                _cameras = value;
                NotifyOfPropertyChange(() => CameraViews);
                NotifyOfPropertyChange(() => CameraCount);
            }
        }

        private int CameraCount
        {
            get
            {
                return CameraViews.Count();
            }
        }

        private DebriefPlayerViewModel _soundPlayer;
        /// <summary>
        /// Main audio player. SetVolumeMessage and SetVolumeMutedMessage act only on this player.
        /// </summary>
        public DebriefPlayerViewModel SoundPlayer
        {
            get
            {
                return _soundPlayer;
            }
            set
            {
                _soundPlayer = value;
                NotifyOfPropertyChange(() => SoundPlayer);
            }
        }

        private DebriefPlayerViewModel _audioCaptureSoundPlayer;
        /// <summary>
        /// Player for an audio device whose name contains "audio output". Because it is kept apart
        /// from SoundPlayer, the volume and mute handlers do not reach it.
        /// </summary>
        public DebriefPlayerViewModel AudioCaptureSoundPlayer
        {
            get
            {
                return _audioCaptureSoundPlayer;
            }
            set
            {
                _audioCaptureSoundPlayer = value;
                NotifyOfPropertyChange(() => AudioCaptureSoundPlayer);
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                _isBusy = value;
                NotifyOfPropertyChange(() => IsBusy);
            }
        }

        private string _busyMessage;
        /// <summary>
        /// Text shown with the busy state; in this class only SaveFiles sets it.
        /// </summary>
        public string BusyMessage
        {
            get
            {
                return _busyMessage;
            }
            set
            {
                _busyMessage = value;
                NotifyOfPropertyChange(() => BusyMessage);
            }
        }

        public DebriefToolbarViewModel Toolbar { get; set; }

        public LogViewModel LogView { get; set; }

        private bool _logViewIsVisible;
        /// <summary>
        /// Hidden by the video-only layouts (single live, split, three and four) and while a video
        /// is maximized. Handle(ChangeViewerLayoutMessage) resets it to true before choosing a
        /// template.
        /// </summary>
        public bool LogViewIsVisible
        {
            get
            {
                return _logViewIsVisible;
            }

            set
            {
                _logViewIsVisible = value;
                NotifyOfPropertyChange(() => LogViewIsVisible);
            }
        }

        private bool _videoViewVisible;
        public bool VideoViewVisible
        {
            get { return _videoViewVisible; }
            set
            {
                _videoViewVisible = value;
                NotifyOfPropertyChange(() => VideoViewVisible);
            }
        }

        public TimeLineViewModel TimeLineView { get; set; }

        private bool _timeLineVisible;
        /// <summary>
        /// Written by tab changes, TimeLineVisibleMessage and InitializeTimelineViewAndLogView. The
        /// last writer wins, so the order of those calls decides what is shown.
        /// </summary>
        public bool TimeLineVisible
        {
            get
            {
                return _timeLineVisible;
            }
            set
            {
                _timeLineVisible = value;
                NotifyOfPropertyChange(() => TimeLineVisible);
            }
        }

        private bool _debriefToolbarVisible;
        /// <summary>
        /// Follows TimeLineVisibleMessage, and is also turned off on the HPCPR start and submit
        /// pages.
        /// </summary>
        public bool DebriefToolbarVisible
        {
            get
            {
                return _debriefToolbarVisible;
            }
            set
            {
                _debriefToolbarVisible = value;
                NotifyOfPropertyChange(() => DebriefToolbarVisible);
            }
        }

        private bool _ecoHubUploadAvailable;
        /// <summary>
        /// True only when the course configuration is valid and fewer than 48 hours have passed
        /// since it started. It is computed once, when ecohub.xml is parsed.
        /// </summary>
        public bool EcoHubUploadAvailable
        {
            get
            {
                return _ecoHubUploadAvailable;
            }
            set
            {
                _ecoHubUploadAvailable = value;
                NotifyOfPropertyChange(() => EcoHubUploadAvailable);
            }
        }
        /// <summary>
        /// Turned off once a valid course configuration has been parsed.
        /// </summary>
        public bool IsInstructorEditable
        {
            get => _isInstructorEditable;
            set
            {
                _isInstructorEditable = value;
                NotifyOfPropertyChange(() => IsInstructorEditable);
            }
        }
        /// <summary>
        /// Turned off when AddEcoHubInstructorToSummary fills the instructor from the course
        /// configuration.
        /// </summary>
        public bool EnableInstructorInput
        {
            get { return _enableInstructorInput; }
            set
            {
                _enableInstructorInput = value;
                NotifyOfPropertyChange(() => EnableInstructorInput);
            }
        }

        /// <summary>
        /// Subscription happens when the view attaches, so no message handler runs before a view
        /// exists.
        /// </summary>
        protected override void OnViewAttached(object view, object context)
        {
            SetupModel();
            base.OnViewAttached(view, context);
        }

        /// <summary>
        /// Starts the catalog fetch that leads to LoadFiles and, in the end, to the whole load
        /// chain.
        /// </summary>
        protected override void OnViewLoaded(object view)
        {
            // Seeds the activity-file checksum before anything loads. When the activity file
            // exists, UpdateChecksums overwrites the seed with that file's hash at the end of
            // DoPostLoadInit.
            LogView.SimulationActivityFileCheckSum = MD5Core.GetHashString("");

            GetCatalogAndLoadFiles();

            base.OnViewLoaded(view);
        }

        #region Setup
        private void SetupModel()
        {
            _events.Subscribe(this);
        }

        private void SetupCameras()
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                _videoSyncManager.Reset();
            });

            CameraViews.Clear();
            Toolbar.IsPlaying = false;

            int numberOfCameras = LogView.SimulationActivityFile.Recordings.DeviceCol.Where(x => x.MediaType == Zalrevel.SimulationLib.Enumerations.MediaType.Video).Count();

            if (_mediaPlaybackUri == null)
            {
                if (App.SimViewInSimManager) { return; }
                _mediaPlaybackUri = App.SilverlightRootURI;
            }

            int id = 0;
            var videoDevices = LogView.SimulationActivityFile.Recordings.DeviceCol.OrderByDescending(x => x.MediaType).ToList();
            _feedFailure = Array.CreateInstance(typeof(bool), videoDevices.Count());

            foreach (Zalrevel.SimulationLib.Device device in videoDevices)
            {
                var files = new List<Zalrevel.SimulationLib.File>();
                foreach (var filesItem in device.FilesCol)
                {
                    foreach (var fileItem in filesItem.FileCol)
                    {
                        files.Add(fileItem);
                    }
                }

                if (device.MediaType == Zalrevel.SimulationLib.Enumerations.MediaType.Video)
                {
                    PlayerType type = PlayerType.Video;
                    if (device.DeviceName.ToLower().Contains("patient monitor"))
                    {
                        type = PlayerType.PatientMonitor;
                    }

                    var cameraView = new CameraViewModel(files, _saveFilePath, new Uri(_mediaPlaybackUri + "Feed/Playback/PlaybackSource.ashx"), _events, _service, _videoSyncManager, _tracer, type, unconnectedPlayerHandler, id, device.DeviceName);

                    CameraViews.Add(cameraView);
                }
                else if (device.MediaType == Zalrevel.SimulationLib.Enumerations.MediaType.Audio)
                {
                    var soundPlayer = new DebriefPlayerViewModel(files, _saveFilePath, new Uri(App.SilverlightRootURI + "Feed/Playback/PlaybackSource.ashx"), _events, _videoSyncManager, _tracer, PlayerType.Audio, null, device.DeviceName);
                    SoundPlayer = soundPlayer;
                }

                id++;
            }

            if (numberOfCameras > 0)
            {
                Toolbar.LoadLayouts(numberOfCameras, LogView.IsHPCPRScenario);
                Toolbar.AutoSelectLayout(numberOfCameras);
            }
        }

        /// <summary>
        /// Rebuilds the players from the simulation's devices. Each video device becomes a
        /// CameraViewModel. An audio device whose name contains "audio output" becomes
        /// AudioCaptureSoundPlayer, and any other audio device replaces SoundPlayer, so the last
        /// such device wins. The toolbar then gets layouts for the number of video devices.
        /// </summary>
        private void SetupCameras(Zalrevel.SimulationLib.Simulation simulation)
        {
            // The sync manager reset is queued on the dispatcher, so it is not guaranteed to run
            // before the players below are created.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                _videoSyncManager.Reset();
            });

            // Clearing first means a repeated call replaces the players rather than adding to
            // them.
            CameraViews.Clear();
            Toolbar.IsPlaying = false;

            int numberOfCameras = simulation.Recordings.DeviceCol.Where(x => x.MediaType == Zalrevel.SimulationLib.Enumerations.MediaType.Video).Count();

            // With no playback base in SimManager mode, the method returns right after clearing
            // and leaves no camera players. Other modes use the application root as the base.
            if (_mediaPlaybackUri == null)
            {
                if (App.SimViewInSimManager) { return; }
                _mediaPlaybackUri = App.SilverlightRootURI;
            }

            int id = 0;
            // Devices are ordered by media type, descending, and id counts positions in that
            // order, audio devices included. The flag array has one slot per device, so every id
            // handed to a camera falls inside it.
            var videoDevices = simulation.Recordings.DeviceCol.OrderByDescending(x => x.MediaType).ToList();
            _feedFailure = Array.CreateInstance(typeof(bool), videoDevices.Count());

            foreach (Zalrevel.SimulationLib.Device device in videoDevices)
            {

                var files = new List<Zalrevel.SimulationLib.File>();

                foreach (var filesItem in device.FilesCol)
                {
                    // Files are sorted by Start, so each player receives its segments in time
                    // order. The loops flatten every FilesCol group into one list.
                    foreach (var fileItem in filesItem.FileCol.OrderBy(x => x.Start))
                    {
                        files.Add(fileItem);
                    }
                }

                if (device.MediaType == Zalrevel.SimulationLib.Enumerations.MediaType.Video)
                {
                    PlayerType type = PlayerType.Video;
                    // The name test is case-insensitive: a device named "Patient Monitor 1" gets
                    // the patient-monitor player type.
                    if (device.DeviceName.ToLower().Contains("patient monitor"))
                    {
                        type = PlayerType.PatientMonitor;
                    }

                    // Each camera gets the handler URL built from the playback base, plus
                    // unconnectedPlayerHandler and its id so that a failed feed can report back
                    // which slot it owns.
                    var cameraView = new CameraViewModel(files, _saveFilePath, new Uri(_mediaPlaybackUri + "Feed/Playback/PlaybackSource.ashx"), _events, _service, _videoSyncManager, _tracer, type, unconnectedPlayerHandler, id, device.DeviceName);

                    CameraViews.Add(cameraView);
                }

                else if (device.MediaType == Zalrevel.SimulationLib.Enumerations.MediaType.Audio
                    && device.IsValidDeviceName && device.DeviceName.Contains("audio output"))
                {
                    // This branch is tested before the plain audio branch, so a validly named
                    // device containing "audio output" feeds the capture player. The Contains test
                    // here is case-sensitive, unlike the patient-monitor test.
                    var audioCaptureSoundPlayer = new DebriefPlayerViewModel(files, _saveFilePath, new Uri(App.SilverlightRootURI + "Feed/Playback/PlaybackSource.ashx"), _events, _videoSyncManager, _tracer, PlayerType.Audio, null, device.DeviceName);
                    AudioCaptureSoundPlayer = audioCaptureSoundPlayer;
                }
                else if (device.MediaType == Zalrevel.SimulationLib.Enumerations.MediaType.Audio)
                {
                    // Both audio branches use the application root URI rather than
                    // _mediaPlaybackUri.
                    var soundPlayer = new DebriefPlayerViewModel(files, _saveFilePath, new Uri(App.SilverlightRootURI + "Feed/Playback/PlaybackSource.ashx"), _events, _videoSyncManager, _tracer, PlayerType.Audio, null, device.DeviceName);
                    SoundPlayer = soundPlayer;
                }

                id++;
            }

            // With no video devices, the toolbar's layouts are left as they were.
            if (numberOfCameras > 0)
            {
                Toolbar.LoadLayouts(numberOfCameras, LogView.IsHPCPRScenario);
                Toolbar.AutoSelectLayout(numberOfCameras);
            }
        }

        /// <summary>
        /// Called by a camera player whose feed cannot connect. The work is queued on the UI thread
        /// and happens only in SimManager mode: the player's slot is marked, and once every slot in
        /// _feedFailure is marked, the no-video dialog appears once and the active template closes.
        /// The return value is fixed at 1.
        /// </summary>
        public Int32 unconnectedPlayerHandler(Int32 id)
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                if (App.SimViewInSimManager)
                {
                    // Ids outside the array are ignored. The array is recreated each time cameras
                    // are set up.
                    if (id < _feedFailure.GetLength(0))
                    {
                        _feedFailure.SetValue(true, id);
                    }

                    // AND-folds the flags. Slots {true, false, true} give false; only when all
                    // three are true does the dialog path run.
                    bool FailureFound = true;
                    foreach (bool element in _feedFailure)
                    {
                        FailureFound &= element;
                    }

                    if (FailureFound)
                    {
                        if (!_unconnectedPlayerMessageShown)
                        {
                            _unconnectedPlayerMessageShown = true;
                            Globals.WindowManager.ShowDialog(new DialogViewModel(AppResources.SimManagerNoVideoWarningTitle, AppResources.SimManagerNoVideoWarning, AppResources.DialogViewOKButtonText, null, null));
                        }
                        ChoosenTemplate.TryClose();
                    }
                }
            });

            return 1;
        }

        /// <summary>
        /// The template becomes the active item before it receives the camera collection, so it is
        /// already being conducted when PrepareCameras lays out the players.
        /// </summary>
        private void SetupTemplate(BaseTemplateViewModel chosentemplate)
        {
            ChoosenTemplate = chosentemplate;
            ChangeActiveItem(ChoosenTemplate, true);

            ChoosenTemplate.PrepareCameras(CameraViews);
        }
        #endregion Setup
        #region Handle Messages

        /// <summary>
        /// Maps a layout name to a template. SingleLiveView, SplitView, ThreeView and FourView hide
        /// the log view, except in an HPCPR scenario, where each is swapped for a stacked layout
        /// with the same camera count and the log stays visible. An unrecognised name changes
        /// nothing except making the log visible.
        /// </summary>
        public void Handle(ChangeViewerLayoutMessage message)
        {
            LogViewIsVisible = true;

            switch (message.Layout.Name)
            {
                case "SingleDebriefView":
                    SetupTemplate(new SingleDebriefTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;
                case "SingleLiveView":
                    if (LogView.IsHPCPRScenario)
                    {
                        SetupTemplate(new SingleDebriefTemplateViewModel(_events, true, Stretch.UniformToFill));
                    }
                    else
                    {
                        LogViewIsVisible = false;
                        SetupTemplate(new SingleLiveTemplateViewModel(_events, true, Stretch.UniformToFill));
                    }
                    break;
                case "TwoStackedView":
                    SetupTemplate(new TwoStackedTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;
                case "TwoStackedBottomSmallView":
                    SetupTemplate(new TwoStackedBottomSmallViewModel(_events, true, Stretch.UniformToFill));
                    break;
                case "SplitView":
                    if (LogView.IsHPCPRScenario)
                    {
                        SetupTemplate(new TwoStackedTemplateViewModel(_events, true, Stretch.UniformToFill));
                    }
                    else
                    {
                        LogViewIsVisible = false;
                        SetupTemplate(new SplitTemplateViewModel(_events, true, Stretch.UniformToFill));
                    }
                    break;
                case "ThreeStackedView":
                    SetupTemplate(new ThreeStackedTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;
                case "ThreeStackOneTop":
                    SetupTemplate(new ThreeStackOneTopTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;
                case "ThreeView":
                    if (LogView.IsHPCPRScenario)
                    {
                        SetupTemplate(new ThreeStackedTemplateViewModel(_events, true, Stretch.UniformToFill));
                    }
                    else
                    {
                        LogViewIsVisible = false;
                        SetupTemplate(new ThreeTemplateViewModel(_events, true, Stretch.UniformToFill));
                    }
                    break;
                case "FourStackOneTop":
                    SetupTemplate(new FourStackOneTopTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;
                case "FourPipView":
                    SetupTemplate(new FourPipTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;
                case "FourStackedView":
                    SetupTemplate(new FourStackedTemplateViewModel(_events, true, Stretch.UniformToFill));
                    break;
                case "FourView":
                    if (LogView.IsHPCPRScenario)
                    {
                        SetupTemplate(new FourStackOneTopTemplateViewModel(_events, true, Stretch.UniformToFill));
                    }
                    else
                    {
                        LogViewIsVisible = false;
                        SetupTemplate(new FourTemplateViewModel(_events, true, Stretch.UniformToFill));
                    }
                    break;

            }
        }

        /// <summary>
        /// Results are marshalled to the UI thread before touching toasts or LogView. A service
        /// error message takes priority over any data. Missing card data or missing episodes gives
        /// the generic import error; otherwise the card data goes to LogView.SelectEpisode.
        /// </summary>
        public void Handle(ImportCPRCardDataMessage message)
        {
            _service.ImportCPRCardData(delegate (DramevanServiceResult<CardDataResult> result)
            {
                var cardData = result.Result.cardData;
                if (result.Result.errorMessage != null)
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        Globals.ToastNotification.ShowMessage(result.Result.errorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                    });
                    return;
                }

                if (cardData == null || cardData.Episodes == null)
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        Globals.ToastNotification.ShowMessage(AppResources.ImportCPRCardDataErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                    });
                    return;
                }

                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    LogView.SelectEpisode(cardData);
                });
            });
        }

        /// <summary>
        /// On restore, the log view returns only for templates that keep it. The four types tested
        /// here are the ones Handle(ChangeViewerLayoutMessage) creates with the log hidden.
        /// </summary>
        public void Handle(VideoMaximizedStatusMessage message)
        {
            if (message.IsMaximized)
            {
                LogViewIsVisible = false;
            }
            else
            {
                if (base.ActiveItem is FourTemplateViewModel || base.ActiveItem is ThreeTemplateViewModel || base.ActiveItem is SplitTemplateViewModel || base.ActiveItem is SingleLiveTemplateViewModel)
                {
                    LogViewIsVisible = false;
                }
                else
                {
                    LogViewIsVisible = true;
                }
            }

        }

        /// <summary>
        /// Layout switching is offered only while video is shown.
        /// </summary>
        public void Handle(VideoVisibleMessage message)
        {
            VideoViewVisible = message.IsVisible;
            Toolbar.LayoutsAvailable = message.IsVisible;
        }

        /// <summary>
        /// Only SoundPlayer is adjusted, and nothing happens until its media element exists; the
        /// mute handler below follows the same rule.
        /// </summary>
        public void Handle(SetVolumeMessage message)
        {
            if (SoundPlayer != null && SoundPlayer.Media != null)
            {
                SoundPlayer.Media.Volume = message.Volume;
            }
        }

        public void Handle(SetVolumeMutedMessage message)
        {
            if (SoundPlayer != null && SoundPlayer.Media != null)
            {
                SoundPlayer.Media.IsMuted = message.IsMuted;
            }
        }

        /// <summary>
        /// Asks the hosting page to delete the session, passing the session id and the page URI. If
        /// the page defines no deleteSimulationFromSilverlight function, nothing happens.
        /// </summary>
        public void Handle(DeleteSimulationMessage message)
        {
            if (HtmlPage.Window.GetProperty("deleteSimulationFromSilverlight") != null)
            {
                HtmlPage.Window.Invoke("deleteSimulationFromSilverlight", SessionId, HtmlPage.Document.DocumentUri);
            }
        }

        /// <summary>
        /// For score card updates, the edited log from the score card result (or, failing that, the
        /// HPCPR result) becomes both the EventLog document used for scoring and the log on screen.
        /// For participant updates, the course users are written back into the students list.
        /// Either way the card is then rescored in refresh mode, which keeps the current filter
        /// toggles and marks the card dirty.
        /// </summary>
        public void Handle(UpdateUIMessage message)
        {
            if (message.UIDataTypes == UIDataType.ScoreCard)
            {
                if (LogView != null && LogView.ScoreCardResult != null && LogView.ScoreCardResult.LogFile != null)
                {
                    _documents.EventLog.Xml = LogView.ScoreCardResult.LogFile;
                    LogView.LogFile = LogView.ScoreCardResult.LogFile;
                }
                else if (LogView != null && LogView.IsHPCPRScenario && LogView.HPCPRResult != null && LogView.HPCPRResult.LogFile != null)
                {
                    _documents.EventLog.Xml = LogView.HPCPRResult.LogFile;
                    LogView.LogFile = LogView.HPCPRResult.LogFile;
                }
            }
            else if (message.UIDataTypes == UIDataType.Participants)
            {
                AddEcoHubSelectedUsersToParticipants();
            }
            DoScoring(true);
        }

        /// <summary>
        /// The toolbar follows the timeline; the compression track follows it only in HPCPR
        /// scenarios.
        /// </summary>
        public void Handle(TimeLineVisibleMessage message)
        {
            TimeLineVisible = message.IsVisible;
            DebriefToolbarVisible = message.IsVisible;

            if (LogView.IsHPCPRScenario)
            {
                TimeLineView.ShowCompressions = message.IsVisible;
            }
        }

        public void Handle(PrintMessage message)
        {
            if (IsDirty)
            {
                Globals.ShowMessage(AppResources.ExportPDFSaveMessage);
                return;
            }
        }

        /// <summary>
        /// In viewer mode, a session with no path is saved through the save-as dialog, and an
        /// explicit save-as also suppresses dirty checks until the save finishes. Outside viewer
        /// mode, files go to the service without a prompt. HPCPR events are saved before the files
        /// are serialized. With Upload set, the upload event is created first so the save can
        /// release or cancel it.
        /// </summary>
        public void Handle(SaveFileMessage message)
        {
            if (message.Upload)
            {
                InitUploadEvent();
            }

            if (LogView.IsHPCPRScenario && LogView.HPCPRResult != null)
            {
                LogView.HPCPRResult.SaveEvents();
            }

            if (_filePathRequired)
            {
                if (string.IsNullOrEmpty(_saveFilePath))
                {
                    _ignoreDirty = true;
                    SaveFiles(true);
                }
                else
                {
                    if (message.SaveAs)
                    {
                        _ignoreDirty = true;
                    }

                    SaveFiles(message.SaveAs);
                }
            }
            else
            {
                // we don't need to propmt for a filepath, but instead save  as a new us file
                SaveFiles(false);
            }

            // Queued after SaveFiles has started the write. The upload task waits on
            // _WaitOnSaveDone, so the SimManager export happens only after the save callback
            // signals.
            if (message.Upload)
            {
                UploadFilesToSimManager();
            }
        }

        /// <summary>
        /// Arms the upload event, saves (prompting for a path in viewer mode when none is known),
        /// then queues the upload, which waits for the save's signal.
        /// </summary>
        public void Handle(UploadToEcoHubMessage message)
        {
            InitUploadEvent();

            if (_filePathRequired)
            {
                if (string.IsNullOrEmpty(_saveFilePath))
                {
                    _ignoreDirty = true;
                    SaveFiles(true);
                }
                else
                {
                    SaveFiles(false);
                }
            }
            else
            {
                // we don't need to propmt for a filepath, but instead save  as a new us file
                SaveFiles(false);
            }

            UploadFilesToEcoHub();
        }
        #endregion Handle Messages



        /// <summary>
        /// Must run before SaveFiles. The event starts unsignalled, and the upload task blocks on
        /// it until SetUploadEvent is called.
        /// </summary>
        private void InitUploadEvent()
        {
            _DoUpload = true;
            _WaitOnSaveDone = new ManualResetEvent(false);
        }

        /// <summary>
        /// Records whether the queued upload should go ahead and releases it; with no armed event,
        /// only the flag changes. A cancelled save-as passes false, so the waiting task returns
        /// without uploading. The event stays signalled until InitUploadEvent creates a new one.
        /// </summary>
        private void SetUploadEvent(bool upload)
        {
            _DoUpload = upload;
            _WaitOnSaveDone?.Set();
        }

        /// <summary>
        /// Skipped unless SimManager upload is enabled. It needs an armed event and a session id,
        /// and shows an internal-error toast without either. The wait runs on a pool task so the UI
        /// thread is not held, and the call to page script is marshalled back to the UI thread.
        /// </summary>
        private void UploadFilesToSimManager()
        {
            if (!App.IsSimManUploadEnabled) { return; }

            if (_WaitOnSaveDone == null)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.ToastNotification.ShowMessage(AppResources.SimulationUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                });
                return;
            }

            if (string.IsNullOrEmpty(_sessionId))
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.ToastNotification.ShowMessage(AppResources.SimulationUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                });
                return;
            }


            Task.Factory.StartNew(() =>
            {
                // Blocks this pool thread until the save reports back through SetUploadEvent.
                _WaitOnSaveDone.WaitOne();
                if (!_DoUpload)
                {
                    return;
                }

                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    if (HtmlPage.Window.GetProperty("simManagerExport") != null)
                    {
                        HtmlPage.Window.Invoke("simManagerExport", Guid.Parse(_sessionId));
                    }
                });
            });
        }



        /// <summary>
        /// Checks that an upload was armed and, outside viewer mode, that a session id exists. It
        /// then queues a pool task that waits for the save and asks the service whether this file
        /// has already been uploaded, branching on the answer.
        /// </summary>
        private void UploadFilesToEcoHub()
        {
            if (_WaitOnSaveDone == null)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                });
                return;
            }

            // In viewer mode an empty session id is accepted, since every service call here also
            // receives _saveFilePath.
            if (!_filePathRequired && string.IsNullOrEmpty(_sessionId))
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                });
                return;
            }

            Task.Factory.StartNew(() =>
            {
                _WaitOnSaveDone.WaitOne();

                IsBusy = true;
                _service.HasFileBeenUploadedToEcohub(_saveFilePath, _sessionId, (DramevanServiceResult<EcohubCatalog> e) =>
                {
                    // A 200 with a non-null Result means a catalog already exists; outside HPCPR
                    // the user is then asked whether to overwrite. A 404 is reported as no
                    // network, and any other code as an internal error.
                    if (e.ResponseCode == 200)
                    {
                        if (e.Result != null && !LogView.IsHPCPRScenario)
                        {
                            Deployment.Current.Dispatcher.BeginInvoke(() =>
                            {
                                var dialog = new EcoHubOverwriteCatalogDialogViewModel();
                                // Only a confirmed overwrite uploads, passing true for overwrite;
                                // declining only clears the busy flag.
                                dialog.ShowDialog((overwrite) =>
                                {
                                    if (overwrite)
                                    {
                                        _service.UploadSsxToEcoHub(_saveFilePath, _sessionId, true, (DramevanServiceResult args) =>
                                        {
                                            if (args.ResponseCode == 200)
                                            {
                                                Deployment.Current.Dispatcher.BeginInvoke(() =>
                                                {
                                                    Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadSuccessMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                                                });
                                                IsBusy = false;
                                            }
                                            else
                                            {
                                                Deployment.Current.Dispatcher.BeginInvoke(() =>
                                                {
                                                    Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                                                });
                                                IsBusy = false;
                                            }
                                        });
                                    }
                                    else
                                    {
                                        IsBusy = false;
                                    }
                                });
                            });
                        }
                        else
                        {
                            // The first-upload path respects _DoUpload, so a cancelled save skips
                            // it. After a successful upload, HPCPR sessions send the pass and
                            // duration update, whose own toast replaces the plain success toast.
                            if (_DoUpload)
                            {
                                _service.UploadSsxToEcoHub(_saveFilePath, _sessionId, false, (DramevanServiceResult args) =>
                                {
                                    if (args.ResponseCode == 200)
                                    {
                                        if (LogView.IsHPCPRScenario)
                                        {
                                            UpdateDataCallToEcoHub();
                                        }
                                        else
                                        {
                                            Deployment.Current.Dispatcher.BeginInvoke(() =>
                                            {
                                                Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadSuccessMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                                            });
                                        }

                                        IsBusy = false;
                                    }
                                    else
                                    {
                                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                                        {
                                            Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                                        });
                                        IsBusy = false;
                                    }
                                });
                            }
                            else
                            {
                                IsBusy = false;
                            }
                        }
                    }
                    else if (e.ResponseCode == 404)
                    {
                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadNoNetworkMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                        });
                        IsBusy = false;
                    }
                    else
                    {
                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                        });
                        IsBusy = false;
                    }
                });
            });
        }

        /// <summary>
        /// Sends the HPCPR pass flag and the recorded duration. For example, a RecordingEnd minus
        /// RecordingStart of 3,000,000,000 ticks, divided by 10,000 ticks per millisecond, gives
        /// 300,000 ms, five minutes. Any exception while gathering these values shows the
        /// internal-error toast instead.
        /// </summary>
        private void UpdateDataCallToEcoHub()
        {
            try
            {
                long elapsedMilliseconds = (TimelineEventlogHelper.RecordingEnd - TimelineEventlogHelper.RecordingStart) / TimeSpan.TicksPerMillisecond;
                _service.UpdateDataCallToEcoHub(_sessionId, LogView.HPCPRResult.IsSessionPassed, elapsedMilliseconds, (DramevanServiceResult args) =>
                {
                    if (args.ResponseCode == 200)
                    {
                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadSuccessMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                        });
                    }
                    else
                    {
                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                        });
                    }
                });
            }
            catch (Exception)
            {

                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                });
            }
        }

        /// <summary>
        /// Asks page script for a path, suggesting the given name. It returns null when the page
        /// has no saveFileAsDialog function, and SaveFiles treats that the same way as an empty
        /// answer, as a cancel.
        /// </summary>
        private string SaveFileAsDialog(string filename)
        {
            string returnvalue = null;

            if (HtmlPage.Window.GetProperty("saveFileAsDialog") != null)
            {
                returnvalue = (string)HtmlPage.Window.Invoke("saveFileAsDialog", filename);
            }

            return returnvalue;
        }

        /// <summary>
        /// Page-script helpers like this one check that the function exists on the window before
        /// invoking it, so a host page without it is ignored without error.
        /// </summary>
        private void SetTitle(string title)
        {
            if (HtmlPage.Window.GetProperty("setTitle") != null)
            {
                HtmlPage.Window.Invoke("setTitle", title);
            }
        }

        private void LockSSX(string ssxPath)
        {
            if (HtmlPage.Window.GetProperty("lockFile") != null)
            {
                HtmlPage.Window.Invoke("lockFile", ssxPath);
            }
        }

        private void UnlockSSX()
        {
            if (HtmlPage.Window.GetProperty("unlockFile") != null)
            {
                HtmlPage.Window.Invoke("unlockFile");
            }
        }

        /// <summary>
        /// Uploads the rendered score card as ScoreCard.html and returns the address it will be
        /// served from, built from the current page address. The stream is handed to the upload
        /// call inside the using block. Failure surfaces only as a toast, and the returned address
        /// does not wait for the upload.
        /// </summary>
        private string SaveScoreCard(string scoreCardAsHtml)
        {
            using (var stream = new MemoryStream())
            {
                var writer = new StreamWriter(stream);
                writer.Write(scoreCardAsHtml);
                writer.Flush();
                stream.Position = 0;

                _service.UploadRootFile("ScoreCard.html", stream, (DramevanServiceResult e) =>
                {
                    if (e.ResponseCode != 200)
                    {
                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            Globals.ToastNotification.ShowMessage(AppResources.SimulationSaveErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                        });
                    }
                });
            }

            // First we get the URI of the current player page..
            var uri = HtmlPage.Document.DocumentUri.ToString();

            // ..then we remove the part of the path that relates to the Silverlight app. It could be SimViewer or Simulation..
            if (uri.IndexOf("/Simulation") > -1)
            {
                // For example, a page path ending in /app/Simulation/Player is cut to /app, and
                // /uploads/ScoreCard.html is appended. The first occurrence is used, and if
                // neither segment appears, the full page address is kept.
                uri = uri.Substring(0, uri.IndexOf("/Simulation"));
            }
            else if (uri.IndexOf("/SimViewer") > -1)
            {
                uri = uri.Substring(0, uri.IndexOf("/SimViewer"));
            }

            // ..then we add the Url that points to the upload directory, and return the result..
            return $"{uri}/uploads/ScoreCard.html";
        }

        /// <summary>
        /// Serializes the edited documents and writes them in one service call. With saveAs, a path
        /// is asked for first; cancelling resets the busy and dirty state and cancels any queued
        /// upload. The file list starts with EventLog.xml, followed by the optional score data and
        /// course configuration, then SimulationActivity.xml and the optional card data and
        /// original log. The returned change date tells a stored write apart from a conflict.
        /// </summary>
        private void SaveFiles(bool saveAs)
        {
            String saveAsFilePath = "";

            if (saveAs)
            {
                // new
                // open dialog to get a new file file path
                saveAsFilePath = SaveFileAsDialog(LogView.SimulationActivityFile.SimulationName);
                if (string.IsNullOrEmpty(saveAsFilePath))
                {
                    // cancelled
                    IsBusy = false;
                    _ignoreDirty = false;
                    SetUploadEvent(false);

                    return;
                }

                _saveFilePath = saveAsFilePath;

                // In viewer mode the window title shows the new path at once; the lower-level
                // SaveFiles sets it again when the write succeeds.
                if (App.IsSimViewer)
                {
                    SetTitle($"Session Viewer{(App.IsLicensed ? " Full Licensed" : "")} | {_saveFilePath}");
                }
            }

            // A plain save in viewer mode writes back to the current path. Outside viewer mode the
            // container path stays empty.
            if (App.IsSimViewer && string.IsNullOrEmpty(saveAsFilePath))
            {
                saveAsFilePath = _saveFilePath;
            }

            IsBusy = true;
            BusyMessage = AppResources.DebriefViewerBusySavingFilesMessage;

            // Serialization runs under the English UI culture, and the saved culture is restored
            // once every stream is built.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");

            uint numberOfFilesToSave = 2;
            Stream cprCardDataStream = null;
            Stream originalEventLogStream = null;

            // Card data is saved only when it holds at least one session.
            if (LogView.CPRCardData != null && LogView.CPRCardData.SessionCol.Count > 0)
            {
                cprCardDataStream = LogView.CPRCardData.ToXmlStream(true, System.Xml.Linq.SaveOptions.None, System.Text.Encoding.UTF8, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.CprCardData.SerializationContext);
                numberOfFilesToSave++;
            }

            if (LogView.OriginalLogFile != null)
            {
                originalEventLogStream = LogView.OriginalLogFile.ToXmlStream(true, System.Xml.Linq.SaveOptions.None, System.Text.Encoding.UTF8, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.OriginalEventLog.SerializationContext);
                numberOfFilesToSave++;
            }

            // Without a session id, a fresh GUID identifies the write. _sessionId is not updated,
            // so each such save uses a new id.
            var sessionId = System.Guid.NewGuid();
            if (!string.IsNullOrEmpty(_sessionId))
            {
                sessionId = new Guid(_sessionId);
            }

            List<String> fileListNames = new List<String>();
            List<Stream> data = new List<Stream>();

            //ensure EventLog is first in the list and is then established as the fallback when uploading to Ecohub (matching the expectation when uploading to S3)
            var logFileXmlStream = LogView.LogFile.ToXmlStream(true, System.Xml.Linq.SaveOptions.None, System.Text.Encoding.UTF8, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.EventLog.SerializationContext);
            fileListNames.Add("EventLog.xml");
            data.Add(logFileXmlStream);

            // An empty score card string leaves ScoreCardData.xml out of the write.
            if (LogView.ScoreCardData.Length > 0)
            {
                var logSFileAsStream = new MemoryStream(Encoding.UTF8.GetBytes(LogView.ScoreCardData ?? ""));
                fileListNames.Add("ScoreCardData.xml");
                data.Add(logSFileAsStream);
            }

            // Written whenever a course configuration object is present on the document set.
            if (_documents.SimulationCourseConfiguration.Xml != null)
            {
                var selectedusersStream = EcoHubXmlParser.ToXmlStream(_documents.SimulationCourseConfiguration.Xml);
                fileListNames.Add("ecohub.xml");
                data.Add(selectedusersStream);
            }

            // The activity file is marked active for the save. wasActive is kept so that a
            // conflict or a failed write can restore the previous flag.
            bool wasActive = LogView.SimulationActivityFile.Active;
            LogView.SimulationActivityFile.Active = true;

            // The simulation name follows the chosen file name without its extension, so a path
            // ending in Team A.ssx names the simulation "Team A".
            if(!String.IsNullOrEmpty(_saveFilePath))
                LogView.SimulationActivityFile.SimulationName = System.IO.Path.GetFileNameWithoutExtension(_saveFilePath);

            var SimulationActivityFileStream = LogView.SimulationActivityFile.ToXmlStream(true, System.Xml.Linq.SaveOptions.None, System.Text.Encoding.UTF8, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.SimulationActivity.SerializationContext);
            fileListNames.Add("SimulationActivity.xml");
            data.Add(SimulationActivityFileStream);

            if (cprCardDataStream != null)
            {
                fileListNames.Add("CPRCardData.xml");
                data.Add(cprCardDataStream);
            }

            if (originalEventLogStream != null)
            {
                fileListNames.Add("OriginalEventLog.xml");
                data.Add(originalEventLogStream);
            }

            System.Threading.Thread.CurrentThread.CurrentUICulture = _currentCulture;

            // Both dates go to PutSimulationFiles. Success is judged in the callback by whether
            // the date returned equals newDate.
            var oldDate = _sessionFiles.ChangeDate;
            var newDate = DateTime.UtcNow;
            SaveFiles(sessionId, saveAsFilePath, fileListNames, data, oldDate, newDate.ToUniversalTime(), (DateTime dt) =>
            {
                // Equal dates mean this write was stored: the catalog date advances, files reload
                // from the catalog and any queued upload is released. Any other date is treated as
                // a conflicting change: the Active flag is restored and the user chooses between
                // OverwriteFiles and reloading. The upload is released in that case too.
                if (DateHelper.AreTimesEqual(dt, newDate))
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        Globals.ToastNotification.ShowMessage(AppResources.FilesHasBeenSavedMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                    });
                    _sessionFiles.ChangeDate = dt;
                    IsBusy = false;
                    GetCatalogAndLoadFiles();
                    SetUploadEvent(true);
                }
                else
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        LogView.SimulationActivityFile.Active = wasActive;
                        IsBusy = false;
                        var dialog = new ConflictingFilesDialogViewModel(AppResources.SaveFilesConflictMessage, true, new Action(() =>
                        {
                            OverwriteFiles();
                        }), new Action(() =>
                        {
                            GetCatalogAndLoadFiles();
                        }));
                        Globals.WindowManager.ShowDialog(dialog);
                    });
                    SetUploadEvent(true);
                }
                // Runs for both outcomes and ends the dirty-check suppression that a save-as
                // turned on.
                _ignoreDirty = false;
            }
            , wasActive);

            // Added immediately, so catalog-based logic such as OverwriteFiles and the
            // generated-log checks treat the event log as part of the session from now on.
            if (!_sessionFiles.PathAndFileNames.Contains("EventLog.xml"))
            {
                _sessionFiles.PathAndFileNames.Add("EventLog.xml");
            }

            // Reports the current path to page script.
            HtmlPage.Window.Invoke("setFileName", _saveFilePath);
        }

        /// <summary>
        /// Rewinds every stream, since building them left their positions at the end, then writes
        /// all files in one call. On a 200 the callback receives the service's change date. On any
        /// other code the service message is shown, Active is restored when wasActive has a value,
        /// and the callback is not called.
        /// </summary>
        private void SaveFiles(Guid sessionId, string containerPath, List<string> fileListNames, List<Stream> data, DateTime changeDate, DateTime newDate, Action<DateTime> callbackaction, bool? wasActive)
        {
            foreach (Stream fileStream in data)
            {
                fileStream.Seek(0, SeekOrigin.Begin);
            }
            _service.PutSimulationFiles(sessionId, containerPath, fileListNames, changeDate, newDate, data, delegate (DramevanServiceResult e)
            {
                if (e.ResponseCode == 200)
                {
                    callbackaction(e.ChangeDate);
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        if (App.IsSimViewer)
                        {
                            SetTitle($"Session Viewer{(App.IsLicensed ? " Full Licensed" : "")} | {_saveFilePath}");
                        }
                    });
                }
                else
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        Globals.ToastNotification.ShowMessage(e.ResponseMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                    });

                    if (wasActive.HasValue)
                    {
                        LogView.SimulationActivityFile.Active = wasActive.Value;
                    }
                    IsBusy = false;
                }
            });

        }

        /// <summary>
        /// Used after a conflict. It rebuilds only those of the event log, activity file, card data
        /// and original log that the catalog lists, and writes them with DateTime.MinValue, in UTC,
        /// as the previous change date. On success the documents reload from the current catalog
        /// without fetching it again.
        /// </summary>
        private void OverwriteFiles()
        {

            IsBusy = true;

            var sessionId = new Guid(_sessionId);
            var fileNames = new List<String>();
            var data = new List<Stream>();
            bool? wasActive = null;

            // The same English-culture wrapper as in SaveFiles surrounds the serialization below.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");

            foreach (string pathAndFileName in _sessionFiles.PathAndFileNames)
            {
                if (System.IO.Path.GetFileName(pathAndFileName) == "EventLog.xml" && LogView.LogFile != null)
                {
                    fileNames.Add("EventLog.xml");
                    data.Add(LogView.LogFile.ToXmlStream(true, System.Xml.Linq.SaveOptions.None, System.Text.Encoding.UTF8, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.OriginalEventLog.SerializationContext));
                }

                if (System.IO.Path.GetFileName(pathAndFileName) == "SimulationActivity.xml" && LogView.SimulationActivityFile != null)
                {
                    wasActive = LogView.SimulationActivityFile.Active;
                    LogView.SimulationActivityFile.Active = true;
                    fileNames.Add("SimulationActivity.xml");
                    data.Add(LogView.SimulationActivityFile.ToXmlStream(true, System.Xml.Linq.SaveOptions.None, System.Text.Encoding.UTF8, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.SimulationActivity.SerializationContext));
                }

                if (System.IO.Path.GetFileName(pathAndFileName) == "CPRCardData.xml" && LogView.CPRCardData != null)
                {
                    fileNames.Add("CPRCardData.xml");
                    data.Add(LogView.CPRCardData.ToXmlStream(true, System.Xml.Linq.SaveOptions.None, System.Text.Encoding.UTF8, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.CprCardData.SerializationContext));
                }

                if (System.IO.Path.GetFileName(pathAndFileName) == "OriginalEventLog.xml" && LogView.OriginalLogFile != null)
                {
                    fileNames.Add("OriginalEventLog.xml");
                    data.Add(LogView.OriginalLogFile.ToXmlStream(true, System.Xml.Linq.SaveOptions.None, System.Text.Encoding.UTF8, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.OriginalEventLog.SerializationContext));
                }
            }

            System.Threading.Thread.CurrentThread.CurrentUICulture = _currentCulture;

            var newDate = DateTime.UtcNow;


            // we're overwriting so don't need the params
            SaveFiles(sessionId, "", fileNames, data, DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc), newDate.ToUniversalTime(), (DateTime dt) =>
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.ToastNotification.ShowMessage(AppResources.FilesHasBeenSavedMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                });
                _sessionFiles.ChangeDate = dt;
                IsBusy = false;
                LoadFiles();
            }, wasActive);
        }

        /// <summary>
        /// Loads from one of three sources. With a local path, the catalog is requested with
        /// Guid.Empty; with a session id, for that session; with neither, an empty catalog dated
        /// now is built in place. Each source ends in LoadFiles. A failed fetch only shows a
        /// message and keeps the previous catalog and documents.
        /// </summary>
        public void GetCatalogAndLoadFiles()
        {
            Action<DramevanServiceResult<Dramevan.Web.JsonModel.Catalog>> getcatalog = ((DramevanServiceResult<Dramevan.Web.JsonModel.Catalog> e) =>
            {
                if (e.ResponseCode == 200)
                {
                    _sessionFiles = e.Result;
                    LoadFiles();
                }
                else
                {
                    Globals.ShowMessage(AppResources.SimulationCatalogFetchErrorMessage);
                }
            });

            if (!string.IsNullOrEmpty(_saveFilePath))
            {
                _service.GetSimulationCatalog(Guid.Empty, getcatalog);
            }
            else if (!string.IsNullOrEmpty(SessionId))
            {
                _service.GetSimulationCatalog(new Guid(SessionId), getcatalog);
            }
            else
            {
                _sessionFiles = new Dramevan.Web.JsonModel.Catalog();
                _sessionFiles.ChangeDate = DateTime.Now;
                _sessionFiles.PathAndFileNames = new List<String>();
                LoadFiles();
            }
        }

        /// <summary>
        /// Switches tabs only in an HPCPR scenario; other scenarios stay on their current tab.
        /// </summary>
        public void ShowScorecard()
        {
            if (LogView.IsHPCPRScenario)
            {
                LogView.HighPerformaceCPRTabSelected = false;
                LogView.ScoreCardTabSelected = true;
            }
        }

        #region File I/O File Processing

        /// <summary>
        /// Starts a fresh load: resets timeline state, replaces the whole document set and creates
        /// one FileLoader per known file name. A pool task waits for every loader (and, in
        /// SimManager mode, for the playback URI lookup) and then runs AllFilesLoaded. Loaders for
        /// names missing from the catalog complete at once, so the wait handle and flags must exist
        /// before the first BeginLoadFile.
        /// </summary>
        private void LoadFiles()
        {
            TimelineEventlogHelper.Reset();
            _documents = new DebriefViewDocuments();

            AsyncCallback loadDocComplete = LoadXmlDocComplete;

            _fileLoaders = new Dictionary<String, FileLoader>();
            // Guards against a second "all complete" callback setting _allLoaded again.
            _LoadFilesComplete = false;

            _fileLoaders.Add("SimulationActivity.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("SimulationActivity.xml")));
            _fileLoaders.Add("EventLog.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("EventLog.xml")));
            _fileLoaders.Add("OriginalEventLog.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("OriginalEventLog.xml")));
            _fileLoaders.Add("Scenario.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("Scenario.xml")));
            _fileLoaders.Add("ScenarioInfo.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("ScenarioInfo.xml")));
            _fileLoaders.Add("ScenarioPatient.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("ScenarioPatient.xml")));
            _fileLoaders.Add("CPRCardData.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("CPRCardData.xml")));
            _fileLoaders.Add("CPREvents.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("CPREvents.xml")));
            _fileLoaders.Add("CPRGuidelines.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("CPRGuidelines.xml")));
            _fileLoaders.Add("CPRWaves.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("CPRWaves.xml")));
            _fileLoaders.Add("VitalSignsLog.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("VitalSignsLog.xml")));
            _fileLoaders.Add("AssessmentRules.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("AssessmentRules.xml")));
            _fileLoaders.Add("ecohub.xml", new FileLoader(loadDocComplete, this, GetSessionFilePath("ecohub.xml")));

            _allLoaded = new ManualResetEvent(false);
            // Cleared here. LoadXmlDocComplete may create it while loaders finish, and it does so
            // inside the same locked callback before _allLoaded is set, so the task sees it after
            // its first wait.
            _RetrieveMediaPlaybackUriDone = null;
            Task.Factory.StartNew(() =>
            {
                _allLoaded.WaitOne();
                if (_RetrieveMediaPlaybackUriDone != null)
                    _RetrieveMediaPlaybackUriDone.WaitOne();

                AllFilesLoaded();
            });

            foreach (FileLoader loader in _fileLoaders.Values)
            {
                loader.BeginLoadFile();
            }
        }


        /// <summary>
        /// Parses each downloaded stream into its document, setting the Found, LoadSuccess and
        /// SerializationSuccess flags that the Process methods read. The original event log and the
        /// course configuration use their own parsers.
        /// </summary>
        private void ParseXmlDocuments()
        {
            bool success = false;
            success = tryParseXmlDocument(_documents.CprCardData, "CPRCardData.xml");
            success = tryParseXmlDocument(_documents.BlsResultEvents, "CPREvents.xml");
            // Guidelines are parsed with failure expected, so no error dialog appears; the Simpad
            // fallback parser is then tried on the same stream.
            success = tryParseXmlDocument(_documents.Guidelines, "CPRGuidelines.xml", true);
            _usingSimpadBls = false;
            if (!success)
            {
                success = tryParseSimpadBlsGuidelinesXml();
                _usingSimpadBls = success;
            }
            success = tryParseXmlDocument(_documents.EventLog, "EventLog.xml");
            success = tryParseOriginalEventLogXml();
            success = tryParseXmlDocument(_documents.Scenario, "Scenario.xml");
            success = tryParseXmlDocument(_documents.ScenarioInfo, "ScenarioInfo.xml");
            success = tryParseXmlDocument(_documents.ScenarioPatient, "ScenarioPatient.xml");
            success = tryParseXmlDocument(_documents.SimulationActivity, "SimulationActivity.xml");
            success = tryParseXmlDocument(_documents.BlsResultWaves, "CPRWaves.xml");
            success = tryParseXmlDocument(_documents.VitalSigns, "VitalSignsLog.xml");
            success = tryParseXmlDocument(_documents.ScoreFile, "AssessmentRules.xml");
            success = tryParseEcoHubSettingsXmlDocument(_documents.SimulationCourseConfiguration, "ecohub.xml");

            // When the activity file has no name, it is named on the UI thread after the local
            // file path. Without a local path the name stays empty.
            if (string.IsNullOrEmpty(LogView.SimulationActivityFile.SimulationName))
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    if (!string.IsNullOrEmpty(_saveFilePath))
                    {
                        LogView.SimulationActivityFile.SimulationName = System.IO.Path.GetFileNameWithoutExtension(_saveFilePath);
                    }
                });
            }
        }

        /// <summary>
        /// Found means the catalog lists the file, LoadSuccess that a stream arrived, and
        /// SerializationSuccess that the model parsed; the method returns false at the first stage
        /// missing. A parse error is logged to the server and, unless expectFailure is set, shown
        /// in an error dialog.
        /// </summary>
        bool tryParseXmlDocument<DOCUMENT_TYPE>(DebriefViewDocument<DOCUMENT_TYPE> document, String id, Boolean expectFailure = false)
            where DOCUMENT_TYPE : LiquidTechnologies.Runtime.Net40.XmlObjectBase
        {
            // A name never registered in _fileLoaders is treated as absent.
            if (!_fileLoaders.ContainsKey(id)) { return false; }

            if (!_fileLoaders[id].FileFound)
            {
                return false;
            }

            document.Found = true;

            Stream sourceStream = _fileLoaders[id].FileStream;
            if (sourceStream == null)
            {
                return false;
            }
            else
            {
                document.LoadSuccess = true;
            }

            try
            {
                document.Xml.FromXmlStream(sourceStream, document.SerializationContext);
            }
            catch (Exception serializationException)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    App.LogToServer(serializationException);
                });

                if (!expectFailure)
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        Globals.WindowManager.ShowDialog(new ErrorDialogViewModel(AppResources.DebriefView_ErrorOccurredMessage, "XML: " + serializationException.ToString()));
                    });
                }
                return false;
            }
            document.SerializationSuccess = true;

            return true;
        }

        /// <summary>
        /// Goes through the same Found and LoadSuccess stages as tryParseXmlDocument but parses
        /// with EcoHubXmlParser. A configuration is valid when ValidateEcohubSettings passes, and
        /// upload is then enabled until 48 hours after Started, compared in UTC: a start at 08:00
        /// UTC allows upload until just before 08:00 UTC two days later.
        /// </summary>
        bool tryParseEcoHubSettingsXmlDocument(SimulationCourseConfigurationDebriefViewDocument document, String id, Boolean expectFailure = false)
        {
            if (!_fileLoaders.ContainsKey(id)) { return false; }

            if (!_fileLoaders[id].FileFound)
            {
                return false;
            }

            document.Found = true;

            Stream sourceStream = _fileLoaders[id].FileStream;
            if (sourceStream == null)
            {
                return false;
            }
            else
            {
                document.LoadSuccess = true;
            }

            try
            {
                var simulationCourseConfig = EcoHubXmlParser.Create(sourceStream);
                var hasValidConfig = ValidateEcohubSettings(simulationCourseConfig);

                try
                {
                    if (!string.IsNullOrEmpty(simulationCourseConfig.UploadURL))
                    {
                        var startString = simulationCourseConfig.UploadURL.Substring(simulationCourseConfig.UploadURL.IndexOf("access=")).Split('|')[1];
                        Convert.ToInt64(startString);
                    }
                }
                catch (Exception ex)
                {
                    LoggerManager.LogException(ex);
                }

                var started = simulationCourseConfig.Started.ToUniversalTime();
                Toolbar.IsEcoHubUploadEnabled = hasValidConfig && (DateTime.Now.ToUniversalTime() < started.AddHours(48));
                EcoHubUploadAvailable = hasValidConfig && (DateTime.Now.ToUniversalTime() < started.AddHours(48));

                if (hasValidConfig)
                {
                    // A valid configuration also stops the instructor from being edited.
                    IsInstructorEditable = false;
                }

                // Stored even when invalid, so later code such as CheckForRescoring and the user
                // lookups reads the parsed flags and URLs.
                _documents.SimulationCourseConfiguration.Xml = simulationCourseConfig;
            }
            catch (Exception serializationException)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    App.LogToServer(serializationException);
                });

                if (!expectFailure)
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        Globals.WindowManager.ShowDialog(new ErrorDialogViewModel(AppResources.DebriefView_ErrorOccurredMessage, "XML: " + serializationException.ToString()));
                    });
                }
                return false;
            }
            document.SerializationSuccess = true;

            return true;
        }

        /// <summary>
        /// Runs only when the normal guidelines parse failed after a stream arrived. Unlike the
        /// first attempt, a failure here is shown to the user.
        /// </summary>
        bool tryParseSimpadBlsGuidelinesXml()
        {

            if (_documents.Guidelines.SerializationSuccess)
            {
                return false; // don't need to proceed, it already succeeded
            }

            if (!_documents.Guidelines.LoadSuccess)
            {
                return false; // don't need to proceed, it wasn't found or loaded
            }

            try
            {
                // The stream is rewound because the first parse attempt already read it.
                Stream source = _fileLoaders["CPRGuidelines.xml"].FileStream;
                source.Position = 0;
                Zalrevel.UnifiedLogLib.GuideLineSettings result = BlsGuidelinesFallbackXmlParser.Create(source);

                _documents.Guidelines.Xml = result;
                _documents.Guidelines.SerializationSuccess = true;
            }
            catch (Exception fallbackSerializationException)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    App.LogToServer(fallbackSerializationException);
                });

                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.WindowManager.ShowDialog(new ErrorDialogViewModel(AppResources.DebriefView_ErrorOccurredMessage, "XML: " + fallbackSerializationException.ToString()));
                });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Differs from tryParseXmlDocument in two ways: Found is set only once a stream arrived,
        /// and LoadSuccess only after the parse succeeds. The bytes go through CleanXml and are
        /// parsed from a string rather than directly from the stream.
        /// </summary>
        bool tryParseOriginalEventLogXml()
        {
            if (!_fileLoaders.ContainsKey("OriginalEventLog.xml"))
            {
                return false;
            }

            Stream sourceStream = _fileLoaders["OriginalEventLog.xml"].FileStream;
            if (sourceStream == null)
            {
                return false;
            }

            _documents.OriginalEventLog.Found = true;

            try
            {
                var cleaned = CleanXml(_fileLoaders["OriginalEventLog.xml"].FileStream);
                _documents.OriginalEventLog.Xml.FromXml(cleaned, _documents.OriginalEventLog.SerializationContext);

                _documents.OriginalEventLog.LoadSuccess = true;
            }
            catch (Exception serializationException)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    App.LogToServer(serializationException);
                });

                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    Globals.WindowManager.ShowDialog(new ErrorDialogViewModel(AppResources.DebriefView_ErrorOccurredMessage, "XML: " + serializationException.ToString()));
                });
                return false;
            }
            _documents.OriginalEventLog.SerializationSuccess = true;

            return true;
        }

        /// <summary>
        /// Completion callback for every document loader. Calls can come from the loop in LoadFiles
        /// and from service responses, so the body runs under a lock. When no loader is left
        /// pending, _allLoaded is set once for this load.
        /// </summary>
        void LoadXmlDocComplete(IAsyncResult ar)
        {
            lock (_documentLoaderCompleteSync)
            {
                // In SimManager mode, once SimulationActivity.xml has completed and no playback
                // base is known, a single URI lookup starts; the null test on the event stops a
                // second one.
                if (App.SimViewInSimManager &&
                    _mediaPlaybackUri == null &&
                    _fileLoaders["SimulationActivity.xml"].IsCompleted &&
                    _RetrieveMediaPlaybackUriDone == null)
                {
                    _RetrieveMediaPlaybackUriDone = new ManualResetEvent(false);
                    RetrieveMediaPlaybackUri(_fileLoaders["SimulationActivity.xml"].FileStream);
                }

                if (_fileLoaders.Values.Any(loader => !loader.IsCompleted)) { return; }

                if (!_LoadFilesComplete)
                {
                    _LoadFilesComplete = true;
                }
                else
                {
                    return;
                }

                _allLoaded.Set();
            }
        }

        /// <summary>
        /// Runs on the pool task from LoadFiles, so UI work inside the Process methods goes through
        /// the dispatcher. The order carries dependencies: ProcessEventLog sets LogView.LogFile and
        /// the recordings, ProcessScenario sets the scenario that ProcessBLSResult reads to detect
        /// HPCPR and RQIT, and ProcessEcoHub edits the finished log. When a BLS result exists,
        /// compression waveforms are loaded before DoPostLoadInit.
        /// </summary>
        void AllFilesLoaded()
        {
            ParseXmlDocuments();

            ProcessEventLog();
            ProcessScenario();
            ProcessBLSResult();

            ProcessSimulationActivityFile();
            ProcessScenarioInfo();
            ProcessScenarioPatient();
            ProcessCPRCardData();
            ProcessVitalSigns();
            ProcessScxScenario();
            ProcessAssessmentFile();
            ProcessEcoHub();

            if (LogView.BLSResult != null)
            {
                LoadWaveForms();
            }
            else
            {
                DoPostLoadInit();
            }
        }

        /// <summary>
        /// Creates a loader for each waveform whose type is comp in any letter case and that names
        /// an external file. _LoadFilesComplete is reused as the once-only guard and reset before
        /// the loads start; with no such waveform, DoPostLoadInit runs directly.
        /// </summary>
        void LoadWaveForms()
        {
            _waveFormLoaders = new Dictionary<Zalrevel.UnifiedLogLib.WaveForm, FileLoader>();

            AsyncCallback loadDocComplete = LoadWaveFormsComplete;
            foreach (var waveform in LogView.BLSResult.WaveForms.WaveFormCol)
            {
                if (waveform.Type.ToLowerInvariant().CompareTo("comp") == 0 && !string.IsNullOrEmpty(waveform.ExternalFile.FileName))
                {
                    _waveFormLoaders.Add(waveform, new FileLoader(loadDocComplete, this, GetSessionFilePath(waveform.ExternalFile.FileName)));
                }
            }

            if (_waveFormLoaders.Count > 0)
            {
                _LoadFilesComplete = false;
                foreach (FileLoader loader in _waveFormLoaders.Values)
                {
                    loader.BeginLoadFile();
                }
            }
            else
            {
                DoPostLoadInit();
            }
        }

        /// <summary>
        /// Runs DoPostLoadInit once, after the last waveform loader completes. The lock covers only
        /// the completion test; the hand-off below runs outside it.
        /// </summary>
        void LoadWaveFormsComplete(IAsyncResult ar)
        {
            lock (_waveFormLoaderCompleteSync)
            {
                if (_waveFormLoaders.Values.Any(loader => !loader.IsCompleted)) { return; }
                if (_LoadFilesComplete)
                {
                    return;
                }
                else
                {
                    _LoadFilesComplete = true;
                }
            }

            foreach (KeyValuePair<Zalrevel.UnifiedLogLib.WaveForm, FileLoader> pair in _waveFormLoaders)
            {
                Tuple<Zalrevel.UnifiedLogLib.WaveForm, Stream> blsWaveTuple = new Tuple<Zalrevel.UnifiedLogLib.WaveForm, Stream>(pair.Key, pair.Value.FileStream);

                LogView.BLSResult.CompressionWaveData = blsWaveTuple;

                // Only the first pair is handed to BLSResult as CompressionWaveData; its stream is
                // null when that download failed.
                break; // hopefully there is only one
            }

            DoPostLoadInit();
        }

        /// <summary>
        /// Finishes loading: processes compressions, fills an empty manikin name, initialises the
        /// timeline and log, and records checksums, so the state reached after processing counts as
        /// the unmodified baseline.
        /// </summary>
        private void DoPostLoadInit()
        {
            if (LogView.BLSResult != null)
            {
                if (LogView.IsHPCPRScenario)
                {
                    // The HPCPR offset comes from a FirstCompTime value on the first element with
                    // final UDV values, given in seconds, or else from the time of the first event
                    // whose id contains "start compressions". FirstCompTime "12" gives 12,000 ms;
                    // an unparseable value falls back to the event, and with neither source the
                    // offset stays 0.
                    int timeOffset = 0;
                    var firstCompElement = LogView.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();

                    if (firstCompElement != null)
                    {
                        var udv = firstCompElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == "FirstCompTime").FirstOrDefault();

                        if (udv == null || !int.TryParse(udv.Value, out timeOffset))
                        {
                            var startCompElement = LogView.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.ToLower().Contains("start compressions")).FirstOrDefault();

                            if (startCompElement != null)
                            {
                                timeOffset = startCompElement.When_msec;
                            }
                        }
                        else
                        {
                            timeOffset *= 1000; // convert to msec
                        }
                    }
                    else
                    {
                        var startCompElement = LogView.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.ToLower().Contains("start compressions")).FirstOrDefault();

                        if (startCompElement != null)
                        {
                            timeOffset = startCompElement.When_msec;
                        }
                    }

                    LogView.BLSResult.ProcessBLSCompressionsForHPCPR(timeOffset);

                    // HACK HACK HACK: adjust for pre-start/post-end padding in HPCPR.
                    LogView.BLSResult.TotalSessionMilliSeconds += timeOffset;
                    // Integer division: an offset of 1,500 ms adds 1 second here but 1,500 to the
                    // millisecond total.
                    LogView.BLSResult.TotalSessionSeconds += timeOffset / 1000;

                    LogView.HPCPRResult.BLSResult = LogView.BLSResult;
                }
                else
                {
                    LogView.BLSResult.ProcessBLSCompressions();
                }
            }

            UpdateLogViewManikinName();

            if (LogHelper.IsSimpad(LogView.LogFile))
            {
                //this sets the current date to the SIMPAD log start time
                TimeHelper.InitializeAdjustedDateTime(LogHelper.GetBasetime(LogView.LogFile), false);
            }

            Toolbar.IsPrintable = true;
            InitializeTimelineViewAndLogView();
            // Checksums come last so that items generated during loading do not mark the session
            // as changed.
            UpdateChecksums();

            LogView.BLSResult?.Refresh();
        }
        /// <summary>
        /// Stores hashes of the serialized log, activity file and card data. The dirty check
        /// compares these stored values with hashes computed at the moment it runs.
        /// </summary>
        private void UpdateChecksums()
        {
            if (LogView == null) { return; }

            if (LogView.LogFile != null)
            {
                LogView.LogFileCheckSum = MD5Core.GetHashString(LogView.LogFile.ToXml(true, System.Xml.Linq.SaveOptions.None, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.EventLog.SerializationContext));
            }

            if (LogView.SimulationActivityFile != null)
            {
                LogView.SimulationActivityFileCheckSum = MD5Core.GetHashString(LogView.SimulationActivityFile.ToXml(true, System.Xml.Linq.SaveOptions.None, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.SimulationActivity.SerializationContext));
            }

            if (LogView.CPRCardData != null)
            {
                LogView.CPRCardDataCheckSum = MD5Core.GetHashString(LogView.CPRCardData.ToXml(true, System.Xml.Linq.SaveOptions.None, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.CprCardData.SerializationContext));
            }
        }
        /// <summary>
        /// Fills an empty ManikinUsed from the BLS result's manikin type and refreshes the log
        /// view; an existing value is kept.
        /// </summary>
        private void UpdateLogViewManikinName()
        {
            if (LogView == null) { return; }
            if (LogView.BLSResult == null) { return; }
            if (LogView.LogFile == null) { return; }

            if (String.IsNullOrEmpty(LogView.LogFile.ManikinUsed))
            {
                LogView.LogFile.ManikinUsed = LogView.BLSResult.ManikinType.ToString();
                LogView.Refresh();
            }
        }
        /// <summary>
        /// A missing scenario marks it not loaded. A scenario that failed to parse shows an error
        /// and leaves the loaded flag untouched.
        /// </summary>
        private void ProcessScenario()
        {
            Console.WriteLine("Loading Scenario");
            var path = GetSessionFilePath("Scenario.xml");

            if (!_documents.Scenario.Found)
            {
                LogView.ScenarioFileLoaded = false;
            }
            else
            {
                if (_documents.Scenario.SerializationSuccess)
                {
                    LogView.ScenarioFile = _documents.Scenario.Xml;
                    LogView.ScenarioFileLoaded = true;
                }
                else
                {
                    Globals.ShowMessage(AppResources.SimulationActivityFetchErrorMessage);
                }
            }
        }

        /// <summary>
        /// Fetches ScoreCardTemplate.html once per view model; later reloads reuse the cached text.
        /// On success the text is read as UTF-8 on the UI thread, the assessment is marked loaded
        /// except in HPCPR scenarios, and CheckForRescoring produces the first score card. A failed
        /// fetch leaves the template null, so scoring stays off.
        /// </summary>
        private void ProcessAssessmentFile()
        {
            Console.WriteLine("Loading Assessment template");
            if (_scoreCardTemplate == null)
            {
                //no template found load it
                PathResult templatePath = GetSessionFilePath("ScoreCardTemplate.html");
                if (templatePath.Found)
                {
                    Action<DramevanServiceResult<Stream>> getfullandwavedatacallback = ((DramevanServiceResult<Stream> e) =>
                    {
                        if (e.ResponseCode == 200 && e.Result != null)
                        {
                            Deployment.Current.Dispatcher.BeginInvoke(() =>
                            {
                                e.Result.Position = 0;

                                using (StreamReader reader = new StreamReader(e.Result, Encoding.UTF8))
                                {
                                    _scoreCardTemplate = reader.ReadToEnd();
                                }

                                LogView.AssessmentLoaded = false == LogView.IsHPCPRScenario;

                                CheckForRescoring();
                            });
                        }
                    });

                    GetFile(templatePath.Path, getfullandwavedatacallback);
                }
                else
                {
                    LogView.AssessmentLoaded = false;
                }
            }
        }

        /// <summary>
        /// A scenario counts as HPCPR when a user-defined variable named by HPCPR_LAYOUTMODE has
        /// HPCPR_VALUE as its initial value. The HPCPR result view model is created once and
        /// reused, with the event log session time in local time as its Created value.
        /// </summary>
        private void CheckForHPCPRScenario()
        {
            if (LogView.ScenarioFile != null && LogView.ScenarioFile.UserDefinedVariables != null)
            {
                if (LogView.ScenarioFile.UserDefinedVariables.VariableDefinitionCol.Where(x => x.Name.PrimitiveValue == HPCPR_LAYOUTMODE && x.InitialValue == HPCPR_VALUE).Count() > 0)
                {
                    LogView.IsHPCPRScenario = true;

                    if (LogView.HPCPRResult == null)
                    {
                        var convertedDate = ConvertSessionUTCTimeToLocalTime();
                        LogView.HPCPRResult = new HPCPRViewModel(_events, _eventLibrary, _videoSyncManager.Mapper, this) { ScenarioFile = LogView.ScenarioFile, LogFile = LogView.LogFile, Created = convertedDate };
                    }

                    LogView.HighPerformaceCPRTabSelected = true;
                    TimeLineView.BLSResult = LogView.BLSResult;
                    LogView.HPCPRResult.BLSResult = LogView.BLSResult;
                }
            }
        }

        /// <summary>
        /// Any variable named RQIT_TIMER_IDENTIFIER marks the scenario as RQIT, whatever its value.
        /// The summary report is created once, and BLSResultLoaded is cleared.
        /// </summary>
        private void CheckForRQITScenario()
        {
            if (LogView.ScenarioFile != null && LogView.ScenarioFile.UserDefinedVariables != null)
            {
                if (LogView.ScenarioFile.UserDefinedVariables.VariableDefinitionCol.Where(x => x.Name.PrimitiveValue == RQIT_TIMER_IDENTIFIER).Count() > 0)
                {
                    LogView.IsRQITScenario = true;

                    if (LogView.RQITSummaryReportResult == null)
                    {
                        LogView.RQITSummaryReportResult = new RQITSummaryReportViewModel(_events, _eventLibrary, _videoSyncManager.Mapper, this) { LogFile = LogView.LogFile };
                    }

                    TimeLineView.BLSResult = LogView.BLSResult;
                    LogView.BLSResultLoaded = false;
                }
            }
        }

        /// <summary>
        /// Scores again only when the scoring inputs changed, working on the UI thread once the
        /// event log has parsed. Students come from the log, or from the selected course users in a
        /// running ecohub session. Instructors are joined with " &amp; ", so two instructors A and
        /// B give "A &amp; B". With the HPCPR tab selected and a template loaded, it always scores
        /// again.
        /// </summary>
        private void CheckForRescoring()
        {
            if (_documents != null && _documents.EventLog.Found && _documents.EventLog.SerializationSuccess)
            {
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    List<string> studentTeamCheck = new List<string>();
                    string instructorsCheck = "";


                    if (!_documents.SimulationCourseConfiguration.Xml.IsRunningEcohubSession)
                    {
                        // get team of students
                        foreach (var student in _documents.EventLog.Xml.Students.PersonCol)
                        {
                            studentTeamCheck.Add(student.Name);
                        }
                    }
                    else if (_documents.SimulationCourseConfiguration.Xml.SelectedUsers != null)
                    {
                        foreach (var user in _documents.SimulationCourseConfiguration.Xml.SelectedUsers)
                        {
                            studentTeamCheck.Add(user.name);
                        }
                    }

                    // The single empty name keeps the team non-empty and makes the very first
                    // comparison against the initially empty studentTeam fail, so the first call
                    // always scores.
                    if (studentTeamCheck.Count == 0)
                    {
                        studentTeamCheck.Add("");
                    }

                    // get instructors
                    instructorsCheck = "";
                    int count = 0;
                    foreach (var instructor in _documents.EventLog.Xml.Instructors.PersonCol)
                    {
                        instructorsCheck += instructor.Name;

                        count++;
                        if (count < _documents.EventLog.Xml.Instructors.PersonCol.Count)
                        {
                            instructorsCheck += " & ";
                        }
                    }

                    if (!studentTeam.SequenceEqual(studentTeamCheck) || instructors != instructorsCheck ||
                        (_selectedTabHeading == AppResources.LogViewHPCPRTabHeaderTitle && _scoreCardTemplate != null))
                    {
                        instructors = instructorsCheck;
                        studentTeam = studentTeamCheck;

                        DoScoring(refresh: false);
                    }
                });
            }
        }

        /// <summary>
        /// Needs the assessment rules, event log and scenario found and parsed, plus a loaded
        /// template; otherwise the missing-card HTML is used. The engine scores the log, its XML
        /// result becomes ScoreCardData, and the template is rendered with Nustache against that
        /// XML. The HTML is then cleaned, a ScoreCardViewModel is built, and the final HTML is
        /// uploaded, with its address stored in ScoreCardUri.
        /// </summary>
        private void DoScoring(bool refresh = false)
        {
            if (_documents.ScoreFile.Found && _documents.ScoreFile.SerializationSuccess && _documents.EventLog.Found && _documents.EventLog.SerializationSuccess &&
                _documents.Scenario.Found && _documents.Scenario.SerializationSuccess && _scoreCardTemplate != null)
            {
                AssessmentEngineCoreSL.ScoreManager scoreManager = new AssessmentEngineCoreSL.ScoreManager();

                // Passes the path of the last catalog entry whose extension ends in scx, in any
                // letter case, or null when there is none.
                var tempFilesAsExtension = _sessionFiles.PathAndFileNames.LastOrDefault(filename => Path.GetExtension(filename).ToLower().EndsWith("scx"));
                scoreManager.Init(tempFilesAsExtension, _documents.ScoreFile.Xml, _documents.EventLog.Xml, _documents.Scenario.Xml);

                scoreManager.SetLanguageToUse(sessionLanguage);

                scoreManager.DefineTeamOfStudents(studentTeam);
                // An empty instructor string skips DefineInstructors.
                if (instructors.Length > 0)
                {
                    scoreManager.DefineInstructors(instructors);
                }

                Zalrevel.ScoreResultFileLib.ScoreResultFile score = scoreManager.Score();

                var scoreCardXmlString = score.ToXml();
                var data = System.Xml.Linq.XDocument.Parse(scoreCardXmlString).Root;
                LogView.ScoreCardData = scoreCardXmlString;
                LogView.ScoreCardHtml = Nustache.Core.Render.StringToString(_scoreCardTemplate, data);

                // HACK: Remove all Guid's from the session id field. Replace them with empty string. Else some
                // names longer than 11 characters are removed during rendering using default template

                var guidMatch = Regex.Matches(score.SessionId, @"(\{){0,1}[0-9a-fA-F]{8}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{4}\-[0-9a-fA-F]{12}(\}){0,1}");
                // Each GUID in the session id that is followed by a period is removed together
                // with that period, so "GUID.Team" becomes "Team". The cleaned text then replaces
                // the raw session id in the HTML.
                var cleanUpSession = score.SessionId;

                for (int i = 0; i < guidMatch.Count; i++)
                {
                    cleanUpSession = cleanUpSession.Replace($"{guidMatch[i].Value}.", string.Empty);
                }

                LogView.ScoreCardHtml = LogView.ScoreCardHtml.Replace(score.SessionId, cleanUpSession);
                // The raw UTC score time in the HTML is replaced with a yyyy-MM-dd hh:mm form,
                // where hh is the 12-hour hour.
                LogView.ScoreCardHtml = LogView.ScoreCardHtml.Replace(score.ScoreDateTime_UTC.ToString(), score.ScoreDateTime_UTC.AsDateTime.ToString("yyyy-MM-dd hh:mm"));

                //HACK: Strip logo from ScoreCard html coming from Zalrevel.ScoreEngine, and extract image part to a ScoreCardViewModel property so that is can be injected
                // into the template manually. We cannot depend on the score engine html rendering being same as we do in SimulationEditor/SimulationManager or SilverlightViewer
                var logoTagStart = LogView.ScoreCardHtml.IndexOf("<div class=\"logo\"");
                // For example, an img tag starting at index 120 whose closing '>' is at 180 gives
                // an end of 181 and a length of 61, the whole tag. The tag is kept only when both
                // indexes are positive, and the HTML itself is left unchanged.
                var logoImageTagStart = LogView.ScoreCardHtml.IndexOf("<img", logoTagStart);
                var logoImageTagEnd = LogView.ScoreCardHtml.IndexOf(">", logoImageTagStart) /*>*/ + 1;
                var logoImageTagLength = logoImageTagEnd - logoImageTagStart;
                var logoHtmlTag = string.Empty;

                if (logoImageTagStart > 0 && logoImageTagEnd > 0)
                {
                    logoHtmlTag = LogView.ScoreCardHtml.Substring(logoImageTagStart, logoImageTagLength);
                }

                var scoreCardVM = new ScoreCardViewModel(_events, _eventLibrary, _videoSyncManager.Mapper, score) { LogFile = LogView.LogFile, ScenarioFile = LogView.ScenarioFile, LogoHtmlTag = logoHtmlTag, ShowScoreAsPercentage = score.ScoreResultCol.Count > 0 && score.ScoreResultCol[0].ShowSumInPercent };

                // All filter toggles start on; in refresh mode the user's earlier choices are
                // copied over them below.
                scoreCardVM.ShowNotCompleted = true;
                scoreCardVM.ShowSomeCompleted = true;
                scoreCardVM.ShowAllCompleted = true;
                scoreCardVM.ShowHasPenalty = true;
                scoreCardVM.ShowNotOccurredAllPositive = true;
                scoreCardVM.ShowNotOccurredScoresNotPossible = true;
                scoreCardVM.ShowNotOccurredSomePositive = true;
                scoreCardVM.ShowOccurredNotPositive = true;
                scoreCardVM.ShowOccurredScoresNotPossible = true;


                if (score.ScoreResultCol.Count > 0)
                {
                    scoreCardVM.NoGrading = score.ScoreResultCol[0].NoGrading;
                    // Grade and pass state are filled only when grading is on and the grade limit
                    // is positive.
                    if (!scoreCardVM.NoGrading && score.ScoreResultCol[0].SumGradeLimitPercent > 0)
                    {
                        scoreCardVM.Grade = score.ScoreResultCol[0].Grade;
                        scoreCardVM.Passed = score.ScoreResultCol[0].Passed;
                        scoreCardVM.SumGradeLimitPercent = score.ScoreResultCol[0].SumGradeLimitPercent;
                    }
                    scoreCardVM.IsValidGradeComment = score.ScoreResultCol[0].IsValidGradeComment;
                    if (scoreCardVM.IsValidGradeComment)
                    {
                        scoreCardVM.GradeComment = score.ScoreResultCol[0].GradeComment;
                    }
                }
                // Refresh is requested after edits; the new card is marked dirty, keeps the
                // previous toggles and the log is refreshed.
                if (refresh)
                {
                    scoreCardVM.IsDirty = true;
                    if (LogView.ScoreCardResult != null)
                    {
                        scoreCardVM.ShowNotCompleted = LogView.ScoreCardResult.ShowNotCompleted;
                        scoreCardVM.ShowSomeCompleted = LogView.ScoreCardResult.ShowSomeCompleted;
                        scoreCardVM.ShowAllCompleted = LogView.ScoreCardResult.ShowAllCompleted;
                        scoreCardVM.ShowHasPenalty = LogView.ScoreCardResult.ShowHasPenalty;
                        scoreCardVM.ShowNotOccurredAllPositive = LogView.ScoreCardResult.ShowNotOccurredAllPositive;
                        scoreCardVM.ShowNotOccurredScoresNotPossible = LogView.ScoreCardResult.ShowNotOccurredScoresNotPossible;
                        scoreCardVM.ShowNotOccurredSomePositive = LogView.ScoreCardResult.ShowNotOccurredSomePositive;
                        scoreCardVM.ShowOccurredNotPositive = LogView.ScoreCardResult.ShowOccurredNotPositive;
                        scoreCardVM.ShowOccurredScoresNotPossible = LogView.ScoreCardResult.ShowOccurredScoresNotPossible;
                    }

                    LogView.RefreshLog();
                }

                scoreCardVM.CommentGroups = scoreCardVM.GetCommentGroups();
                LogView.ScoreCardResult = scoreCardVM;
            }
            else
            {
                LogView.ScoreCardHtml = LogView.ScoreCardMissingHtml;
            }

            // Runs in both branches, so even the missing-card HTML is uploaded and linked.
            LogView.ScoreCardUri = SaveScoreCard(LogView.ScoreCardHtml);
        }

        /// <summary>
        /// Parses a separate copy of SimulationActivity.xml from the loader's stream and asks the
        /// beacon link for the playback base of the simulation's ServerId. When a request is sent,
        /// its callback sets the done event; on the other paths the finally block here sets it.
        /// </summary>
        private void RetrieveMediaPlaybackUri(Stream s)
        {
            var allDone = false;
            try
            {
                var document = new DebriefViewDocument<Zalrevel.SimulationLib.Simulation>(new Zalrevel.SimulationLib.Simulation());

                try
                {
                    document.Xml.FromXmlStream(s, document.SerializationContext);
                    // The stream is rewound so the later full parse in ParseXmlDocuments reads it
                    // from the start.
                    s.Seek(0, SeekOrigin.Begin);
                }
                catch (Exception)
                {
                    return;
                }

                Zalrevel.SimulationLib.Simulation simulation = document.Xml;

                if (simulation.Recordings.DeviceCol.Count() > 0)
                {
                    // No request is made without a valid ServerId; the finally block below still
                    // releases the waiting load task.
                    if (!simulation.IsValidServerId) { return; }
                    string beaconbase = App.SimViewBeaconLink;
                    string url = $"{beaconbase}?ServerId={simulation.ServerId}";

                    var webrequest = WebRequest.Create(url);
                    webrequest.Method = "GET";
                    allDone = true;
                    webrequest.BeginGetResponse(delegate (IAsyncResult asyncResult)
                    {
                        try
                        {
                            var response = webrequest.EndGetResponse(asyncResult);
                            var httpResponse = (HttpWebResponse)response;
                            // The trimmed response body becomes the playback base, to which
                            // SetupCameras appends the handler path.
                            _mediaPlaybackUri = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd().Trim();
                            response.Close();
                        }
                        catch (Exception e)
                        {
                            Deployment.Current.Dispatcher.BeginInvoke(() =>
                            {
                                Globals.WindowManager.ShowDialog(new DialogViewModel(AppResources.SimManagerNoVideoWarningTitle, "Exception in web response", AppResources.DialogViewOKButtonText, null, null));
                            });
                        }
                        finally
                        {
                            _RetrieveMediaPlaybackUriDone.Set();
                        }
                    }, null);
                }
            }
            finally
            {
                if (!allDone)
                {
                    _RetrieveMediaPlaybackUriDone.Set();
                }
            }
        }

        private bool PingSimviewHost(string url)
        {
            var webrequest = WebRequest.Create(url);
            webrequest.Method = "GET";

            ManualResetEvent pingthehost = new ManualResetEvent(false);
            bool returnvalue = false;
            webrequest.BeginGetResponse(delegate (IAsyncResult asyncResult)
            {
                try
                {
                    HttpWebResponse response = (HttpWebResponse)webrequest.EndGetResponse(asyncResult);
                    returnvalue = true;
                }
                catch (Exception)
                {
                }
                finally
                {
                    pingthehost.Set();
                }
            }, null);

            pingthehost.WaitOne();
            return returnvalue;
        }

        /// <summary>
        /// With a parsed activity file, Created becomes the event log session time in local time,
        /// the course and class name flags are set, and the session is activated when no put
        /// endpoint is configured. Without an activity file, a default one is built whose Created
        /// comes from the event log session time, else the CPR session start, else the current
        /// time.
        /// </summary>
        private void ProcessSimulationActivityFile()
        {
            Console.WriteLine("Loading Simulation Activity file");
            var path = GetSessionFilePath("SimulationActivity.xml");

            if (_documents.SimulationActivity.Found)
            {
                if (_documents.SimulationActivity.SerializationSuccess)
                {
                    Zalrevel.SimulationLib.Simulation simulation = _documents.SimulationActivity.Xml;

                    // Only when a previous activity file is already shown does that file also
                    // receive the new Created value, on the UI thread.
                    if (LogView.SimulationActivityFile != null)
                    {
                        var convertedDate = ConvertSessionUTCTimeToLocalTime();
                        simulation.Created = convertedDate;

                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            LogView.SimulationActivityFile.Created = convertedDate;
                        });
                    }

                    simulation.IsValidCourseName = true;
                    simulation.IsValidClassName = true;

                    LogView.SimulationActivityFile = simulation;
                    LogView.SimulationActivityFileLoaded = true;

                    if (LogView.IsRQITScenario)
                    {
                        LogView.RQITSummaryReportResult.SimulationActivityFile = simulation;
                    }

                    // With no PutEndpoint configured, activation is written to the service
                    // immediately through SetSimulationActive.
                    if (String.IsNullOrEmpty(App.PutEndpoint))
                    {
                        SetSimulationActive();
                    }

                    if (!_documents.EventLog.Found)
                    {
                        // no eventlog, create one
                        CreateDefaultEventLog();
                    }

                }
                else
                {
                    Globals.ShowMessage(AppResources.SimulationActivityFetchErrorMessage);
                }
            }
            else
            {
                //no SimulationActivity.xml file was found, that means that it was a single video file or we don't have enough data to create a simulation activity file, create a default for show.
                Zalrevel.SimulationLib.Simulation simulation = _documents.SimulationActivity.Xml;

                var initialCreatedDateTimeInUtc = new XmlDateTime(DateTime.UtcNow);
                simulation.Created = initialCreatedDateTimeInUtc;

                //in this case we still have a log file and possibly a BLS result so we can use data from these to create a session created time.
                if(_documents.EventLog != null && _documents.EventLog.Xml != null)
                {
                    // Reading AsUtcDateTime first checks that the session time converts; an
                    // out-of-range value is logged and Created keeps its default.
                    try
                    {
                        var createdDateTimeInUtc = _documents.EventLog.Xml.SessionDateTime_UTC.AsUtcDateTime;
                        simulation.Created = _documents.EventLog.Xml.SessionDateTime_UTC;
                    }
                    catch(ArgumentOutOfRangeException ex)
                    {
                        LoggerManager.LogException(ex);
                    }
                }

                //still using default? Check BLS
                if (simulation.Created == initialCreatedDateTimeInUtc && _documents.BlsResultEvents != null && _documents.BlsResultEvents.Xml != null)
                {
                    // Reached only while Created still holds the default object. The startTime
                    // parameter of the CprSessionInfo event is parsed as an XSD date-time.
                    var cprEvent = _documents.BlsResultEvents.Xml.EvtCol.Where(x => x.Type == "CprSessionInfo").FirstOrDefault();
                    if (cprEvent != null)
                    {
                        var sessionStartTimeParam = cprEvent.ParamCol.Where(x => x.Type == "startTime").FirstOrDefault();
                        if (sessionStartTimeParam != null)
                        {
                            var SessionDateTime = new XmlDateTime();
                            SessionDateTime.ParseXSDDateTime(sessionStartTimeParam.Value);

                            simulation.Created = SessionDateTime;
                        }
                    }
                }

                LogView.SimulationActivityFile = simulation;
                LogView.SimulationActivityFileLoaded = true;
                // A default activity file is active straight away, so the dirty check does not
                // flag it for being inactive.
                LogView.SimulationActivityFile.Active = true; 
                if (LogView.IsRQITScenario)
                {
                    LogView.RQITSummaryReportResult.SimulationActivityFile = simulation;
                }
            }
        }

        /// <summary>
        /// Outside viewer mode, marks the session active once and writes only
        /// SimulationActivity.xml. On success the stored checksum is recomputed so the flag change
        /// does not read as unsaved, and the catalog date advances for the next save. wasActive is
        /// null, so a failed write keeps Active true.
        /// </summary>
        private void SetSimulationActive()
        {
            if (!LogView.SimulationActivityFile.Active && !LogView.IsSimViewer)
            {
                LogView.SimulationActivityFile.Active = true;
                var newDate = DateTime.UtcNow;
                var fileListNames = new List<String>();
                fileListNames.Add("SimulationActivity.xml");
                var data = new List<Stream>();
                data.Add(LogView.SimulationActivityFile.ToXmlStream());
                SaveFiles(Guid.Parse(_sessionId), string.Empty, fileListNames, data, _sessionFiles.ChangeDate, newDate.ToUniversalTime(), (DateTime dt) =>
                {
                    LogView.SimulationActivityFileCheckSum = MD5Core.GetHashString(LogView.SimulationActivityFile.ToXml(true, System.Xml.Linq.SaveOptions.None, LiquidTechnologies.Runtime.Net40.EOLType.LF, _documents.SimulationActivity.SerializationContext));
                    _sessionFiles.ChangeDate = dt;
                }
                , null);
            }
        }



        /// <summary>
        /// Makes two passes over every recording file. The first finds the earliest start (seeded
        /// with the current UTC ticks) and the latest end (seeded with 0), which set the timeline
        /// origin and span shared through TimelineEventlogHelper. The second turns each file into a
        /// DeviceRecording with timeline-relative times. Files starting at ticks 100 and 40 give an
        /// origin of 40; with no files the origin stays at the current time and the end at 0.
        /// </summary>
        private List<DeviceRecording> ParseRecordings(Zalrevel.SimulationLib.Recordings recordings)
        {
            // We need to calculate offset times...
            // First we need to find the earliest and latest recording time so we have a point in time to offset with
            // We'll use the UTC times

            long earliestMediaRecordingStart = DateTime.UtcNow.Ticks;
            long latestMediaRecordingEnd = 0;

            var deviceRecordings = new List<DeviceRecording>();
            foreach (var device in recordings.DeviceCol)
            {
                foreach (var filesItem in device.FilesCol)
                {
                    foreach (var fileItem in filesItem.FileCol)
                    {
                        if (fileItem.Start < earliestMediaRecordingStart)
                        {
                            earliestMediaRecordingStart = fileItem.Start;
                        }

                        if (fileItem.End > latestMediaRecordingEnd)
                        {
                            latestMediaRecordingEnd = fileItem.End;
                        }
                    }
                }
            }

            // The origin must be set before the second pass, which converts file times relative to
            // it.
            TimeHelper.InitializeAdjustedDateTime(earliestMediaRecordingStart, true);
            TimelineEventlogHelper.RecordingStart = earliestMediaRecordingStart;
            TimelineEventlogHelper.RecordingEnd = latestMediaRecordingEnd;

            foreach (var device in recordings.DeviceCol)
            {
                foreach (var filesItem in device.FilesCol)
                {
                    foreach (var fileItem in filesItem.FileCol)
                    {
                        DeviceRecording recording = new DeviceRecording();
                        recording.DeviceId = device.Id.IntValue();
                        recording.DeviceName = device.DeviceName;

                        recording.RecordingId = fileItem.Id;
                        recording.StartTime = (int)TimeHelper.ConvertToTimeLineTimeStamp(fileItem.Start);
                        recording.EndTime = (int)TimeHelper.ConvertToTimeLineTimeStamp(fileItem.End);

                        switch (device.MediaType)
                        {
                            case Zalrevel.SimulationLib.Enumerations.MediaType.Video:
                                recording.Type = MediaType.Video;
                                break;
                            case Zalrevel.SimulationLib.Enumerations.MediaType.Audio:
                                recording.Type = MediaType.Audio;
                                break;
                        }

                        deviceRecordings.Add(recording);
                    }
                }
            }

            // Sort all recordings by device id and start time, ascending. Ensure all video comes before audio
            DeviceRecording[] deviceRecordingArray = deviceRecordings.OrderBy(x => x.Type).ThenBy(x => x.DeviceId).ThenBy(x => x.StartTime).ToArray();
            // The sorted items are copied back into the same list instance that is returned.
            deviceRecordings.Clear();

            foreach (DeviceRecording temp in deviceRecordingArray)
            {
                deviceRecordings.Add(temp);
            }

            return deviceRecordings;
        }

        /// <summary>
        /// Nothing happens without the file; a parse failure shows an error and leaves the card
        /// data unset.
        /// </summary>
        private void ProcessCPRCardData()
        {
            Console.WriteLine("Loading CPR Card Data");

            if (!_documents.CprCardData.Found)
            {
                return;
            }

            if (_documents.CprCardData.SerializationSuccess)
            {
                LogView.CPRCardData = _documents.CprCardData.Xml;
                LogView.CPRCardDataLoaded = true;
            }
            else
            {
                Globals.ShowMessage(AppResources.SimulationActivityFetchErrorMessage);
            }
        }

        /// <summary>
        /// Builds the BLS view model from CPREvents.xml, then detects HPCPR and RQIT from the
        /// scenario that was processed earlier. In HPCPR scenarios every compression, marker,
        /// ventilation and shock time is shifted by the same offset rule DoPostLoadInit uses, and
        /// the timeline receives the result.
        /// </summary>
        private void ProcessBLSResult()
        {
            Console.WriteLine("Loading BLS Result");

            if (!_documents.BlsResultEvents.Found)
            {
                return;
            }

            if (_documents.BlsResultEvents.SerializationSuccess)
            {
                BLSResultViewModel blsResultViewModel = new BLSResultViewModel();

                BLSResultParser.Parse(blsResultViewModel, _documents.BlsResultEvents.Xml);
                CheckForHPCPRScenario();
                CheckForRQITScenario();

                if (LogView.IsHPCPRScenario)
                {
                    // Same offset rule as in DoPostLoadInit: FirstCompTime in seconds, else the
                    // first "start compressions" event, else 0.
                    int timeOffset = 0;

                    // SPECIAL CASE: This should be temporary
                    var firstCompElement = LogView.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();

                    // MESSY CASE: This will need to change once the logging issues are resolved.
                    if (firstCompElement != null)
                    {
                        var udv = firstCompElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == "FirstCompTime").FirstOrDefault();

                        if (udv == null || !int.TryParse(udv.Value, out timeOffset))
                        {
                            var startCompElement = LogView.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.ToLower().Contains("start compressions")).FirstOrDefault();

                            if (startCompElement != null)
                            {
                                timeOffset = startCompElement.When_msec;
                            }
                        }
                        else
                        {
                            timeOffset *= 1000; // convert to msec
                        }
                    }
                    else
                    {
                        var startCompElement = LogView.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.ToLower().Contains("start compressions")).FirstOrDefault();

                        if (startCompElement != null)
                        {
                            timeOffset = startCompElement.When_msec;
                        }
                    }

                    // Markers have no peak, so only compressions shift CompPeakTime. With a 12,000
                    // ms offset, a compression at 500 ms moves to 12,500 ms.
                    foreach (Compression compression in blsResultViewModel.Compressions)
                    {
                        if (compression.Type == CompressionType.Compression)
                        {
                            compression.Msecs += timeOffset;
                            compression.EndTime += timeOffset;
                            compression.CompPeakTime += timeOffset;
                        }
                        else if (compression.Type == CompressionType.Marker)
                        {
                            compression.Msecs += timeOffset;
                            compression.EndTime += timeOffset;
                        }
                    }

                    foreach (Ventilation ventilation in blsResultViewModel.Ventilations)
                    {
                        ventilation.Msecs += timeOffset;
                        ventilation.EndTime += timeOffset;
                    }

                    foreach (BLSEvent shock in blsResultViewModel.Shocks)
                    {
                        shock.Msecs += timeOffset;
                    }

                    TimeLineView.BLSResult = blsResultViewModel;
                }
                LogView.BLSResult = blsResultViewModel;
                // RQIT scenarios leave BLSResultLoaded false, matching CheckForRQITScenario.
                if(!LogView.IsRQITScenario)
                {
                    LogView.BLSResultLoaded = true;
                }

                // IsRqiOrHeartcode results hide the log; other results add BLS events and
                // participants to a log generated here.
                if (blsResultViewModel.IsRqiOrHeartcode)
                {
                    LogView.LogFileLoaded = false;
                }
                else
                {
                    AddBLSEventsToLog();

                    // Add the student participants to the EventLog if it's simview session and a.
                    // it is created by DebriefViewer, b. EventLog.xml file, c. we have a valid BLSResult, d. event log file's valid, and e. the student list is greater than zero.
                    AddStudentsToLog();
                }

                // Guidelines and waveforms attach to LogView.BLSResult, which is assigned just
                // above, so these calls must come after that assignment.
                ProcessBLSResultGuidelines();
                ProcessLoadCPRWaveFile();
            }
            else
            {
                Globals.ShowMessage(AppResources.SimulationBLSResultsFetchErrorMessage);
            }
        }

        /// <summary>
        /// Hands parsed vital signs to the timeline; InitializeTimelineViewAndLogView later checks
        /// whether they are present.
        /// </summary>
        private void ProcessVitalSigns()
        {
            Console.WriteLine("Loading VitalSigns");
            if (!_documents.VitalSigns.Found)
            {
                return;
            }

            if (_documents.VitalSigns.SerializationSuccess)
            {
                TimeLineView.VitalSigns = _documents.VitalSigns.Xml;
            }
        }

        private void ProcessLoadCPRWaveFile()
        {
            Console.WriteLine("Loading BLS Result CPRWavefile");

            if (!_documents.BlsResultWaves.Found)
            {
                return;
            }

            if (_documents.BlsResultWaves.SerializationSuccess)
            {
                LogView.BLSResult.WaveForms = _documents.BlsResultWaves.Xml;
            }
        }

        /// <summary>
        /// Attaches guidelines from either the standard parse or the Simpad fallback, since both
        /// fill the same document.
        /// </summary>
        private void ProcessBLSResultGuidelines()
        {
            Console.WriteLine("Loading BLS Result guidelines");

            if (!_documents.Guidelines.Found)
            {
                return;
            }

            if (!_documents.Guidelines.SerializationSuccess)
            {
                return;
            }

            LogView.BLSResult.Guidelines = _documents.Guidelines.Xml;
        }

        /// <summary>
        /// When the patient names a picture file, the picture is loaded; a parse failure shows an
        /// error instead.
        /// </summary>
        private void ProcessScenarioPatient()
        {
            Console.WriteLine("Loading ScenarioPatient");
            var path = GetSessionFilePath("ScenarioPatient.xml");

            if (!_documents.ScenarioPatient.Found)
            {
                return;
            }

            if (_documents.ScenarioPatient.SerializationSuccess)
            {
                LogView.ScenarioPatientFile = _documents.ScenarioPatient.Xml;
                LogView.ScenarioPatientFileLoaded = true;

                if (!string.IsNullOrEmpty(_documents.ScenarioPatient.Xml.PictureFile))
                {
                    LoadScenarioPatientImage(_documents.ScenarioPatient.Xml.PictureFile);
                }
            }
            else
            {
                Globals.ShowMessage(AppResources.SimulationScenarioPatientLoadErrorMessage);
            }
        }

        /// <summary>
        /// Publishes whether the catalog has an entry whose extension ends in scx. Unlike the test
        /// in DoScoring, this one is case-sensitive.
        /// </summary>
        private void ProcessScxScenario()
        {
            var tempFilesAsExtension = _sessionFiles.PathAndFileNames.Where(filename => Path.GetExtension(filename).EndsWith("scx")).FirstOrDefault();
            _hasPcxFile = tempFilesAsExtension != null;

            ScxDetectedMessage message = new ScxDetectedMessage
            {
                ScxDetected = _hasPcxFile
            };

            _events.Publish(message);
        }

        /// <summary>
        /// Falls back to the bundled dummy profile picture when the file is missing from the
        /// catalog, or when the fetch returns 200 with no stream. Any other response code leaves
        /// the image unset.
        /// </summary>
        private void LoadScenarioPatientImage(String filename)
        {
            Console.WriteLine("Loading Scenario Patient");

            PathResult picturePath = GetSessionFilePath(filename);
            if (picturePath.Found)
            {
                Action<DramevanServiceResult<Stream>> getpicturecallback = ((DramevanServiceResult<Stream> e) =>
                {
                    if (e.ResponseCode == 200)
                    {
                        if (e.Result != null)
                        {
                            Deployment.Current.Dispatcher.BeginInvoke(() =>
                            {
                                LogView.ScenarioPatientImage = new BitmapImage();
                                LogView.ScenarioPatientImage.SetSource(e.Result);
                            });
                        }
                        else
                        {
                            LoadFallbackPatientImage();
                        }
                    }
                });

                GetFile(picturePath.Path, getpicturecallback);
            }
            else
            {
                LoadFallbackPatientImage();
            }
        }

        private void LoadFallbackPatientImage()
        {
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                LogView.ScenarioPatientImage = new BitmapImage();
                LogView.ScenarioPatientImage.SetSource(System.Windows.Application.GetResourceStream(new Uri("PrivoVio;component/Images/PatientDummyProfile.png ", UriKind.Relative)).Stream);
            });
        }

        /// <summary>
        /// A parse failure here is silent, unlike in ProcessScenario.
        /// </summary>
        private void ProcessScenarioInfo()
        {
            Console.WriteLine("Loading Scenario Info");
            var path = GetSessionFilePath("ScenarioInfo.xml");

            if (!_documents.ScenarioInfo.Found)
            {
                return;
            }

            if (_documents.ScenarioInfo.SerializationSuccess)
            {
                LogView.ScenarioInfoFile = _documents.ScenarioInfo.Xml;
                LogView.ScenarioInfoFileLoaded = true;
            }
        }

        /// <summary>
        /// Turns the parsed event log into the shown log. It fills missing timestamps, initialises
        /// the timeline helper, sets the log's start time from the log or the recordings, wires up
        /// recordings and cameras when present, adds generated items to empty or server-produced
        /// logs, and prepares fast-forwards and the original-log copy. A missing log is replaced by
        /// a default one.
        /// </summary>
        private void ProcessEventLog()
        {
            Console.WriteLine("Loading Event Log");
            var path = GetSessionFilePath("CPREvents.xml");
            var path2 = GetSessionFilePath("EventLog.xml");

            if (_documents.EventLog.Found)
            {
                if (_documents.EventLog.SerializationSuccess)
                {
                    Zalrevel.UnifiedLogLib.Log log = _documents.EventLog.Xml;
                    LogHelper.UpdateMissingTimestamps(log);

                    TimelineEventlogHelper.Initialize(log);

                    // The scoring language and the log translator follow the UI culture, not a
                    // value read from the log.
                    sessionLanguage = _currentCulture.Name;
                    ResourcesManager.LogFileInstance.SetTranslatorLanguageToUse(sessionLanguage);

                    LogView.LogFile = log;
                    TimeLineView.LogFile = LogView.LogFile;
                    LogView.LogFileLoaded = true;

                    // Without an activity file, the log start is the smallest valid element
                    // Timestamp. Int64.MaxValue stands for "none valid": timestamps {invalid, 900,
                    // 400} give 400, and an all-invalid log falls back to the earliest element by
                    // When_msec.
                    if (!_documents.SimulationActivity.Found)
                    {
                        long logMinTime = log.LogElements.LogElementCol.Select(x=> x.IsValidTimestamp ? x.Timestamp : Int64.MaxValue).DefaultIfEmpty(Int64.MaxValue).Min();
                        if (logMinTime == Int64.MaxValue)
                        {
                            logMinTime = TimeHelper.GetLogElementTypeTimeStamp(log.LogElements.LogElementCol.OrderBy(x => x.When_msec).FirstOrDefault(), log, true);
                        }

                        LogView.LogItemMinTime = DateTime.FromFileTimeUtc(logMinTime);
                    }
                    else
                    {
                        var simulation = _documents.SimulationActivity.Xml;
                        // Recordings set up the sync mapper, the timeline and the cameras unless
                        // video is disabled. ParseRecordings must run before SetLogItemMinTime,
                        // which reads the recording start that it stores.
                        if (!App.PreventVideo && simulation.Recordings != null && simulation.Recordings.DeviceCol.Count > 0)
                        {
                            var devicerecordings = ParseRecordings(simulation.Recordings);
                            _videoSyncManager.Mapper.Recordings = devicerecordings;
                            TimeLineView.Recordings = devicerecordings;
                            Toolbar.VideoPartsVisible = true;
                            SetupCameras(simulation);
                        }

                        SetLogItemMinTime(LogView.LogFile, simulation);
                    }

                    // An empty log, or one produced by SIMVIEWSERVER, gets recording start, pause
                    // and stop items plus instructions, and is relabelled DEBRIEFVIEWER; that
                    // label later lets AddBLSEventsToLog and AddStudentsToLog change it.
                    if (LogView.LogFile.LogElements.LogElementCol.Count == 0 || LogView.LogFile.GeneratedBy == "SIMVIEWSERVER")
                    {
                        AddRecordingStatusLogItems(LogView.LogFile, LogView.LogItemMinTime, TimelineEventlogHelper.RecordingEnd != 0 ? DateTime.FromFileTimeUtc(TimelineEventlogHelper.RecordingEnd) : DateTime.MinValue, _videoSyncManager.Mapper.Pauses);
                        AddLogItemInstructions(LogView.LogFile, LogView.LogItemMinTime);
                        LogView.LogFile.GeneratedBy = "DEBRIEFVIEWER";
                        LogView.RefreshLog();
                    }

                    // Fast-forwards come from the final log, after any generated items were added.
                    _videoSyncManager.Mapper.InitializeFastforwards(LogView.LogFile);
                    ProcessOrCreateOriginalEventLog();
                }
                else
                {
                    Globals.ShowMessage(AppResources.SimulationEventLogLoadErrorMessage);
                }
            }
            else
            {
                CreateDefaultEventLog();
            }
        }

        /// <summary>
        /// Runs after the log exists, so the selected users and the instructor can be written into
        /// it.
        /// </summary>
        private void ProcessEcoHub()
        {
            if (_documents.SimulationCourseConfiguration.Found && _documents.SimulationCourseConfiguration.Xml != null)
            {
                AddEcoHubSelectedUsersToParticipants();
                AddEcoHubInstructorToSummary();
            }
        }

        /// <summary>
        /// Applies only to a log generated here when the session has no stored EventLog.xml. The
        /// log's elements are replaced by a "CPR Started" item at the earliest compression plus one
        /// item per BLS event and shock. Each Timestamp is the log start plus the item's
        /// milliseconds as UTC file time, minus TimelineEventlogHelper.Offset: an event at 2,500 ms
        /// lands 25,000,000 ticks after the start, before the offset.
        /// </summary>
        private void AddBLSEventsToLog()
        {
            if (LogView.LogFile.GeneratedBy == "DEBRIEFVIEWER" && !_sessionFiles.PathAndFileNames.Contains("EventLog.xml")
                && LogView.BLSResult != null && LogView.LogFile != null)
            {
                if (LogView.BLSResult.Events != null || LogView.BLSResult.Shocks != null)
                {
                    List<BLSEvent> blsEvents = new List<BLSEvent>();
                    blsEvents.AddRange(LogView.BLSResult.Events);
                    blsEvents.AddRange(LogView.BLSResult.Shocks);

                    if (blsEvents.Count > 0)
                    {
                        LogView.LogFile.LogElements.LogElementCol.Clear();

                        var compStartEvent = LogView.BLSResult.Compressions.OrderBy(x => x.Msecs).FirstOrDefault();
                        if (compStartEvent != null)
                        {
                            var newLogElement = new Zalrevel.UnifiedLogLib.LogElementType()
                            {
                                When_msec = (int)compStartEvent.Msecs,
                                LogItem = new Zalrevel.UnifiedLogLib.AnyLogItemType()
                                {
                                    event_ = new Zalrevel.UnifiedLogLib.EventType()
                                    {
                                        EventId = "CPR Started",
                                    }
                                },
                                Timestamp = LogView.LogItemMinTime.AddMilliseconds(compStartEvent.Msecs).ToFileTimeUtc() - TimelineEventlogHelper.Offset
                            };
                            LogView.LogFile.LogElements.LogElementCol.Add(newLogElement);
                        }

                        foreach (var blsEvent in blsEvents)
                        {
                            string eventId = AddBLSEventsToLog_GetEventId(blsEvent);

                            var logElementBls = new Zalrevel.UnifiedLogLib.LogElementType()
                            {
                                When_msec = (int)blsEvent.Msecs,
                                LogItem = new Zalrevel.UnifiedLogLib.AnyLogItemType()
                                {
                                    event_ = new Zalrevel.UnifiedLogLib.EventType()
                                    {
                                        EventId = eventId,
                                    }
                                },
                                Timestamp = LogView.LogItemMinTime.AddMilliseconds(blsEvent.Msecs).ToFileTimeUtc() - TimelineEventlogHelper.Offset
                            };

                            LogView.LogFile.LogElements.LogElementCol.Add(logElementBls);
                        }
                    }
                    LogView.RefreshLog();
                }
            }
        }

        /// <summary>
        /// Uses the same generated-log conditions and also requires a log with no students. The
        /// participant text is split on commas without trimming: "A,B" gives A and B, while "A, B"
        /// gives "A" and " B".
        /// </summary>
        private void AddStudentsToLog()
        {
            if (LogView.LogFile.GeneratedBy == "DEBRIEFVIEWER" && !_sessionFiles.PathAndFileNames.Contains("EventLog.xml")
                && LogView.BLSResult != null && LogView.LogFile != null
                && LogView.LogFile.Students.PersonCol.Count == 0 && !string.IsNullOrEmpty(LogView.BLSResult.Participant))
            {
                foreach (string s in LogView.BLSResult.Participant.Split(new char[] { ',' }))
                {
                    Zalrevel.UnifiedLogLib.ParticipantType participant = new Zalrevel.UnifiedLogLib.ParticipantType(s)
                    {
                        Name = s
                    };
                    LogView.LogFile.Students.PersonCol.Add(participant);
                }
            }
        }

        /// <summary>
        /// Known AED event types map to fixed log labels; any other type keeps its own EventId.
        /// </summary>
        private string AddBLSEventsToLog_GetEventId(BLSEvent blsEvent)
        {
            switch (blsEvent.EventType)
            {
                case BLSEvent.BLSEventType.AED_OKPad:
                    return "OK Pad Placement";
                case BLSEvent.BLSEventType.AED_NotOKPad:
                    return "Not OK Pad Placement";
                case BLSEvent.BLSEventType.AED_ShockAdvised:
                    return "Shock Advised";
                case BLSEvent.BLSEventType.AED_NoShockAdvised:
                    return "No Shock Advised";
                case BLSEvent.BLSEventType.AED_Error:
                    return "Error";
                case BLSEvent.BLSEventType.AED_ShockGiven:
                    return "Shock Given";
                case BLSEvent.BLSEventType.AED_MotionStart:
                    return "Motion Artifact";
                case BLSEvent.BLSEventType.AED_ECG_ASYSTOLE:
                    return "Asystole";
                case BLSEvent.BLSEventType.AED_ECG_NoECGRhythm:
                    return "No ECG";
                case BLSEvent.BLSEventType.AED_ECG_NSR:
                    return "Sinus";
                case BLSEvent.BLSEventType.AED_ECG_PEA:
                    return "PEA";
                case BLSEvent.BLSEventType.AED_ECG_VFIB:
                    return "VF";
                case BLSEvent.BLSEventType.AED_ECG_VTFAST:
                    return "VT Fast";
                case BLSEvent.BLSEventType.AED_ECG_VTSLOW:
                    return "VT Slow";
                case BLSEvent.BLSEventType.AED_ECG_BRADYCARDIA:
                    return "Bradycardia";
                case BLSEvent.BLSEventType.AED_ECG_SVT:
                    return "SVT";
                default:
                    return blsEvent.EventId;
            }
        }


        /// <summary>
        /// Builds a log dated now, with recording status items when a recording end is known and
        /// the two instruction comments, and labels it DEBRIEFVIEWER so BLS events and students may
        /// be added later.
        /// </summary>
        private void CreateDefaultEventLog()
        {
            Zalrevel.UnifiedLogLib.Log log = new Zalrevel.UnifiedLogLib.Log();
            log.SessionDateTime_UTC = new XmlDateTime(DateTime.UtcNow);

            SetLogItemMinTime(log);
            // RecordingEnd of 0 means no recording, so DateTime.MinValue is passed and the start
            // and stop items are skipped.
            AddRecordingStatusLogItems(log, LogView.LogItemMinTime, TimelineEventlogHelper.RecordingEnd != 0 ? DateTime.FromFileTimeUtc(TimelineEventlogHelper.RecordingEnd) : DateTime.MinValue, _videoSyncManager.Mapper.Pauses);
            AddLogItemInstructions(log, LogView.LogItemMinTime);

            log.GeneratedBy = "DEBRIEFVIEWER";
            LogView.LogFile = log;
            LogView.LogFileLoaded = true;
            TimeLineView.LogFile = LogView.LogFile;
        }

        /// <summary>
        /// Log time zero is the earliest recording start when there are recordings, else the log's
        /// session time. Recordings are taken from the given simulation or, when none is passed,
        /// from LogView.HasRecordings.
        /// </summary>
        private void SetLogItemMinTime(Zalrevel.UnifiedLogLib.Log logfile, Zalrevel.SimulationLib.Simulation simulation = null)
        {
            if ((simulation != null && simulation.Recordings != null && simulation.Recordings.DeviceCol.Count > 0) || LogView.HasRecordings)
            {
                LogView.LogItemMinTime = DateTime.FromFileTimeUtc(TimelineEventlogHelper.RecordingStart);
            }
            else
            {
                LogView.LogItemMinTime = logfile.SessionDateTime_UTC.AsUtcDateTime;
            }
        }

        /// <summary>
        /// Keeps an unedited copy of the event log. When none was stored, the current log is copied
        /// through an XML round trip, so later edits to LogView.LogFile do not reach the copy, and
        /// its name is added to the catalog so later saves include it.
        /// </summary>
        private void ProcessOrCreateOriginalEventLog()
        {
            Console.WriteLine("Loading Original Event Log");
            if (_documents.OriginalEventLog.Found)
            {
                if (_documents.OriginalEventLog.SerializationSuccess)
                {
                    LogView.OriginalLogFile = _documents.OriginalEventLog.Xml;
                    LogView.OriginalLogFileLoaded = true;
                    _sessionFiles.PathAndFileNames.Add("OriginalEventLog.xml");
                }
                else
                {
                    Globals.ShowMessage(AppResources.SimulationOriginalEventLogLoadErrorMessage);
                    LogView.OriginalLogFileLoaded = false;
                }
            }
            else
            {
                _documents.OriginalEventLog.Xml = new Zalrevel.UnifiedLogLib.Log();
                _documents.OriginalEventLog.Xml.FromXml(LogView.LogFile.ToXml(true, System.Xml.Linq.SaveOptions.None, LiquidTechnologies.Runtime.Net40.EOLType.LF), _documents.OriginalEventLog.SerializationContext);
                _documents.OriginalEventLog.Found = true;
                _documents.OriginalEventLog.LoadSuccess = true;
                _documents.OriginalEventLog.SerializationSuccess = true;


                LogView.OriginalLogFile = _documents.OriginalEventLog.Xml;
                LogView.OriginalLogFileLoaded = true;
                _sessionFiles.PathAndFileNames.Add("OriginalEventLog.xml");

            }
        }

        /// <summary>
        /// Start and stop items are added only when a recording end is known. Each pause adds a
        /// paused and a resumed item with the same elapsed value, which excludes the lengths of
        /// earlier pauses (given in seconds). With pauses at 60 s lasting 10 s and at 100 s lasting
        /// 5 s, the elapsed values are 60,000 and 90,000 ms, and a stop at 200 s lands at 185,000
        /// ms.
        /// </summary>
        private static void AddRecordingStatusLogItems(Zalrevel.UnifiedLogLib.Log logfile, DateTime logMinTime, DateTime logMaxTime, List<PrivoVio.Feed.VideoMapper.Interval> pauses)
        {
            if (logMaxTime != DateTime.MinValue)
            {
                // Add a Log element stating the recording started
                var newLogElement1 = LogHelper.CreateInstructorFeedbackLogItem("DEBRIEFVIEWER", "Recording started", 0, logMinTime.ToFileTimeUtc() - TimelineEventlogHelper.Offset);
                logfile.LogElements.LogElementCol.Add(newLogElement1);
            }

            // Add Log elements stating the recording was paused/resumed
            int elapsed = 0;
            int totalAdjustment = 0;

            foreach (var p in pauses)
            {
                elapsed = Convert.ToInt32((DateTime.FromFileTimeUtc(TimeHelper.ConvertFromTimeLineTimeStamp(p.StartTime)) - logMinTime).TotalMilliseconds) - totalAdjustment;

                var newLogElement1 = LogHelper.CreateInstructorFeedbackLogItem("DEBRIEFVIEWER", "Recording paused", elapsed, TimeHelper.ConvertFromTimeLineTimeStamp(p.StartTime));
                logfile.LogElements.LogElementCol.Add(newLogElement1);

                var newLogElement2 = LogHelper.CreateInstructorFeedbackLogItem("DEBRIEFVIEWER", "Recording resumed", elapsed, TimeHelper.ConvertFromTimeLineTimeStamp(p.EndTime));
                logfile.LogElements.LogElementCol.Add(newLogElement2);

                totalAdjustment += (int)p.Length * 1000;
            }

            if (logMaxTime != DateTime.MinValue)
            {
                // Add a Log element stating the recording stopped
                // Find when recording stopped relative to the time the log starts
                var newLogElement1 = LogHelper.CreateInstructorFeedbackLogItem("DEBRIEFVIEWER", "Recording stopped", (int)(logMaxTime - logMinTime).TotalMilliseconds - totalAdjustment, logMaxTime.ToFileTimeUtc() - TimelineEventlogHelper.Offset);
                logfile.LogElements.LogElementCol.Add(newLogElement1);
            }

            // Items are appended out of order, so the file is sorted at the end.
            LogHelper.OrderLogItemsInFile(logfile);
        }

        /// <summary>
        /// Places the two comments at 1,000 and 2,000 ms; UpdateMissingTimestamps then derives
        /// their absolute timestamps from logMinTime before the file is sorted.
        /// </summary>
        private static void AddLogItemInstructions(Zalrevel.UnifiedLogLib.Log logfile, DateTime logMinTime)
        {
            var instructionsElement = LogHelper.CreateCommentLogItem("DEBRIEFVIEWER", AppResources.LogFileCreatedCommentText, 1000, Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE);
            var editingElement = LogHelper.CreateCommentLogItem("DEBRIEFVIEWER", AppResources.LogFileInstructionCommentText, 2000, Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum.NOT_APPLICABLE);

            logfile.LogElements.LogElementCol.Add(instructionsElement);
            logfile.LogElements.LogElementCol.Add(editingElement);

            LogHelper.UpdateMissingTimestamps(logfile, logMinTime);
            LogHelper.OrderLogItemsInFile(logfile);
        }


        #endregion

        #region Helpers File I/O File Processing

        /// <summary>
        /// Matches the file-name part of each catalog entry case-insensitively and returns the
        /// first match, so "folder/EVENTLOG.XML" matches "EventLog.xml". An absent name gives a
        /// not-found result whose Path is empty.
        /// </summary>
        private PathResult GetSessionFilePath(String filename)
        {
            var filenamelower = _sessionFiles.PathAndFileNames.Where((c) => Path.GetFileName(c.ToLowerInvariant()).Equals(filename.ToLowerInvariant()));

            String returnValue = filenamelower.FirstOrDefault();
            if (String.IsNullOrEmpty(returnValue))
            {
                return PathResult.CreateNotFound();
            }
            return PathResult.CreateFound(returnValue);
        }

        /// <summary>
        /// With a local path, the request uses Guid.Empty and the callback is passed through
        /// unchanged. With a session, the callback is marshalled onto the UI thread before it runs.
        /// </summary>
        private void GetFile(string filenamepath, Action<DramevanServiceResult<Stream>> callbackaction, bool isScenarioMedia = false)
        {

            if (!string.IsNullOrEmpty(_saveFilePath))
            {
                _service.GetSimulationFile(Guid.Empty, filenamepath, callbackaction, isScenarioMedia);
            }
            else
            {
                _service.GetSimulationFile(new Guid(_sessionId), filenamepath, (DramevanServiceResult<Stream> result) =>
                {
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                    {
                        callbackaction(result);
                    });
                }, isScenarioMedia);
            }
        }

        /// <summary>
        /// Reads the whole stream from position 0, skips leading bytes found in the trim table and
        /// decodes the rest as UTF-8. Three such bytes before the first '&lt;' give a start of 3,
        /// and length minus 3 bytes are decoded.
        /// </summary>
        private static string CleanXml(Stream input)
        {
            long pos = 0;
            long length = input.Length;
            var file = input.ReadBytes(ref pos, (int)length);
            var trim = new byte[] { 0x0A, 0x0D, 0x20, 0x09 };
            int start = 0;
            while (trim.Contains(file[start]))
            {
                start++;
            }
            var s = Encoding.UTF8.GetString(file, start, (int)length - start);
            return s;
        }

        /// <summary>
        /// All four service URLs must be present and at least one user selected. The leading true
        /// only lets every condition begin with &amp;&amp;.
        /// </summary>
        private bool ValidateEcohubSettings(UnifiedTools_CS.SimulationCourseConfiguration configuration)
        {
            return
            (
                true
                && !string.IsNullOrEmpty(configuration.UsersURL)
                && !string.IsNullOrEmpty(configuration.CatalogURL)
                && !string.IsNullOrEmpty(configuration.ScenariosURL)
                && !string.IsNullOrEmpty(configuration.UploadURL)
                && configuration.SelectedUsers != null
                && configuration.SelectedUsers.Count > 0
            );
        }

        /// <summary>
        /// Clears the log's students and asks the course service for its users. On a 200, each
        /// display name is the text after the first '|' ("X|Name" gives "Name"). A selected user is
        /// added to a clone of the log unless LogView.LogFile already has a student of that name.
        /// The clone then replaces the log in LogView and, for HPCPR, in the HPCPR result; other
        /// codes show an error toast.
        /// </summary>
        private void AddEcoHubSelectedUsersToParticipants()
        {
            if (LogView != null && LogView.LogFile != null && _documents.SimulationCourseConfiguration.Xml.SelectedUsers != null)
            {
                LogView.LogFile.Students.PersonCol.Clear();
                var logFile = (Zalrevel.UnifiedLogLib.Log)LogView.LogFile.Clone();

                var courseUsers = new ObservableCollection<CourseUser>();

                GetAvailableUsers((DramevanServiceResult<EcoHubUsers> e) =>
                {
                    if (e.ResponseCode == 200)
                    {
                        logFile = (Zalrevel.UnifiedLogLib.Log)LogView.LogFile.Clone();
                        foreach (var courseUser in e.Result.CourseUsers)
                        {
                            var participantName = courseUser.Name.IndexOf("|") > -1 ? courseUser.Name.Substring(courseUser.Name.IndexOf("|") + 1) : courseUser.Name;

                            CourseUser user = new CourseUser()
                            {
                                Name = participantName,
                                Id = courseUser.Id,
                                IsSelected = false
                            };

                            foreach (var selectedUser in _documents.SimulationCourseConfiguration.Xml.SelectedUsers)
                            {
                                if (selectedUser.id == user.Id)
                                {
                                    // Do not add duplicate names
                                    if (IsParticipantInStudentList(participantName))
                                    {
                                        break;
                                    }

                                    var participant = new Zalrevel.UnifiedLogLib.ParticipantType();
                                    participant.Name = participantName;
                                    logFile.Students.PersonCol.Add(participant);
                                    break;
                                }
                            }

                            courseUsers.Add(user);
                        }

                        LogView.LogFile = logFile;

                        if (LogView.IsHPCPRScenario && LogView.HPCPRResult != null)
                        {
                            LogView.HPCPRResult.LogFile = logFile;
                        }
                    }
                    else
                    {
                        Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            Globals.ToastNotification.ShowMessage(AppResources.EcoHubUploadInternalErrorMessage, Telerik.Windows.Controls.NotificationDuration.Normal, 5);
                        });
                    }
                });
            }
        }

        /// <summary>
        /// showInstitutionUsers appends a filterby=institution parameter to the configured users
        /// URL.
        /// </summary>
        public void GetAvailableUsers(Action<DramevanServiceResult<EcoHubUsers>> callback, bool showInstitutionUsers = false)
        {
            var usersUrl = _documents.SimulationCourseConfiguration.Xml.UsersURL + (showInstitutionUsers ? "&filterby=institution" : string.Empty);
            _service.GetAvailableUsersForEcoHubCourse(usersUrl, callback);
        }

        /// <summary>
        /// Replaces the instructors with the course's instructor, written into a clone that becomes
        /// the log, and turns off instructor input.
        /// </summary>
        private void AddEcoHubInstructorToSummary()
        {
            if (LogView != null && LogView.LogFile != null && _documents.SimulationCourseConfiguration.Xml.Instructor != null)
            {
                LogView.LogFile.Instructors.PersonCol.Clear();

                var logFile = (Zalrevel.UnifiedLogLib.Log)LogView.LogFile.Clone();

                var user = _documents.SimulationCourseConfiguration.Xml.Instructor;

                var participant = new Zalrevel.UnifiedLogLib.ParticipantType();
                participant.Name = user.name;
                logFile.Instructors.PersonCol.Add(participant);

                LogView.LogFile = logFile;
                EnableInstructorInput = false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison against the students of LogView.LogFile.
        /// </summary>
        private bool IsParticipantInStudentList(string participantName)
        {
            foreach (var student in LogView.LogFile.Students.PersonCol)
            {
                if (student.Name == participantName)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Result of a catalog lookup. Path is empty whenever Found is false, so callers test Found
        /// first.
        /// </summary>
        class PathResult
        {
            private string _path;
            private bool _found;

            public static PathResult CreateFound(string path)
            {
                return new PathResult(path);
            }

            public static PathResult CreateNotFound()
            {
                return new PathResult();
            }

            private PathResult()
            {
                _found = false;
                _path = string.Empty;
            }

            private PathResult(string path)
            {
                _found = true;
                _path = path;
            }

            public string Path
            {
                get
                {
                    if (!_found)
                    {
                        return string.Empty;
                    }

                    return _path;
                }
            }

            public bool Found
            {
                get
                {
                    return _found;
                }
            }
        }

        /// <summary>
        /// Wraps one file download as an async result. A path missing from the catalog completes
        /// immediately with no result; a download completes with the stream on a 200 and with no
        /// result otherwise.
        /// </summary>
        class FileLoader : Dramevan.Utilities.AsyncResult
        {
            protected DebriefViewModel _model;
            protected PathResult _path;

            public FileLoader(AsyncCallback complete, DebriefViewModel model, PathResult path) : base(complete, path)
            {
                _model = model;
                _path = path;
            }

            public void BeginLoadFile(bool isScenarioMedia = false)
            {
                if (_path.Found)
                {
                    Action<DramevanServiceResult<Stream>> callback = this._LoadComplete;
                    _model.GetFile(_path.Path, callback, isScenarioMedia);
                }
                else
                {
                    this.Complete();
                }
            }

            public void _LoadComplete(DramevanServiceResult<Stream> e)
            {
                if (e.ResponseCode != 200)
                {
                    Complete();
                    return;
                }

                Complete(e.Result);
            }

            public Boolean FileFound
            { get { return _path.Found; } }

            /// <summary>
            /// Null when no result was delivered or the result is not a Stream; cast failures are
            /// swallowed.
            /// </summary>
            public Stream FileStream
            {
                get
                {
                    Stream s = null;

                    try
                    {
                        if (_result == null)
                        {
                            return null;
                        }

                        s = (Stream)_result;
                    }
                    catch (Exception)
                    {

                    }

                    return s;
                }
            }
        }

        /// <summary>
        /// Holds one parsed model and the three stage flags that the Process methods check. Its
        /// serialization context ignores unknown attributes and elements, so files with extra
        /// content still parse, and the save paths reuse the same context.
        /// </summary>
        class DebriefViewDocument<DOCUMENT_MODEL_TYPE> where DOCUMENT_MODEL_TYPE : LiquidTechnologies.Runtime.Net40.XmlObjectBase
        {
            public DebriefViewDocument(DOCUMENT_MODEL_TYPE xml)
            {
                Xml = xml;
            }

            public bool Found = false;

            public bool LoadSuccess = false;

            public bool SerializationSuccess = false;

            public DOCUMENT_MODEL_TYPE Xml;

            public LiquidTechnologies.Runtime.Net40.XmlSerializationContext SerializationContext = new LiquidTechnologies.Runtime.Net40.XmlSerializationContext()
            {
                IgnoreUnknownAttributes = true,
                IgnoreUnknownElements = true
            };
        }

        /// <summary>
        /// The same stage flags for the course configuration, which uses its own parser and carries
        /// no serialization context.
        /// </summary>
        class SimulationCourseConfigurationDebriefViewDocument
        {
            public SimulationCourseConfigurationDebriefViewDocument(UnifiedTools_CS.SimulationCourseConfiguration xml)
            {
                Xml = xml;
            }

            public bool Found = false;

            public bool LoadSuccess = false;

            public bool SerializationSuccess = false;

            public UnifiedTools_CS.SimulationCourseConfiguration Xml = null;
        }

        /// <summary>
        /// A fresh set is created by every LoadFiles call. Each model starts as an empty object, so
        /// Xml is not null before parsing.
        /// </summary>
        class DebriefViewDocuments
        {
            public DebriefViewDocument<Zalrevel.SimulationLib.Simulation> SimulationActivity = new DebriefViewDocument<Zalrevel.SimulationLib.Simulation>(new Zalrevel.SimulationLib.Simulation());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.Log> EventLog = new DebriefViewDocument<Zalrevel.UnifiedLogLib.Log>(new Zalrevel.UnifiedLogLib.Log());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.Log> OriginalEventLog = new DebriefViewDocument<Zalrevel.UnifiedLogLib.Log>(new Zalrevel.UnifiedLogLib.Log());
            public DebriefViewDocument<Zalrevel.ScenarioFileLib.ScenarioFile> Scenario = new DebriefViewDocument<Zalrevel.ScenarioFileLib.ScenarioFile>(new Zalrevel.ScenarioFileLib.ScenarioFile());
            public DebriefViewDocument<Zalrevel.ScenarioFileLib.ScenarioInfo> ScenarioInfo = new DebriefViewDocument<Zalrevel.ScenarioFileLib.ScenarioInfo>(new Zalrevel.ScenarioFileLib.ScenarioInfo());
            public DebriefViewDocument<Zalrevel.ScenarioFileLib.ScenarioPatient> ScenarioPatient = new DebriefViewDocument<Zalrevel.ScenarioFileLib.ScenarioPatient>(new Zalrevel.ScenarioFileLib.ScenarioPatient());
            public DebriefViewDocument<Zalrevel.CPRCardDataLib.CPRCardData> CprCardData = new DebriefViewDocument<Zalrevel.CPRCardDataLib.CPRCardData>(new Zalrevel.CPRCardDataLib.CPRCardData());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.EventList> BlsResultEvents = new DebriefViewDocument<Zalrevel.UnifiedLogLib.EventList>(new Zalrevel.UnifiedLogLib.EventList());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.GuideLineSettings> Guidelines = new DebriefViewDocument<Zalrevel.UnifiedLogLib.GuideLineSettings>(new Zalrevel.UnifiedLogLib.GuideLineSettings());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.WaveFormList> BlsResultWaves = new DebriefViewDocument<Zalrevel.UnifiedLogLib.WaveFormList>(new Zalrevel.UnifiedLogLib.WaveFormList());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.VitalSigns> VitalSigns = new DebriefViewDocument<Zalrevel.UnifiedLogLib.VitalSigns>(new Zalrevel.UnifiedLogLib.VitalSigns());
            public DebriefViewDocument<Zalrevel.ScoreFileLib.AssessmentFile> ScoreFile = new DebriefViewDocument<Zalrevel.ScoreFileLib.AssessmentFile>(new Zalrevel.ScoreFileLib.AssessmentFile());
            public SimulationCourseConfigurationDebriefViewDocument SimulationCourseConfiguration = new SimulationCourseConfigurationDebriefViewDocument(new UnifiedTools_CS.SimulationCourseConfiguration());
        }
        /// <summary>
        /// Replaced by LoadFiles. Code that can run before the first load checks it for null, as
        /// CheckForRescoring and CheckIfFilesAreDirty do.
        /// </summary>
        private DebriefViewDocuments _documents;

        private Dictionary<string, FileLoader> _fileLoaders;

        private Dictionary<Zalrevel.UnifiedLogLib.WaveForm, FileLoader> _waveFormLoaders;

        /// <summary>
        /// _allLoaded releases the AllFilesLoaded task; when created, _RetrieveMediaPlaybackUriDone
        /// makes that task wait for the playback URI as well.
        /// </summary>
        private ManualResetEvent _allLoaded;
        private ManualResetEvent _RetrieveMediaPlaybackUriDone;

        private bool _LoadFilesComplete;

        /// <summary>
        /// Separate locks for the document and waveform completion callbacks.
        /// </summary>
        private object _documentLoaderCompleteSync = new object();
        private object _waveFormLoaderCompleteSync = new object();



        #region Toolbar methods

        /// <summary>
        /// Read by page script. Unlicensed viewers never report changes.
        /// </summary>
        [ScriptableMember]
        public bool IsDirty
        {
            get { return App.IsLicensed && CheckIfFilesAreDirty(); }
        }

        [ScriptableMember]
        public string IsDirtyMessage
        {
            get { return AppResources.DebriefViewerIsDirtyMessage; }
        }


        /// <summary>
        /// Checks run in this order: dirty checks are suppressed during a save-as; an inactive
        /// activity file without a put endpoint counts as dirty once it has a checksum; all
        /// checksums empty means nothing has loaded yet; otherwise each current hash is compared
        /// with its stored one, and the first mismatch means dirty.
        /// </summary>
        private bool CheckIfFilesAreDirty()
        {
            if (_ignoreDirty)
            {
                return false;
            }

            //No file path can be set, if in simverify or verify. In this case only SimulationActivityFile should be saved (manually via a button)
            if (LogView.SimulationActivityFile != null && String.IsNullOrEmpty(App.PutEndpoint) && !LogView.SimulationActivityFile.Active)
            {
                //Session is not set active yet, so so we should be dirty until it is set active..
                if (!String.IsNullOrEmpty(LogView.SimulationActivityFileCheckSum))
                {
                    return true;
                }
            }

            if (string.IsNullOrEmpty(LogView.LogFileCheckSum) &&
                string.IsNullOrEmpty(LogView.SimulationActivityFileCheckSum) && string.IsNullOrEmpty(LogView.CPRCardDataCheckSum))
            {
                return false; //first time is has been viewed
            }

            if (_documents == null)
            {
                return false;
            }

            var currentlogxml = (LogView.LogFile == null) ? string.Empty : LogView.LogFile.GetMD5Hash(_documents.EventLog.SerializationContext);
            if (LogView.LogFileCheckSum != currentlogxml)
            {
                return true;
            }

            var currentsimulationActivityFilexml = (LogView.SimulationActivityFile == null) ? string.Empty : LogView.SimulationActivityFile.GetMD5Hash(_documents.SimulationActivity.SerializationContext);
            if (LogView.SimulationActivityFileCheckSum != currentsimulationActivityFilexml)
            {
                return true;
            }

            var currentcprCardDataXml = LogView.CPRCardData == null ? string.Empty : LogView.CPRCardData.GetMD5Hash(_documents.CprCardData.SerializationContext);
            if (LogView.CPRCardDataCheckSum != currentcprCardDataXml)
            {
                return true;
            }

            return false;
        }
        #endregion Toolbar methods


        #region Layout and view model handling

        /// <summary>
        /// Initialises log time scaling (told whether vital signs exist), then the timeline, then
        /// the log, then markers and vitals. Visibility then follows the selected tab. On other
        /// tabs the timeline shows only when it has content, and RQIT scenarios also hide
        /// compressions and charts.
        /// </summary>
        private void InitializeTimelineViewAndLogView()
        {
            LogView.InitializeTimeStampToTicks(TimeLineView.VitalSigns != null);
            TimeLineView.InitializeTimeLine();
            LogView.InitializeLog();
            TimeLineView.UpdateEventMarkersAndVitals();

            if (_selectedTabHeading == AppResources.LogViewScoreCardTabHeaderTitle)
            {
                TimeLineVisible = false;
            }
            else if (_selectedTabHeading == AppResources.LogViewHPCPRTabHeaderTitle)
            {
                if (LogView.HPCPRResult != null && (LogView.HPCPRResult.ShowStartPage || LogView.HPCPRResult.ShowSubmitPage))
                {
                    TimeLineVisible = false;
                    TimeLineView.ShowCompressions = false;
                    DebriefToolbarVisible = false;
                }
                else
                {
                    TimeLineVisible = true;
                    TimeLineView.ShowCompressions = true;
                    DebriefToolbarVisible = true;
                }
            }
            else
            {
                TimeLineVisible = TimeLineView.HasContent;

                if (LogView.IsRQITScenario)
                {
                    TimeLineView.ShowCompressions = false;
                    TimeLineView.ChartsVisible = false;

                    if (_selectedTabHeading == AppResources.LogViewRQITTabHeaderTitle)
                    {
                        TimeLineVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the lang cookie. Entries are split on ';' and then '=', and only an entry with
        /// exactly one '=' counts, so "theme=dark; lang=de-DE" gives de-DE. Without that entry, the
        /// thread's current UI culture is returned.
        /// </summary>
        private System.Globalization.CultureInfo GetLanguageCulture()
        {
            var cookies = HtmlPage.Document.Cookies;

            foreach (var cookie in cookies.Split(';'))
            {
                var keyValue = cookie.Split('=');
                if (keyValue.Length == 2 && "lang" == keyValue[0].Trim())
                {
                    return new System.Globalization.CultureInfo(keyValue[1].Trim());
                }
            }

            return System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        #endregion Layout and view model handling


        /// <summary>
        /// Opens the user picker on the UI thread with the current selection and users URL. The
        /// chosen users replace both the selection and the scoring team, and an UpdateUIMessage for
        /// participants then rewrites the log's students and scores again.
        /// </summary>
        public void GetAvailableUsersForEcoHubCourse()
        {
            if (_documents.SimulationCourseConfiguration.Xml == null)
            {
                return;
            }

            var selectedUsers = _documents.SimulationCourseConfiguration.Xml.SelectedUsers;
            var usersUrl = _documents.SimulationCourseConfiguration.Xml.UsersURL;

            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                var dialog = new EcoHubSelectedUsersDialogViewModel(selectedUsers, _service, usersUrl);
                dialog.GetAvailableUsers(false);

                dialog.ShowDialog(checkedUsers =>
                {
                    if (_documents.SimulationCourseConfiguration.Xml != null)
                    {
                        _documents.SimulationCourseConfiguration.Xml.SelectedUsers = checkedUsers;
                        studentTeam.Clear();
                        foreach (var user in checkedUsers)
                        {
                            studentTeam.Add(user.name);
                        }
                    }

                    this._events.Publish(new UpdateUIMessage() { UIDataTypes = PrivoVio.Messages.UIDataType.Participants });
                });
            });
        }

        /// <summary>
        /// The Title element of the Simulation Activity file is expected to always be a UTC time (that ends with Z). This makes it hard how
        /// to present the time not only in the simulation activity file, but also the event log and in the score card
        /// 
        /// Decision: The time is always saved in local time.
        /// 
        /// Use cases (User connects via UTC+2 and the session file is in UTC)
        /// 1. On ECHOHub the user selects "Show my time zone" in the DebriefViewer
        /// 2. The session file and json files are stamped with UTC time saved as a XsdDateTime that ends in "Z"
        /// 3. The user connects to The Assessment player and name the session ****UTC+2**** or whatever time zone it happens to be in (Mobil/Tablet/Computer/..)
        /// 4. The Assessment player converts the session time in UTC to local time (ssx = Z / web = Z+2). When the ssx is saved the time stamp stored in the file is local time.
        /// 5. The Assessment has all field representing time with a UTC suffix and shows time as local time; and the fields of the ssx file names as local time.
        /// </summary>
        private XmlDateTime ConvertSessionUTCTimeToLocalTime()
        {
            // SpecifyKind marks the value as UTC, so ToLocalTime shifts it by the local offset:
            // 10:00 UTC viewed at UTC+2 becomes 12:00.
            return new XmlDateTime(DateTime.SpecifyKind(_documents.EventLog.Xml.SessionDateTime_UTC.AsUtcDateTime, DateTimeKind.Utc).ToLocalTime());
        }

        #region File IO and processing file formats
        /// <summary>
        /// Reads the two minimum thresholds from the first element with final UDV values. The
        /// session fails when either minimum exceeds the measured value: a CPR minimum of 75
        /// against a score of 80 passes that part, but a CCF minimum of 60 against a flow of 55
        /// fails. Unparseable thresholds become 0. Without the element or both thresholds, it
        /// returns false and leaves IsSessionPassed unchanged.
        /// </summary>
        public bool IsSessionPassedOrFailed()
        {
            var firstCompElement = LogView.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();

            if (firstCompElement != null)
            {
                var cpr_score_passfail = firstCompElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == HPCPR_CPRSCOREMINIMUMPASS).FirstOrDefault();
                var ccf_score_passfail = firstCompElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == HPCPR_CCFMINIMUMPASS).FirstOrDefault();

                if (cpr_score_passfail != null && ccf_score_passfail != null)
                {
                    double cpr_score = 0;
                    double.TryParse(cpr_score_passfail.Value, out cpr_score);

                    double ccf_score = 0;
                    double.TryParse(ccf_score_passfail.Value, out ccf_score);

                    if (cpr_score > LogView.BLSResult.OverallScore || ccf_score > LogView.BLSResult.FlowTimePercentage)
                    {
                        LogView.HPCPRResult.IsSessionPassed = false;
                        return false;
                    }
                    else
                    {
                        LogView.HPCPRResult.IsSessionPassed = true;
                        return true;
                    }
                }
            }

            return false;
        }

        public string GetCPRScoreMinimumPass()
        {
            return HPCPR_CPRSCOREMINIMUMPASS;
        }

        public string GetCCFScoreMinimumPass()
        {
            return HPCPR_CCFMINIMUMPASS;
        }

        #endregion
    }
}
