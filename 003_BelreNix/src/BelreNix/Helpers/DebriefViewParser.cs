/*
 * Loads a recorded simulation session's XML files, parses them into typed documents and hands the
 * results to the log, timeline and BLS result view models. LoadFiles or LoadFilesFromSsx builds
 * one FileLoader per known file name. Once every loader has completed, AllFilesLoaded parses the
 * documents and runs the Process steps in a fixed order. If there is a BLS result it then loads
 * the compression waveform file, and it finishes in DoPostLoadInit. The loaders, the Documents set
 * and a shared completion flag are fields that each load replaces or resets. SaveFiles serializes
 * the edited log and simulation activity, rebuilds the session folder with encrypted copies, zips
 * it into an .ssx file and resets the checksums that CheckIfFilesAreDirty compares against.
 */
using Dramevan.Shared;
using Dramevan.UnifiedLog.Helpers;
using Caliburn.Micro;
using BelreNix.Feed;
using BelreNix.Model;
using BelreNix.Properties;
using BelreNix.Utilities;
using BelreNix.ViewModels;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFileLib;
using NLog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using System.Xml;
using Telerik.Windows.Controls;

namespace BelreNix.Helpers
{
    /// <summary>
    /// Derives from PropertyChangedBase so the visibility and tab properties notify bound views; it
    /// creates the log and timeline view models itself and passes itself into the LogViewModel it
    /// builds.
    /// </summary>
    public class DebriefViewParser : PropertyChangedBase
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private const string HPCPR_TIMER_IDENTIFIER = "HP-CPR_Identifier";
        /// <summary>
        /// Name and initial value that CheckForHPCPRScenario looks for among the scenario's
        /// user-defined variables to mark a session as HP-CPR.
        /// </summary>
        private const string HPCPR_LAYOUTMODE = "Zalrevel_LayoutMode";
        private const string HPCPR_CPRSCOREMINIMUMPASS = "Zalrevel_HPCPR_CPRScoreMinimumPass";
        private const string HPCPR_CCFMINIMUMPASS = "Zalrevel_HPCPR_CCFMinimumPass";
        private const string HPCPR_VALUE = "hpcpr";
        private const string RQIT_TIMER_IDENTIFIER = "RQI-D_Identifier";

        #region debriefview parsing
        /// <summary>
        /// Created once in the constructor and handed to the view models, so the log and timeline
        /// view models share the same event aggregator, tracer and video sync mapper.
        /// </summary>
        private EventLibrary _eventLibrary;
        private IEventAggregator _events;
        private IDiagnosticsTracer _tracer;
        private IVideoSyncManager _videoSyncManager;

        /// <summary>
        /// Builds the view models up front, so LogResult and TimeLineResult are not null right
        /// after construction. The event aggregator is resolved from the Caliburn IoC container,
        /// which must already be able to supply IEventAggregator.
        /// </summary>
        public DebriefViewParser()
        {
            _eventLibrary = new EventLibrary();
            _events = IoC.Get<IEventAggregator>();
            _tracer = new DiagnosticsTracer();
            // The culture captured here becomes the translator language in ProcessEventLog, and
            // SaveFiles restores it after switching the UI culture to English for serialization.
            _currentCulture = CultureInfo.CurrentCulture;
            _videoSyncManager = new VideoSyncManager(new TimeSpan(0, 0, 0, 1), new TimeSpan(0, 0, 5), false, _tracer, _events);
            LogResult = new LogViewModel(_events, _eventLibrary, _videoSyncManager.Mapper, this);
            TimeLineResult = new TimeLineViewModel(_events, _videoSyncManager, _tracer);
            TimeLineVisible = true;
        }

        public LogViewModel LogResult { get; set; }
        public BLSResultViewModel BlsResult { get; set; }
        public TimeLineViewModel TimeLineResult { get; set; }
        public DebriefToolbarViewModel Toolbar { get; set; }
        /// <summary>
        /// Replaced with a fresh set at the start of every load and null before the first one,
        /// which CheckIfFilesAreDirty and CheckForRescoring test for.
        /// </summary>
        private DebriefViewDocuments _documents;
        /// <summary>
        /// Keyed by the expected file name. ParseXmlDocuments, the fallback parsers and
        /// AddBLSEventsToLog look loaders up by these same strings, so a key spelled differently
        /// makes that document count as absent.
        /// </summary>
        private Dictionary<string, FileLoader> _fileLoaders;
        /// <summary>
        /// Loaders for external compression waveform files, keyed by the waveform entry that names
        /// them; rebuilt by each LoadWaveForms call.
        /// </summary>
        private Dictionary<Zalrevel.UnifiedLogLib.WaveForm, FileLoader> _waveFormLoaders;
        private CultureInfo _currentCulture;
        private bool _hasPcxFile;
        private Array _feedFailure;
        /// <summary>
        /// Path of the .ssx being edited. SaveFiles uses it as the default target and as the
        /// simulation name, and, with the extension removed, as the folder to copy from.
        /// </summary>
        private string _ssxSaveFilePath = string.Empty;
        /// <summary>
        /// Source folder for SaveFiles when no .ssx path is set.
        /// </summary>
        private string _simulationDirectoryPath = string.Empty;
        /// <summary>
        /// Set only by LoadFilesFromSsx; LoadWaveFormsComplete searches this folder when a waveform
        /// loader ends up with no stream.
        /// </summary>
        private string _folderPath;
        private string sessionLanguage = "en";
        /// <summary>
        /// Completion latch shared by the document load phase and the waveform load phase;
        /// LoadWaveForms resets it to false before reusing it.
        /// </summary>
        private bool _LoadFilesComplete;
        /// <summary>
        /// File list that GetSessionFilePath searches. It starts empty, so lookups find nothing
        /// until LoadFilesFromSsx fills it.
        /// </summary>
        private Catalog _sessionFiles = new Catalog();
        private bool _timeLineVisible;
        private bool _debriefToolbarVisible;
        private string _selectedTabHeading;
        private string _sessionId;
        private List<string> studentTeam = new List<string>();
        private string instructors = "";

        /// <summary>
        /// _allLoaded releases the waiting task started in LoadFiles. The second event is waited on
        /// only when it is non-null, and LoadFiles sets it to null.
        /// </summary>
        private ManualResetEvent _allLoaded;
        private ManualResetEvent _RetrieveMediaPlaybackUriDone;

        public string SsxSaveFilePath
        {
            get { return _ssxSaveFilePath; }
            set { _ssxSaveFilePath = value; }
        }

        public string SimulationDirectoryPath
        {
            get { return _simulationDirectoryPath; }
            set { _simulationDirectoryPath = value; }
        }

        public bool TimeLineVisible
        {
            get { return _timeLineVisible; }
            set
            {
                _timeLineVisible = value;
                NotifyOfPropertyChange(() => TimeLineVisible);
            }
        }

        public bool DebriefToolbarVisible
        {
            get { return _debriefToolbarVisible; }
            set
            {
                _debriefToolbarVisible = value;
                NotifyOfPropertyChange(() => DebriefToolbarVisible);
            }
        }

        /// <summary>
        /// Setting the heading decides timeline visibility: score card and RQIT tabs hide it, the
        /// HP-CPR tab shows it and turns compressions on, and any other heading shows it.
        /// InitializeTimelineViewAndLogView applies similar rules after a load, but there other
        /// headings depend on HasContent.
        /// </summary>
        public string SelectedTabHeading
        {
            get { return _selectedTabHeading; }
            set
            {
                _selectedTabHeading = value;
                if (_selectedTabHeading == AppResources.LogViewScoreCardTabHeaderTitle || _selectedTabHeading == AppResources.LogViewRQITTabHeaderTitle)
                {
                    TimeLineVisible = false;
                }
                else if (_selectedTabHeading == AppResources.LogViewHPCPRTabHeaderTitle)
                {
                    TimeLineVisible = true;
                    TimeLineResult.ShowCompressions = true;
                }
                else
                {
                    TimeLineVisible = true;
                }
                CheckForRescoring();
            }
        }

        public string SessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }

        /// <summary>
        /// Result of looking a file name up in a file list. A not-found result reports an empty
        /// Path, so callers test Found rather than the path text.
        /// </summary>
        private class PathResult
        {
            private string _path;
            private bool _found;
            public static PathResult CreateFound(string path) { return new PathResult(path); }
            public static PathResult CreateNotFound() { return new PathResult(); }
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

            public string Path { get { if (!_found) { return string.Empty; } return _path; } }
            public bool Found { get { return _found; } }
        }

        /// <summary>
        /// One file read built on AsyncResult. The constructor hands the completion callback and
        /// the PathResult to the base, BeginLoadFile starts the read, and the loaded stream is kept
        /// as the async result.
        /// </summary>
        private class FileLoader : AsyncResult
        {
            protected DebriefViewParser _model;
            protected PathResult _path;
            public FileLoader(AsyncCallback complete, DebriefViewParser model, PathResult path) : base(complete, path) { _model = model; _path = path; }
            /// <summary>
            /// A path that was not found completes the loader at once with no result, so a missing
            /// file does not hold back the owner's all-complete check.
            /// </summary>
            public void BeginLoadFile(bool isScenarioMedia = false)
            {
                if (_path.Found)
                {
                    // The lambda routes the service result back into this loader. GetFile invokes
                    // it before returning, so the loader completes inside BeginLoadFile.
                    Action<DramevanServiceResult<Stream>> setResult = (DramevanServiceResult<Stream> e) => this._LoadComplete(e);
                    _model.GetFile(_path.Path, setResult, isScenarioMedia);
                }
                else
                {
                    Complete();
                }
            }
            public void _LoadComplete(DramevanServiceResult<Stream> e)
            {
                // Only a 200 response completes the loader with the stream. Any other code returns
                // without calling Complete.
                if (e.ResponseCode != 200)
                {
                    return;
                }
                Complete(e.Result)
                ;
            }
            public bool FileFound { get { return _path.Found; } }
            /// <summary>
            /// Returns the stored async result as a Stream, or null when there is none; a failed
            /// cast is swallowed and also yields null. The setter lets the fallback paths store a
            /// stream they opened from disk in place of a loaded one.
            /// </summary>
            public Stream FileStream
            {
                get
                {
                    Stream result = null;
                    try
                    {
                        if (this._result == null) { return null; }
                        result = (Stream)this._result;
                    }
                    catch (System.Exception)
                    {

                    }
                    return result;
                }

                set
                {
                    this._result = value;
                }
            }
            public PathResult Path { get { return _path; } }
        }
        /// <summary>
        /// Holder with the same three status flags as DebriefViewDocument, for the course
        /// configuration type, which is not bound by the XmlObjectBase constraint and carries no
        /// serialization context.
        /// </summary>
        public class SimulationCourseConfigurationDebriefViewDocument
        {
            public bool Found = false;
            public bool LoadSuccess = false;
            public bool SerializationSuccess = false;
            public UnifiedTools_CS.SimulationCourseConfiguration Xml;
            public SimulationCourseConfigurationDebriefViewDocument(UnifiedTools_CS.SimulationCourseConfiguration xml) { Xml = xml; }
        }
        /// <summary>
        /// Status of one session file: Found when a loader located it, LoadSuccess once a stream
        /// was available, and SerializationSuccess once the XML parsed. Xml is created up front so
        /// processing code can read an empty model even for a missing file. The context skips
        /// unknown attributes and elements instead of failing on them.
        /// </summary>
        public class DebriefViewDocument<DOCUMENT_MODEL_TYPE> where DOCUMENT_MODEL_TYPE : XmlObjectBase
        {
            public bool Found = false;
            public bool LoadSuccess = false;
            public bool SerializationSuccess = false;
            public DOCUMENT_MODEL_TYPE Xml;
            public XmlSerializationContext SerializationContext = new XmlSerializationContext { IgnoreUnknownAttributes = true, IgnoreUnknownElements = true };
            public DebriefViewDocument(DOCUMENT_MODEL_TYPE xml) { Xml = xml; }
        }
        /// <summary>
        /// Every document the loader knows about, each starting with an empty model and all flags
        /// false. A new instance per load discards the previous session's results.
        /// </summary>
        public class DebriefViewDocuments
        {
            public DebriefViewDocument<Zalrevel.SimulationLib.Simulation> SimulationActivity = new DebriefViewDocument<Zalrevel.SimulationLib.Simulation>(new Zalrevel.SimulationLib.Simulation());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.Log> EventLog = new DebriefViewDocument<Zalrevel.UnifiedLogLib.Log>(new Zalrevel.UnifiedLogLib.Log());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.Log> OriginalEventLog = new DebriefViewDocument<Zalrevel.UnifiedLogLib.Log>(new Zalrevel.UnifiedLogLib.Log());
            public DebriefViewDocument<ScenarioFile> Scenario = new DebriefViewDocument<ScenarioFile>(new ScenarioFile());
            public DebriefViewDocument<ScenarioInfo> ScenarioInfo = new DebriefViewDocument<ScenarioInfo>(new ScenarioInfo());
            public DebriefViewDocument<ScenarioPatient> ScenarioPatient = new DebriefViewDocument<ScenarioPatient>(new ScenarioPatient());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.EventList> BlsResultEvents = new DebriefViewDocument<Zalrevel.UnifiedLogLib.EventList>(new Zalrevel.UnifiedLogLib.EventList());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.GuideLineSettings> Guidelines = new DebriefViewDocument<Zalrevel.UnifiedLogLib.GuideLineSettings>(new Zalrevel.UnifiedLogLib.GuideLineSettings());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.WaveFormList> BlsResultWaves = new DebriefViewDocument<Zalrevel.UnifiedLogLib.WaveFormList>(new Zalrevel.UnifiedLogLib.WaveFormList());
            public DebriefViewDocument<Zalrevel.UnifiedLogLib.VitalSigns> VitalSigns = new DebriefViewDocument<Zalrevel.UnifiedLogLib.VitalSigns>(new Zalrevel.UnifiedLogLib.VitalSigns());
            public SimulationCourseConfigurationDebriefViewDocument SimulationCourseConfiguration = new SimulationCourseConfigurationDebriefViewDocument(new UnifiedTools_CS.SimulationCourseConfiguration());

            public DebriefViewDocuments()
            {
                
            }
        }

        /// <summary>
        /// File list of the current session, plus the change date recorded after a save whose
        /// returned date matches the one that was written.
        /// </summary>
        public class Catalog
        {
            public DateTime ChangeDate { get; set; }
            public List<string> PathAndFileNames { get; set; }

            public Catalog()
            {
                PathAndFileNames = new List<string>();
            }
        }

        public DebriefViewDocuments Documents { get { return _documents; } }

        /// <summary>
        /// Starts loading every known session file listed in _sessionFiles and arranges for
        /// AllFilesLoaded to run once all loaders have completed. With an empty catalog every path
        /// is not found, so each loader completes immediately and only the defaults that the
        /// Process steps create are available.
        /// </summary>
        public void LoadFiles()
        {
            // Reset before any new document is processed, since ParseRecordings and the log steps
            // write into TimelineEventlogHelper during this load.
            TimelineEventlogHelper.Reset();
            _documents = new DebriefViewDocuments();

            // Every document loader shares this callback, and it does nothing until all of them
            // report completion.
            var loadXmlDocCallback = new AsyncCallback(LoadXmlDocComplete);

            // open all files for reading
            _fileLoaders = new Dictionary<string, FileLoader>();
            _LoadFilesComplete = false;

            // The path comes from a case-insensitive file-name lookup in the session catalog; the
            // key must match the id used when the document is parsed.
            _fileLoaders.Add("SimulationActivity.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("SimulationActivity.xml")));
            _fileLoaders.Add("EventLog.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("EventLog.xml")));
            _fileLoaders.Add("OriginalEventLog.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("OriginalEventLog.xml")));
            _fileLoaders.Add("Scenario.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("Scenario.xml")));
            _fileLoaders.Add("ScenarioInfo.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("ScenarioInfo.xml")));
            _fileLoaders.Add("ScenarioPatient.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("ScenarioPatient.xml")));
            _fileLoaders.Add("CPRCardData.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("CPRCardData.xml")));
            _fileLoaders.Add("CPREvents.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("CPREvents.xml")));
            _fileLoaders.Add("CPRGuidelines.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("CPRGuidelines.xml")));
            _fileLoaders.Add("CPRWaves.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("CPRWaves.xml")));
            _fileLoaders.Add("VitalSignsLog.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("VitalSignsLog.xml")));
            _fileLoaders.Add("AssessmentRules.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("AssessmentRules.xml")));
            _fileLoaders.Add("ecohub.xml", new FileLoader(loadXmlDocCallback, this, GetSessionFilePath("ecohub.xml")));

            // Created before any loader starts, because a synchronous read can finish every
            // loader, and so call Set, inside the loop below. A ManualResetEvent stays signaled,
            // so the task still proceeds if Set happens before it waits.
            _allLoaded = new ManualResetEvent(false);
            _RetrieveMediaPlaybackUriDone = null;

            // The wait runs in a separate task so the caller does not block. AllFilesLoaded and
            // everything it triggers therefore run inside that task rather than on the caller's
            // thread.
            Task.Factory.StartNew(() =>
            {
                _allLoaded.WaitOne();
                if (_RetrieveMediaPlaybackUriDone != null)
                {
                    _RetrieveMediaPlaybackUriDone.WaitOne();
                }
                this.AllFilesLoaded();
            });


            // Loads start only after the dictionary is complete, so the completion callback never
            // inspects a partial set of loaders.
            foreach (var fileLoader in _fileLoaders.Values)
            {
                fileLoader.BeginLoadFile();
            }
        }

        /// <summary>
        /// Loads a session from an extracted .ssx folder. Every file under the folder becomes the
        /// catalog, and XML paths are resolved against the *.xml* matches. Unlike LoadFiles, it
        /// calls AllFilesLoaded directly after starting the loaders, relying on GetFile finishing
        /// each read before BeginLoadFile returns.
        /// </summary>
        public void LoadFilesFromSsx(string folderPath)
        {
            TimelineEventlogHelper.Reset();
            _folderPath = folderPath;
            // Stored so that later GetSessionFilePath lookups, such as those for waveform and
            // patient image files, search this folder's files.
            _sessionFiles = new Catalog { PathAndFileNames = new List<string>(Directory.GetFiles(folderPath, "*", SearchOption.AllDirectories)) };

            // The *.xml* pattern also matches names that continue after .xml, such as
            // EventLog.xml.cy9. GetSsxFilePath compares whole file names, so only exact names such
            // as EventLog.xml are picked.
            var files = new List<string>(Directory.GetFiles(folderPath, "*.xml*", SearchOption.AllDirectories));

            _documents = new DebriefViewDocuments();

            var loadXmlDocCallback = new AsyncCallback(LoadXmlDocComplete);

            // open all files for reading
            _fileLoaders = new Dictionary<string, FileLoader>();
            // Reset so LoadXmlDocComplete treats this load's completion as new.
            _LoadFilesComplete = false;

            _fileLoaders.Add("SimulationActivity.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "SimulationActivity.xml")));
            _fileLoaders.Add("EventLog.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "EventLog.xml")));
            _fileLoaders.Add("OriginalEventLog.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "OriginalEventLog.xml")));
            _fileLoaders.Add("Scenario.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "Scenario.xml")));
            _fileLoaders.Add("ScenarioInfo.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "ScenarioInfo.xml")));
            _fileLoaders.Add("ScenarioPatient.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "ScenarioPatient.xml")));
            _fileLoaders.Add("CPRCardData.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "CPRCardData.xml")));
            _fileLoaders.Add("CPREvents.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "CPREvents.xml")));
            _fileLoaders.Add("CPRGuidelines.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "CPRGuidelines.xml")));
            _fileLoaders.Add("CPRWaves.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "CPRWaves.xml")));
            _fileLoaders.Add("VitalSignsLog.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "VitalSignsLog.xml")));
            _fileLoaders.Add("AssessmentRules.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "AssessmentRules.xml")));
            _fileLoaders.Add("ecohub.xml", new FileLoader(loadXmlDocCallback, this, GetSsxFilePath(files, "ecohub.xml")));


            foreach (var fileLoader in _fileLoaders.Values)
            {
                fileLoader.BeginLoadFile();
            }

            AllFilesLoaded();
        }

        /// <summary>
        /// Parses each loaded stream into its document model. Order matters only for the
        /// guidelines, whose fallback parser runs when the standard parse fails.
        /// </summary>
        public void ParseXmlDocuments()
        {
            TryParseXmlDocument<Zalrevel.UnifiedLogLib.EventList>(_documents.BlsResultEvents, "CPREvents.xml");
            // If the standard GuideLineSettings parse fails, the fallback parser reads the same
            // file again. It checks LoadSuccess itself, so a missing file is skipped.
            if (!TryParseXmlDocument<Zalrevel.UnifiedLogLib.GuideLineSettings>(_documents.Guidelines, "CPRGuidelines.xml", expectFailure: true))
            {
                TryParseSimpadBlsGuidelinesXml();
            }
            TryParseXmlDocument<Zalrevel.UnifiedLogLib.Log>(_documents.EventLog, "EventLog.xml");
            // The original event log uses its own parse path, which strips leading whitespace and
            // parses from a string.
            TryParseOriginalEventLogXml();
            TryParseXmlDocument<ScenarioFile>(_documents.Scenario, "Scenario.xml");
            TryParseXmlDocument<ScenarioInfo>(_documents.ScenarioInfo, "ScenarioInfo.xml");
            TryParseXmlDocument<ScenarioPatient>(_documents.ScenarioPatient, "ScenarioPatient.xml");
            TryParseXmlDocument<Zalrevel.SimulationLib.Simulation>(_documents.SimulationActivity, "SimulationActivity.xml");
            TryParseXmlDocument<Zalrevel.UnifiedLogLib.WaveFormList>(_documents.BlsResultWaves, "CPRWaves.xml");
            TryParseXmlDocument<Zalrevel.UnifiedLogLib.VitalSigns>(_documents.VitalSigns, "VitalSignsLog.xml");
        }

        /// <summary>
        /// Returns true only when the file was located, a stream was obtained and the XML parsed.
        /// It sets Found, LoadSuccess and SerializationSuccess in that order, so a caller can tell
        /// which stage failed. Unknown ids and not-found paths return false with every flag left
        /// false.
        /// </summary>
        public bool TryParseXmlDocument<DOCUMENT_TYPE>(DebriefViewDocument<DOCUMENT_TYPE> document, string id, bool expectFailure = false) where DOCUMENT_TYPE : XmlObjectBase
        {
            if (!_fileLoaders.ContainsKey(id))
            {
                return false;
            }
            if (!_fileLoaders[id].FileFound)
            {
                return false;
            }
            document.Found = true;

            // When the loader holds no stream, the file is opened straight from its path. That
            // stream is kept only in this method and is not stored back in the loader.
            Stream stream = _fileLoaders[id].FileStream;
            if (stream == null)
            {
                try {
                    if(File.Exists(_fileLoaders[id].Path.Path))
                    {
                        stream = File.OpenRead(_fileLoaders[id].Path.Path);
                        document.Found = true;
                    }
                }
                catch (System.Exception)
                {
                    // An exception while checking or opening the file returns false with Found
                    // true and LoadSuccess still false.
                    return false;
                }

                if (stream == null)
                {
                    return false;
                }
            }
            document.LoadSuccess = true;
            try
            {
                // Parsing consumes the stream without rewinding it afterwards, which is why the
                // guidelines fallback resets Position to 0 before reading again.
                document.Xml.FromXmlStream(stream, document.SerializationContext);
            }
            catch (System.Exception)
            {
                return false;
            }
            document.SerializationSuccess = true;
            return true;
        }
        #endregion
        #region parsed document processing

        /// <summary>
        /// Installs the parsed event log in the log and timeline view models, fixes the time origin
        /// for log items, and adds generated items to an empty or server-generated log. A file that
        /// was found but did not parse leaves the view models unchanged; only an absent file
        /// triggers CreateDefaultEventLog. Must run before ProcessBLSResult, which reads
        /// LogResult.LogFile.
        /// </summary>
        public void ProcessEventLog()
        {
            if (_documents.EventLog.Found)
            {
                if (_documents.EventLog.SerializationSuccess)
                {
                    Zalrevel.UnifiedLogLib.Log logfile = _documents.EventLog.Xml;
                    // Missing timestamps are filled before the timeline helper is initialized from
                    // the log.
                    LogHelper.UpdateMissingTimestamps(logfile);
                    TimelineEventlogHelper.Initialize(logfile);
                    // The translator uses the culture captured at construction, not a language
                    // stored in the log.
                    sessionLanguage = _currentCulture.Name;
                    ResourcesManager.LogFileInstance.SetTranslatorLanguageToUse(sessionLanguage);

                    if (this.LogResult == null)
                    {
                        this.LogResult = new LogViewModel(_events, _eventLibrary, null, null);
                    }
                    this.LogResult.LogFile = logfile;
                    this.LogResult.LogFileLoaded = true;
                    this.TimeLineResult.LogFile = logfile;

                    if (!_documents.SimulationActivity.Found)
                    {
                        // Invalid timestamps map to long.MaxValue so they never win the minimum,
                        // and an empty collection yields long.MaxValue too; for example,
                        // timestamps {invalid, 500, 300} give 300.
                        var logMinTimestamp = LogResult.LogFile.LogElements.LogElementCol.Select(x => x.IsValidTimestamp ? x.Timestamp : long.MaxValue).DefaultIfEmpty(long.MaxValue).Min();
                        if (logMinTimestamp == long.MaxValue)
                        {
                            // When no element has a valid timestamp, the element with the smallest
                            // When_msec supplies the origin through TimeHelper. With no elements
                            // at all, FirstOrDefault passes null.
                            logMinTimestamp = TimeHelper.GetLogElementTypeTimeStamp(LogResult.LogFile.LogElements.LogElementCol.OrderBy(x => x.When_msec).FirstOrDefault(), LogResult.LogFile, true);
                        }
                        // The origin is read as a Windows file time, that is, 100 ns ticks since
                        // 1601 UTC.
                        this.LogResult.LogItemMinTime = DateTime.FromFileTimeUtc(logMinTimestamp);
                    }
                    else
                    {
                        var simulation = _documents.SimulationActivity.Xml;
                        // Recordings are parsed only when video is allowed and at least one device
                        // exists. ParseRecordings also sets RecordingStart and RecordingEnd, which
                        // SetLogItemMinTime and the recording status items read next.
                        if (!App.PreventVideo && simulation.Recordings != null && simulation.Recordings.DeviceCol.Count > 0)
                        {
                            var recs = ParseRecordings(simulation.Recordings);
                            _videoSyncManager.Mapper.Recordings = recs;
                            TimeLineResult.Recordings = recs;
                        }
                        SetLogItemMinTime(this.LogResult.LogFile, simulation);
                    }
                    // An empty log, or one produced by the simulation server, gets recording
                    // status items and instruction comments and is then marked DEBRIEFVIEWER. That
                    // marker is one of the conditions that AddBLSEventsToLog and AddStudentsToLog
                    // check.
                    if (this.LogResult.LogFile.LogElements.LogElementCol.Count == 0 || this.LogResult.LogFile.GeneratedBy == "SIMVIEWSERVER")
                    {
                        // A RecordingEnd of 0 means no end is known; DateTime.MinValue then tells
                        // AddRecordingStatusLogItems to skip the start and stop items.
                        AddRecordingStatusLogItems(this.LogResult.LogFile, this.LogResult.LogItemMinTime, TimelineEventlogHelper.RecordingEnd != 0 ? DateTime.FromFileTimeUtc(TimelineEventlogHelper.RecordingEnd) : DateTime.MinValue);
                        AddLogItemInstructions(this.LogResult.LogFile, this.LogResult.LogItemMinTime);
                        this.LogResult.LogFile.GeneratedBy = "DEBRIEFVIEWER";
                        this.LogResult.RefreshLog();
                    }
                    // The original log is resolved only after the current log is final, because a
                    // missing original is built as a copy of it.
                    ProcessOrCreateOriginalEventLog();
                    return;
                }
            }
            else
            {
                // must create a default log as the log file is mandatory
                CreateDefaultEventLog();
            }
        }

        /// <summary>
        /// Gives LogResult a simulation activity model. A parsed file is used as is, with its
        /// Created time converted to local time when LogResult already holds one. An absent file is
        /// replaced by the empty default model, dated from the event log, the CPR session info
        /// event, or the current time. A file that was found but failed to parse leaves LogResult
        /// unchanged.
        /// </summary>
        public void ProcessSimulationActivityFile()
        {
            Console.WriteLine("Loading Simulation Activity file");
            if (_documents.SimulationActivity.Found)
            {
                if (_documents.SimulationActivity.SerializationSuccess)
                {
                    Zalrevel.SimulationLib.Simulation file = _documents.SimulationActivity.Xml;
                    // The local-time conversion reads the event log's session time and runs only
                    // when LogResult already holds a simulation activity file.
                    if (this.LogResult.SimulationActivityFile != null)
                    {
                        var sessionRotatedToLocalUtcTime = ConvertSessionUTCTimeToLocalTime();
                        file.Created = sessionRotatedToLocalUtcTime;
                        this.LogResult.SimulationActivityFile.Created = sessionRotatedToLocalUtcTime;
                    }

                    file.IsValidCourseName = true; // assume it's valid in debriefviewer
                    file.IsValidClassName = true; // assume it's valid in debriefviewer
                    this.LogResult.SimulationActivityFile = file;
                    this.LogResult.SimulationActivityFileLoaded = true;

                    if (!_documents.EventLog.Found)
                    {
                        CreateDefaultEventLog();
                    }
                }
            }
            else
            {
                Zalrevel.SimulationLib.Simulation file = _documents.SimulationActivity.Xml;
                // Fallback date. Created is later compared against it to see whether a better
                // source was found.
                XmlDateTime fallback = new XmlDateTime(DateTime.UtcNow);
                file.Created = fallback;

                if (this._documents.EventLog != null && this._documents.EventLog.Xml != null)
                {
                    // AsUtcDateTime is read so that an unusable session time raises
                    // ArgumentOutOfRangeException here, in which case Created keeps the fallback.
                    try
                    {
                        var _utcDateTime = this._documents.EventLog.Xml.SessionDateTime_UTC.AsUtcDateTime;
                        file.Created = this._documents.EventLog.Xml.SessionDateTime_UTC;
                    }
                    catch (ArgumentOutOfRangeException) { }

                }
                if (file.Created == fallback) {
                    if (this._documents.BlsResultEvents != null && this._documents.BlsResultEvents.Xml != null)
                    {
                        // Last resort: the startTime parameter of the first CprSessionInfo event
                        // in the CPR events, parsed as an XSD dateTime.
                        var evt = this._documents.BlsResultEvents.Xml.EvtCol.Where(x => x.Type == "CprSessionInfo").FirstOrDefault();
                        if (evt != null)
                        {
                            var param = evt.ParamCol.Where(x => x.Type == "startTime").FirstOrDefault();
                            if (param != null)
                            {
                                var date = new XmlDateTime();
                                date.ParseXSDDateTime(param.Value);
                                file.Created = date;
                            }
                        }
                    }
                }

                this.LogResult.SimulationActivityFile = file;
                this.LogResult.SimulationActivityFileLoaded = true;
                // The substitute model is marked active; SaveFiles also forces Active to true
                // while serializing.
                this.LogResult.SimulationActivityFile.Active = true;
            }
        }

        /// <summary>
        /// Builds the BLS result view model from the parsed CPR events. For HP-CPR scenarios it
        /// shifts compressions, ventilations and shocks onto the log's time axis. Needs
        /// ProcessScenario first, because the HP-CPR check reads LogResult.ScenarioFile, and
        /// ProcessEventLog first, because the offset comes from LogResult.LogFile. A found but
        /// unparsed events file does not assign BlsResult.
        /// </summary>
        public void ProcessBLSResult()
        {
            Console.WriteLine("Loading BLS Result");
            if (!_documents.BlsResultEvents.Found)
            {
                return;
            }
            if (_documents.BlsResultEvents.SerializationSuccess)
            {
                var resultObject = new BLSResultViewModel();
                BLSResultParser.Parse(resultObject, _documents.BlsResultEvents.Xml);
                CheckForHPCPRScenario();
                CheckForRQITScenario();
                if (this.LogResult.IsHPCPRScenario)
                {
                    // The offset is the first compression time. It is the FirstCompTime value from
                    // the first element carrying final user-defined values, read as whole seconds,
                    // or else the When_msec of the first event whose id contains "start
                    // compressions" in any case. For example, "12" gives 12000 ms; a non-numeric
                    // value falls back to the event; with neither, the offset stays 0.
                    int firstCompTimeMSecs = 0;
                    var finalValuesElement = this.LogResult.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();
                    if (finalValuesElement != null)
                    {
                        var parsingObj = finalValuesElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == "FirstCompTime").FirstOrDefault();
                        if (parsingObj == null || !int.TryParse(parsingObj.Value, out firstCompTimeMSecs))
                        {
                            var startCompressionsElement = this.LogResult.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.ToLower().Contains("start compressions")).FirstOrDefault();
                            if (startCompressionsElement != null)
                            {
                                firstCompTimeMSecs = startCompressionsElement.When_msec;
                            }
                        }
                        else
                        {
                            firstCompTimeMSecs *= 1000;
                        }
                    }
                    else
                    {
                        var startCompressionsElement = this.LogResult.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.ToLower().Contains("start compressions")).FirstOrDefault();
                        if (startCompressionsElement != null)
                        {
                            firstCompTimeMSecs = startCompressionsElement.When_msec;
                        }
                    }
                    // Compressions get start, end and peak shifted, markers only start and end,
                    // ventilations start and end, and shocks only their start. With an offset of
                    // 12000, a compression at 500..900 with peak 700 becomes 12500..12900 with
                    // peak 12700.
                    foreach (var comp in resultObject.Compressions)
                    {
                        if(comp.Type == CompressionType.Compression)
                        {
                            comp.Msecs += firstCompTimeMSecs;
                            comp.EndTime = comp.EndTime + firstCompTimeMSecs;
                            comp.CompPeakTime += firstCompTimeMSecs;
                        }
                        else if (comp.Type == CompressionType.Marker)
                        {
                            comp.Msecs += firstCompTimeMSecs;
                            comp.EndTime = comp.EndTime + firstCompTimeMSecs;
                        }
                    }
                    foreach (var vent in resultObject.Ventilations)
                    {
                        vent.Msecs += firstCompTimeMSecs;
                        vent.EndTime = vent.EndTime + firstCompTimeMSecs;
                    }
                    foreach (var events in resultObject.Shocks)
                    {
                        events.Msecs += firstCompTimeMSecs;
                    }
                    // Only the HP-CPR case hands the shifted result to the timeline here.
                    this.TimeLineResult.BLSResult = resultObject;
                }
               
                this.BlsResult = resultObject;
                // RQIT sessions do not set BLSResultLoaded.
                if (!this.LogResult.IsRQITScenario) this.LogResult.BLSResultLoaded = true;
                // RQI or HeartCode results hide the log; other results may have their BLS events
                // and participants written into a generated log.
                if(resultObject.IsRqiOrHeartcode)
                {
                    this.LogResult.LogFileLoaded = false;
                } else
                {
                    //process bls timeline
                    AddBLSEventsToLog();
                    AddStudentsToLog();
                }
                // Both steps write into BlsResult, so they must follow its assignment above.
                ProcessBLSResultGuidelines();
                ProcessLoadCPRWaveFile();
            }
        }

        /// <summary>
        /// The session time is forced to Kind Utc before ToLocalTime, so it is converted even if
        /// the parser returned Unspecified; for example, 12:00 UTC in a UTC+2 zone becomes 14:00.
        /// </summary>
        private LiquidTechnologies.Runtime.Net40.XmlDateTime ConvertSessionUTCTimeToLocalTime()
        {
            var sessionUTC = _documents.EventLog.Xml.SessionDateTime_UTC.AsUtcDateTime;
            var sessionKindUtCTime = DateTime.SpecifyKind(sessionUTC, DateTimeKind.Utc);
            var localUtcTime = sessionKindUtCTime.ToLocalTime();
            return new XmlDateTime(localUtcTime);
        }

        /// <summary>
        /// Chooses the time origin for log items: the recording start when the simulation or
        /// LogResult has recordings, otherwise the log's session time. For a simulation with
        /// recordings, ParseRecordings must already have set the recording start.
        /// </summary>
        private void SetLogItemMinTime(Zalrevel.UnifiedLogLib.Log logfile, Zalrevel.SimulationLib.Simulation simulation = null)
        {
            bool hasSimulationRecordings = simulation != null && simulation.Recordings != null && simulation.Recordings.DeviceCol.Count > 0;
            if (hasSimulationRecordings || this.LogResult.HasRecordings)
            {
                this.LogResult.LogItemMinTime = DateTime.FromFileTimeUtc(TimelineEventlogHelper.RecordingStart);
            }
            else
            {
                this.LogResult.LogItemMinTime = logfile.SessionDateTime_UTC.AsUtcDateTime;
            }
        }

        /// <summary>
        /// Adds "Recording started" and "Recording stopped" items only when an end time is known.
        /// When_msec is the offset from logMinTime, so 10:00:00 to 10:05:30 gives 0 and 330000.
        /// Timestamps are file times minus TimelineEventlogHelper.Offset, and the log is reordered
        /// even when nothing was added.
        /// </summary>
        private static void AddRecordingStatusLogItems(Zalrevel.UnifiedLogLib.Log logfile, DateTime logMinTime, DateTime logMaxTime)
        {
            if (logMaxTime != DateTime.MinValue)
            {
                var startedItem = LogHelper.CreateInstructorFeedbackLogItem("DEBRIEFVIEWER", "Recording started", 0, logMinTime.ToFileTimeUtc() - TimelineEventlogHelper.Offset);
                logfile.LogElements.LogElementCol.Add(startedItem);

                var stoppedItem = LogHelper.CreateInstructorFeedbackLogItem("DEBRIEFVIEWER", "Recording stopped", (int)(logMaxTime - logMinTime).TotalMilliseconds, logMaxTime.ToFileTimeUtc() - TimelineEventlogHelper.Offset);
                logfile.LogElements.LogElementCol.Add(stoppedItem);
            }
            LogHelper.OrderLogItemsInFile(logfile);
        }

        /// <summary>
        /// Adds the created and instruction comments at 1000 and 2000 ms, then lets
        /// UpdateMissingTimestamps derive their timestamps from logMinTime before sorting.
        /// </summary>
        private static void AddLogItemInstructions(Zalrevel.UnifiedLogLib.Log logfile, DateTime logMinTime)
        {
            var createdComment = LogHelper.CreateCommentLogItem("DEBRIEFVIEWER", AppResources.LogFileCreatedCommentText, 1000, default(Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum));
            var instructionComment = LogHelper.CreateCommentLogItem("DEBRIEFVIEWER", AppResources.LogFileInstructionCommentText, 2000, default(Zalrevel.UnifiedLogLib.Enumerations.CorrectnessEnum));
            logfile.LogElements.LogElementCol.Add(createdComment);
            logfile.LogElements.LogElementCol.Add(instructionComment);
            LogHelper.UpdateMissingTimestamps(logfile, logMinTime);
            LogHelper.OrderLogItemsInFile(logfile);
        }

        /// <summary>
        /// Builds a log stamped with the current UTC time when no usable event log exists.
        /// SetLogItemMinTime runs without a simulation, so the origin is the recording start only
        /// when LogResult reports recordings, otherwise the session time just set. The GeneratedBy
        /// marker lets AddBLSEventsToLog and AddStudentsToLog fill the log later.
        /// </summary>
        private void CreateDefaultEventLog()
        {
            var logfile = new Zalrevel.UnifiedLogLib.Log();
            logfile.SessionDateTime_UTC = new XmlDateTime(DateTime.UtcNow);
            SetLogItemMinTime(logfile);
            AddRecordingStatusLogItems(logfile, this.LogResult.LogItemMinTime, TimelineEventlogHelper.RecordingEnd != 0 ? DateTime.FromFileTimeUtc(TimelineEventlogHelper.RecordingEnd) : DateTime.MinValue);
            AddLogItemInstructions(logfile, this.LogResult.LogItemMinTime);
            logfile.GeneratedBy = "DEBRIEFVIEWER";
            this.LogResult.LogFile = logfile;
            this.LogResult.LogFileLoaded = true;
        }

        /// <summary>
        /// Replaces the contents of a generated log with a "CPR Started" item at the earliest
        /// compression, plus one item per BLS event and shock. It acts only when the log is marked
        /// DEBRIEFVIEWER and EventLog.xml was not found, so a loaded log is never overwritten. The
        /// recording status and instruction items added earlier are cleared as well.
        /// </summary>
        private void AddBLSEventsToLog()
        {
            if (this.LogResult.LogFile.GeneratedBy != "DEBRIEFVIEWER" || _fileLoaders["EventLog.xml"].FileFound || this.BlsResult == null || this.LogResult.LogFile == null)
            {
                return;
            }
            if (this.BlsResult.Events == null && this.BlsResult.Shocks == null)
            {
                return;
            }

            var blsEvents = new List<BLSEvent>();
            blsEvents.AddRange(this.BlsResult.Events);
            blsEvents.AddRange(this.BlsResult.Shocks);
            if (blsEvents.Count > 0)
            {
                var logElements = this.LogResult.LogFile.LogElements.LogElementCol;
                logElements.Clear();

                var firstCompression = this.BlsResult.Compressions.OrderBy(x => x.Msecs).FirstOrDefault();
                if (firstCompression != null)
                {
                    var cprStarted = new Zalrevel.UnifiedLogLib.LogElementType { When_msec = (int)firstCompression.Msecs };
                    cprStarted.LogItem = new Zalrevel.UnifiedLogLib.AnyLogItemType { event_ = new Zalrevel.UnifiedLogLib.EventType { EventId = "CPR Started" } };
                    // Each timestamp is the log origin plus the item's offset, as a file time
                    // minus TimelineEventlogHelper.Offset; an origin of 10:00:00 and a first
                    // compression at 4200 ms give 10:00:04.2.
                    cprStarted.Timestamp = this.LogResult.LogItemMinTime.AddMilliseconds(firstCompression.Msecs).ToFileTimeUtc() - TimelineEventlogHelper.Offset;
                    logElements.Add(cprStarted);
                }

                foreach (var blsEvent in blsEvents)
                {
                    var element = new Zalrevel.UnifiedLogLib.LogElementType { When_msec = (int)blsEvent.Msecs };
                    element.LogItem = new Zalrevel.UnifiedLogLib.AnyLogItemType { event_ = new Zalrevel.UnifiedLogLib.EventType { EventId = AddBLSEventsToLog_GetEventId(blsEvent) } };
                    element.Timestamp = this.LogResult.LogItemMinTime.AddMilliseconds(blsEvent.Msecs).ToFileTimeUtc() - TimelineEventlogHelper.Offset;
                    logElements.Add(element);
                }
            }
            // Refreshes even when no events were added.
            this.LogResult.RefreshLog();
        }

        /// <summary>
        /// Fills the students of a generated log from the comma-separated Participant string, and
        /// only when the log has none yet. Names are not trimmed, so "x, y" yields "x" and " y".
        /// </summary>
        private void AddStudentsToLog()
        {
            if (this.LogResult.LogFile.GeneratedBy != "DEBRIEFVIEWER" || _fileLoaders["EventLog.xml"].FileFound || this.BlsResult == null || this.LogResult.LogFile == null)
            {
                return;
            }
            if (this.LogResult.LogFile.Students.PersonCol.Count > 0 || string.IsNullOrEmpty(this.BlsResult.Participant))
            {
                return;
            }

            foreach (var participant in this.BlsResult.Participant.Split(','))
            {
                this.LogResult.LogFile.Students.PersonCol.Add(new Zalrevel.UnifiedLogLib.ParticipantType(participant) { Name = participant });
            }
        }

        /// <summary>
        /// Attaches the parsed CPR waves to BlsResult; LoadWaveForms later reads its WaveFormCol to
        /// find the compression waveform file.
        /// </summary>
        private void ProcessLoadCPRWaveFile()
        {
            Console.WriteLine("Loading BLS Result CPRWavefile");
            if (!_documents.BlsResultWaves.Found)
            {
                return;
            }
            if (_documents.BlsResultWaves.SerializationSuccess)
            {
                this.BlsResult.WaveForms = _documents.BlsResultWaves.Xml;
            }
        }

        /// <summary>
        /// Guidelines come from either the standard parse or the fallback parser; both set
        /// SerializationSuccess.
        /// </summary>
        private void ProcessBLSResultGuidelines()
        {
            Console.WriteLine("Loading BLS Result guidelines");
            if (!_documents.Guidelines.Found || !_documents.Guidelines.SerializationSuccess)
            {
                return;
            }
            this.BlsResult.Guidelines = _documents.Guidelines.Xml;
        }

        /// <summary>
        /// Marks the scenario as HP-CPR when a user-defined variable with the layout-mode name has
        /// the hpcpr initial value. This method only ever sets the flag.
        /// </summary>
        private void CheckForHPCPRScenario()
        {
            var scenario = this.LogResult.ScenarioFile;
            if (scenario == null || scenario.UserDefinedVariables == null)
            {
                return;
            }
            if (scenario.UserDefinedVariables.VariableDefinitionCol.Any(x => x.Name.PrimitiveValue == HPCPR_LAYOUTMODE && x.InitialValue == HPCPR_VALUE))
            {
                this.LogResult.IsHPCPRScenario = true;
            }
        }

        private void CheckForRQITScenario()
        {
        }

        /// <summary>
        /// Maps AED event types to the labels written into the generated log; any other type keeps
        /// the event's own EventId.
        /// </summary>
        private string AddBLSEventsToLog_GetEventId(BLSEvent blsEvent)
        {
            switch (blsEvent.EventType)
            {
                case BLSEvent.BLSEventType.AED_OKPad: return "OK Pad Placement";
                case BLSEvent.BLSEventType.AED_NotOKPad: return "Not OK Pad Placement";
                case BLSEvent.BLSEventType.AED_ShockAdvised: return "Shock Advised";
                case BLSEvent.BLSEventType.AED_NoShockAdvised: return "No Shock Advised";
                case BLSEvent.BLSEventType.AED_Error: return "Error";
                case BLSEvent.BLSEventType.AED_ShockGiven: return "Shock Given";
                case BLSEvent.BLSEventType.AED_MotionStart: return "Motion Artifact";
                case BLSEvent.BLSEventType.AED_ECG_ASYSTOLE: return "Asystole";
                case BLSEvent.BLSEventType.AED_ECG_NoECGRhythm: return "No ECG";
                case BLSEvent.BLSEventType.AED_ECG_NSR: return "Sinus";
                case BLSEvent.BLSEventType.AED_ECG_PEA: return "PEA";
                case BLSEvent.BLSEventType.AED_ECG_VFIB: return "VF";
                case BLSEvent.BLSEventType.AED_ECG_VTFAST: return "VT Fast";
                case BLSEvent.BLSEventType.AED_ECG_VTSLOW: return "VT Slow";
                case BLSEvent.BLSEventType.AED_ECG_BRADYCARDIA: return "Bradycardia";
                case BLSEvent.BLSEventType.AED_ECG_SVT: return "SVT";
                default: return blsEvent.EventId;
            }
        }

       
        /// <summary>
        /// Saves to the current .ssx path, or asks for a new one when saveAs is true; a cancelled
        /// dialog or an empty name aborts before anything is written. The event log, the score card
        /// data when present, the simulation activity and the original log are serialized to
        /// streams and passed to the private overload. Checksums are then reset and a notification
        /// is shown.
        /// </summary>
        public void SaveFiles(bool saveAs)
        {

           
            // if not saving as, then use the current filename, otherwise present a save as dialog, and don't save if cancelled
            var saveFilePath = _ssxSaveFilePath;
            if (saveAs)
            {
                var fd = new Microsoft.Win32.SaveFileDialog();
                fd.FileName = this.LogResult.SimulationActivityFile.SimulationName;
                fd.Filter = "SSX file (*.ssx)|*.ssx";
                bool? dialogResult = fd.ShowDialog();
                if (dialogResult == null || dialogResult == false)
                {
                    return;
                }

                saveFilePath = fd.FileName;
                if (string.IsNullOrEmpty(saveFilePath))
                {
                    return;
                }
            }
            // Serialization runs under the English UI culture; the culture captured at
            // construction is restored once the streams exist.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");

            // serialize files
            Stream originalLogStream = null;
            if (this.LogResult.OriginalLogFile != null)
            {
                originalLogStream = this.LogResult.OriginalLogFile.ToXmlStream(true, Formatting.None, System.Text.Encoding.UTF8, EOLType.LF, _documents.OriginalEventLog.SerializationContext);
            }
            // A stored session id must be a valid GUID string, or the Guid constructor throws;
            // without one, a new id is generated.
            var sessionId = Guid.NewGuid();
            if (!string.IsNullOrEmpty(_sessionId))
            {
                sessionId = new Guid(_sessionId);
            }
            var saveFileList = new Dictionary<string, Stream>();
            var logMS = this.LogResult.LogFile.ToXmlStream(true, Formatting.None, System.Text.Encoding.UTF8, EOLType.LF, _documents.EventLog.SerializationContext);
            saveFileList.Add("EventLog.xml", logMS);

            // if there are changes to the score file, write that
            if (!string.IsNullOrEmpty(this.LogResult.ScoreCardData))
            {
                var scoreCardDataMS = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(this.LogResult.ScoreCardData ?? ""));
                saveFileList.Add("ScoreCardData.xml", scoreCardDataMS);
            }



            // Active is forced true while serializing, and the simulation name follows the .ssx
            // file name. wasActive lets the callback restore the flag when the returned change
            // date differs.
            bool wasActive = this.LogResult.SimulationActivityFile.Active;
            this.LogResult.SimulationActivityFile.Active = true;
            if (!string.IsNullOrEmpty(_ssxSaveFilePath))
            {
                this.LogResult.SimulationActivityFile.SimulationName = System.IO.Path.GetFileNameWithoutExtension(_ssxSaveFilePath);
            }

            var simulationActivityMS = this.LogResult.SimulationActivityFile.ToXmlStream(true, Formatting.None, System.Text.Encoding.UTF8, EOLType.LF, _documents.SimulationActivity.SerializationContext);
            saveFileList.Add("SimulationActivity.xml", simulationActivityMS);

            if (originalLogStream != null)
            {
                saveFileList.Add("OriginalEventLog.xml", originalLogStream);
            }

            System.Threading.Thread.CurrentThread.CurrentUICulture = _currentCulture;

            var newFileDate = DateTime.UtcNow; 

            // The callback compares the change date it receives with newFileDate; only a match
            // records the date in the catalog and reloads.
            SaveFiles(sessionId, saveFilePath, saveFileList, DateTime.Now, newFileDate.ToUniversalTime(), 
                (changeDate) => {
                    if (DateHelper.AreTimesEqual(changeDate, newFileDate))
                    {
                        _sessionFiles.ChangeDate = changeDate;
                        GetCatalogAndLoadFiles();
                    }
                    else
                    {
                        this.LogResult.SimulationActivityFile.Active = wasActive;
                    }
                }, wasActive);

            // Recomputing the checksums after saving makes CheckIfFilesAreDirty report the saved
            // state as clean.
            UpdateChecksums();
           
            var svc = new WPFNotification.Services.NotificationDialogService();
            var notification = new WPFNotification.Model.Notification()
            {
                Title = "Successfully saved",
                Message = "The simulation was successfully saved."
            };
            ((WPFNotification.Services.INotificationDialogService)svc).ShowNotificationWindow(notification);
        }

        /// <summary>
        /// Reports whether the event log or the simulation activity differs from its recorded
        /// checksum; with no checksums yet, or no documents loaded, nothing counts as dirty.
        /// UpdateLogViewManikinName runs first because it can fill ManikinUsed, and that change
        /// then becomes part of the hash. The CPR card data checksum only takes part in the initial
        /// emptiness test.
        /// </summary>
        public bool CheckIfFilesAreDirty()
        {
            if (string.IsNullOrEmpty(this.LogResult.LogFileCheckSum) &&
                string.IsNullOrEmpty(this.LogResult.SimulationActivityFileCheckSum) &&
                string.IsNullOrEmpty(this.LogResult.CPRCardDataCheckSum))
            {
                return false;
            }

            if (_documents == null)
            {
                return false;
            }

            this.UpdateLogViewManikinName();

            string checkSum = (this.LogResult.LogFile == null ? string.Empty : this.LogResult.LogFile.GetMD5Hash(_documents.EventLog.SerializationContext));
            if (this.LogResult.LogFileCheckSum != checkSum)
            {
                return true;
            }

            checkSum = (this.LogResult.SimulationActivityFile == null ? string.Empty : this.LogResult.SimulationActivityFile.GetMD5Hash(_documents.SimulationActivity.SerializationContext));
            if (this.LogResult.SimulationActivityFileCheckSum != checkSum)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Replaces the timeline view model with a new one that shares the same event aggregator,
        /// sync manager and tracer; the previous instance's log and recordings are not carried
        /// over.
        /// </summary>
        public void UpdateTimeLine()
        {
            this.TimeLineResult = new TimeLineViewModel(_events, _videoSyncManager, _tracer);
        }

 
        #endregion debriefview document processing

        public void GetCatalogAndLoadFiles()
        {
        }
        #region initialization

        /// <summary>
        /// Fallback parser for guideline files that the standard model rejects; it runs only after
        /// a stream was loaded and the standard parse failed. The stream is rewound because the
        /// first parse consumed it. Any exception, including one from a loader that holds no
        /// stream, makes it return false.
        /// </summary>
        private bool TryParseSimpadBlsGuidelinesXml()
        {
            if(_documents.Guidelines.SerializationSuccess) { return false; }
            if(!_documents.Guidelines.LoadSuccess) { return false; }

            try
            {
                var stream = _fileLoaders["CPRGuidelines.xml"].FileStream;
                stream.Position = 0;
                var guidelineSettings = BlsGuidelinesFallbackXmlParser.Create(stream);
                _documents.Guidelines.Xml = guidelineSettings;
                _documents.Guidelines.SerializationSuccess = true;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike TryParseXmlDocument, this stores a stream opened from disk back in the loader and
        /// removes leading whitespace with CleanXml before parsing. It also sets LoadSuccess only
        /// after the parse succeeds.
        /// </summary>
        private bool TryParseOriginalEventLogXml()
        {
            if (!_fileLoaders.ContainsKey("OriginalEventLog.xml"))
            {
                return false;
            }
            if (_fileLoaders["OriginalEventLog.xml"].FileStream == null)
            {
                try
                {
                    if (File.Exists(_fileLoaders["OriginalEventLog.xml"].Path.Path))
                    {
                        _fileLoaders["OriginalEventLog.xml"].FileStream = File.OpenRead(_fileLoaders["OriginalEventLog.xml"].Path.Path);
                    }
                }
                catch (System.Exception)
                {
                    return false;
                }

                if (_fileLoaders["OriginalEventLog.xml"].FileStream == null)
                {
                    return false;
                }
            }
            _documents.OriginalEventLog.Found = true;
            try
            {
                var cleanupXml = CleanXml(_fileLoaders["OriginalEventLog.xml"].FileStream);
                _documents.OriginalEventLog.Xml.FromXml(cleanupXml, _documents.OriginalEventLog.SerializationContext);
                _documents.OriginalEventLog.LoadSuccess = true;
            }
            catch (System.Exception)
            {
                return false;
            }

            _documents.OriginalEventLog.SerializationSuccess = true;
            return true;
        }

        #region getting files from server
        /// <summary>
        /// Reads the whole file into memory and calls the callback synchronously with response code
        /// 200. An I/O exception from File.ReadAllBytes propagates to the caller instead of
        /// reaching the callback.
        /// </summary>
        private void GetFile(string filenamepath, Action<DramevanServiceResult<Stream>> callbackaction, bool isScenarioMedia = false)
        {
            callbackaction(new DramevanServiceResult<Stream> { Result = new MemoryStream(File.ReadAllBytes(filenamepath)), ResponseCode = 200 });
        }

        /// <summary>
        /// Shared completion callback for the document loaders. Setting _allLoaded releases the
        /// task waiting in LoadFiles.
        /// </summary>
        private void LoadXmlDocComplete(IAsyncResult ar)
        {
            // if all files are loaded process again, otherwise wait for other loaders to complete
            if (_fileLoaders.Values.Any(loader => { return (loader.IsCompleted == false); }))
            {
                return;
            }
            // make sure complete is called only once; some /all files might be called more than once.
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

        /// <summary>
        /// Matches file names only, ignoring case and folder, and takes the first match from the
        /// catalog; an entry ending in sub\EVENTLOG.XML matches EventLog.xml. No match yields a
        /// not-found result.
        /// </summary>
        private PathResult GetSessionFilePath(string filename)
        {
            var path = _sessionFiles.PathAndFileNames.Where(c => Path.GetFileName(c.ToLowerInvariant()).Equals(filename.ToLowerInvariant())).FirstOrDefault();
            if( string.IsNullOrEmpty( path ) )
            {
                return PathResult.CreateNotFound();
            }
            return PathResult.CreateFound(path);
        }

        /// <summary>
        /// Applies the same name-matching rule as GetSessionFilePath to the given list.
        /// </summary>
        private PathResult GetSsxFilePath(List<string> files, string filename) {
            var path = files.Where(c => Path.GetFileName(c.ToLowerInvariant()).Equals(filename.ToLowerInvariant())).FirstOrDefault();
            if( string.IsNullOrEmpty( path ) )
            {
                return PathResult.CreateNotFound();
            }
            return PathResult.CreateFound(path);
        }

        /// <summary>
        /// Removes UTF-8 control chars preceding the xml document
        /// </summary>
        /// <param name="input">Stream of the xml object read from file</param>
        /// <returns></returns>
        private static string CleanXml(Stream input)
        {
            // The whole stream is copied into memory and leading line feed, carriage return, space
            // and tab bytes are skipped; a CR LF before the declaration gives an offset of 2. The
            // length comes from input.Length, so the stream must support Length. An empty or
            // all-whitespace stream indexes past the end and throws, which the caller turns into
            // false.
            MemoryStream output = new MemoryStream();
            input.CopyTo(output);
            byte[] bytes = output.ToArray();
            byte[] controlChars = { 0x0A, 0x0D, 0x20, 0x09 };
            int offset = 0;

            while (controlChars.Contains(bytes[offset])) offset++;

            return Encoding.UTF8.GetString(bytes, offset, (int)(input.Length - offset));
        }

        #endregion

        /// <summary>
        /// All files have completed loading - start processing.
        /// </summary>
        private void AllFilesLoaded()
        {
            // The steps depend on their order: ProcessEventLog sets the log that ProcessBLSResult
            // reads, ProcessScenario sets the scenario that the HP-CPR check reads, and
            // ProcessVitalSigns must precede the view initialization, which checks
            // TimeLineResult.VitalSigns.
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


            // With a BLS result, the compression waveform file is loaded first, and DoPostLoadInit
            // then runs from the waveform path instead of here.
            if (this.BlsResult != null)
            {
                LoadWaveForms();
            } else
            {
                DoPostLoadInit();
            }
        }

        /// <summary>
        /// Starts one loader for each waveform whose type is "comp" in any case and that names an
        /// external file, resolved through the session catalog. With no such waveform, post-load
        /// initialization runs directly.
        /// </summary>
        private void LoadWaveForms()
        {
            _waveFormLoaders = new Dictionary<Zalrevel.UnifiedLogLib.WaveForm, FileLoader>();
            var loadWaveFormCallback = new AsyncCallback(LoadWaveFormsComplete);
            foreach (var wave in this.BlsResult.WaveForms.WaveFormCol)
            {
                if (wave.Type.ToLowerInvariant().CompareTo("comp") == 0 && !string.IsNullOrEmpty(wave.ExternalFile.FileName))
                {
                    _waveFormLoaders.Add(wave, new FileLoader(loadWaveFormCallback, this, GetSessionFilePath(wave.ExternalFile.FileName)));
                }
            }
            if (_waveFormLoaders.Count > 0)
            {
                // Reuses the latch from the document phase, so it is reset before these loaders
                // start.
                _LoadFilesComplete = false;
                foreach (var fileLoader in _waveFormLoaders.Values)
                {
                    fileLoader.BeginLoadFile();
                }
            } else {
                DoPostLoadInit();
            }
        }

        /// <summary>
        /// Guards the check-and-set of the shared latch so that only one completion callback goes
        /// on to initialization.
        /// </summary>
        private object _waveFormLoaderCompleteSync = new Object();

        private void LoadWaveFormsComplete(IAsyncResult ar)
        {
            lock(_waveFormLoaderCompleteSync) {
                // if all files are loaded process again, otherwise wait for other loaders to complete
                if (_waveFormLoaders.Values.Any(loader => { return (loader.IsCompleted == false); }))
                {
                    return;
                }
                // make sure complete is called only once; some /all files might be called more than once.
                if (!_LoadFilesComplete)
                {
                    _LoadFilesComplete = true;
                }
                else
                {
                    return;
                }
            } 
            

            // Only the entry that dictionary enumeration yields first is handed to BlsResult, and
            // its stream can stay null when neither the loader nor the folder search finds the
            // file.
            foreach(var loader in _waveFormLoaders)
            {
                // without a loaded stream, look the file up in the extracted session folder
                if(loader.Value.FileStream == null) 
                {
                    string currentFilePath = null;
                    if(!string.IsNullOrEmpty(_folderPath))
                    {
                        // The folder search matches any path that contains the file name as a
                        // substring and takes the first hit; it can only run after
                        // LoadFilesFromSsx has set the folder.
                        var foundFiles = Array.FindAll(Directory.GetFiles(_folderPath, "*", SearchOption.AllDirectories), s => s.Contains(loader.Key.ExternalFile.FileName));
                        if(foundFiles.Length > 0)
                        {
                            currentFilePath = foundFiles[0];
                        }
                    }
                    if(!string.IsNullOrEmpty(currentFilePath))
                    {
                        loader.Value.FileStream = File.OpenRead(currentFilePath);
                    }
                }
                var t = new Tuple<Zalrevel.UnifiedLogLib.WaveForm, Stream>(loader.Key, loader.Value.FileStream);
                this.BlsResult.CompressionWaveData = t;
                // only the first waveform is used
                break;
            }
            DoPostLoadInit();
        }

        /// <summary>
        /// Finishes the load. It processes compressions (shifted by the first compression time for
        /// HP-CPR) and fills the manikin name. It sets the adjusted base time for Simpad logs and
        /// initializes the timeline and log views. It records checksums so the fresh load does not
        /// count as dirty, then refreshes the BLS result.
        /// </summary>
        private void DoPostLoadInit()
        {
            // finish up
            if (this.BlsResult != null)
            {
                if(this.LogResult.IsHPCPRScenario)
                {
                    // need to shift all timeline events by time offset value after start compressions in log file
                    int firstCompTimeMSecs = 0;
                    var finalValuesElement = this.LogResult.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();
                    if (finalValuesElement != null)
                    {
                        var parsingObj = finalValuesElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == "FirstCompTime").FirstOrDefault();
                        if (parsingObj == null || !int.TryParse(parsingObj.Value, out firstCompTimeMSecs))
                        {
                            var startCompressionsElement = this.LogResult.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.ToLower().Contains("start compressions")).FirstOrDefault();
                            if (startCompressionsElement != null)
                            {
                                firstCompTimeMSecs = startCompressionsElement.When_msec;
                            }
                        }
                        else
                        {
                            firstCompTimeMSecs *= 1000;
                        }
                    }
                    else
                    {
                        var startCompressionsElement = this.LogResult.LogFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.ToLower().Contains("start compressions")).FirstOrDefault();
                        if (startCompressionsElement != null)
                        {
                            firstCompTimeMSecs = startCompressionsElement.When_msec;
                        }
                    }

                    // The offset is computed the same way as in ProcessBLSResult. Both totals grow
                    // by it, and the seconds total uses integer division, so 12500 ms adds 12
                    // seconds.
                    this.BlsResult.ProcessBLSCompressionsForHPCPR(firstCompTimeMSecs);
                    this.BlsResult.TotalSessionMilliSeconds += firstCompTimeMSecs; 
                    this.BlsResult.TotalSessionSeconds += firstCompTimeMSecs / 1000;
                }
                else
                {
                    this.BlsResult.ProcessBLSCompressions();
                }
            }

            UpdateLogViewManikinName();
            if (Dramevan.UnifiedLog.Helpers.LogHelper.IsSimpad(LogResult.LogFile))
            {
                TimeHelper.InitializeAdjustedDateTime(Dramevan.UnifiedLog.Helpers.LogHelper.GetBasetime(LogResult.LogFile), false);
            }
            InitializeTimelineViewAndLogView();
            UpdateChecksums();
            if (this.BlsResult != null)
            {
                this.BlsResult.Refresh();
            }
        }

        /// <summary>
        /// Copies the BLS manikin type into the log only when the log names no manikin, refreshing
        /// the view after the change.
        /// </summary>
        private void UpdateLogViewManikinName()
        {
            if (this.LogResult == null) return;
            if (this.BlsResult == null) return;
            if (this.LogResult.LogFile == null) return;
            if (string.IsNullOrEmpty(this.LogResult.LogFile.ManikinUsed))
            {
                this.LogResult.LogFile.ManikinUsed = this.BlsResult.ManikinType.ToString();
                this.LogResult.Refresh();
            }
        }

        private void InitializeTimelineViewAndLogView()
        {
            // Timestamp conversion is set up, told whether vital signs exist, before the timeline
            // and log are initialized. Visibility then follows the selected tab: the score card
            // hides the timeline, and HP-CPR shows it with compressions and the toolbar. Any other
            // tab shows it only if it has content; RQIT scenarios lose compressions and charts
            // there, and the RQIT tab hides it.
            LogResult.InitializeTimeStampToTicks(TimeLineResult.VitalSigns != null);

            this.TimeLineResult.InitializeTimeLine();
            this.LogResult.InitializeLog();
            this.TimeLineResult.UpdateEventMarkersAndVitals();

            if(_selectedTabHeading == AppResources.LogViewScoreCardTabHeaderTitle)
            {
                this.TimeLineVisible = false;
            }
            else if (_selectedTabHeading == AppResources.LogViewHPCPRTabHeaderTitle)
            {
                this.TimeLineVisible = true;
                this.TimeLineResult.ShowCompressions = true;
                this.DebriefToolbarVisible = true;
            }
            else
            {
                this.TimeLineVisible = this.TimeLineResult.HasContent;
                if (this.LogResult.IsRQITScenario)
                {
                    TimeLineResult.ShowCompressions = false;
                    TimeLineResult.ChartsVisible = false;
                    if (_selectedTabHeading == AppResources.LogViewRQITTabHeaderTitle)
                    {
                        this.TimeLineVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Update the "dirty" flags after loading a new file
        /// </summary>
        private void UpdateChecksums()
        {
            // this.LogResult can be null
            if (this.LogResult == null) { return; }

            // Checksums are MD5 hashes of each model's XML, serialized with its document's
            // context.
            if (this.LogResult.LogFile != null)
            {
                this.LogResult.LogFileCheckSum = Utilities.MD5Core.GetHashString(this.LogResult.LogFile.ToXml(true, Formatting.None, EOLType.LF, _documents.EventLog.SerializationContext));
            }
            if (this.LogResult.SimulationActivityFile != null)
            {
                this.LogResult.SimulationActivityFileCheckSum = Utilities.MD5Core.GetHashString(this.LogResult.SimulationActivityFile.ToXml(true, Formatting.None, EOLType.LF, _documents.SimulationActivity.SerializationContext));
            }
        }

        /// <summary>
        /// Converts the simulation's recording devices into DeviceRecording entries on the
        /// timeline's time scale. The first pass finds the earliest start and the latest end over
        /// every file; these become TimelineEventlogHelper.RecordingStart and RecordingEnd and the
        /// TimeHelper base. Files 300..900 and 500..1200 give 300 and 1200. With no files, the low
        /// stays at the current tick count and the high at 0.
        /// </summary>
        private List<DeviceRecording> ParseRecordings(Zalrevel.SimulationLib.Recordings recordings)
        {
            // figure out global low and global high
            var globalLow = DateTime.UtcNow.Ticks;
            var globalHigh = (long)0;
            
            var deviceRecordings = new List<DeviceRecording>();
            foreach (var device in recordings.DeviceCol)
            {
                foreach (var files in device.FilesCol)
                {
                    foreach (var file in files.FileCol)
                    {
                        if (file.Start < globalLow) { globalLow = file.Start; };
                        if (file.End > globalHigh) { globalHigh = file.End; };
                    }
                }
            }
            TimeHelper.InitializeAdjustedDateTime(globalLow, true);

            TimelineEventlogHelper.RecordingStart = globalLow;
            TimelineEventlogHelper.RecordingEnd = globalHigh;

            foreach (var device in recordings.DeviceCol)
            {
                foreach (var files in device.FilesCol)
                {
                    foreach (var file in files.FileCol)
                    {
                        var entry = new DeviceRecording();
                        entry.DeviceId = device.Id.IntValue();
                        entry.DeviceName = device.DeviceName;
                        entry.RecordingId = file.Id;
                        entry.StartTime = (int)TimeHelper.ConvertToTimeLineTimeStamp(file.Start);
                        entry.EndTime = (int)TimeHelper.ConvertToTimeLineTimeStamp(file.End);
                        // Media types other than video and audio leave Type at its default.
                        switch (device.MediaType)
                        {
                            case Zalrevel.SimulationLib.Enumerations.MediaType.Video:
                                entry.Type = Model.MediaType.Video;
                                break;
                            case Zalrevel.SimulationLib.Enumerations.MediaType.Audio:
                                entry.Type = Model.MediaType.Audio;
                                break;
                        }

                        deviceRecordings.Add(entry);
                    }
                }
            }
            // Sorted by media type, then device id, then start time, and copied back into the same
            // list.
            var ordered = deviceRecordings.OrderBy(x=>x.Type).ThenBy(x=>x.DeviceId).ThenBy(x=>x.StartTime).ToArray();
            deviceRecordings.Clear();
            foreach(var item in ordered)
            {
                deviceRecordings.Add(item);
            }
            return deviceRecordings;
        }

        /// <summary>
        /// A missing scenario marks the scenario as not loaded. A file that failed to parse shows
        /// an error message and leaves the loaded flag as it was.
        /// </summary>
        private void ProcessScenario()
        {
            Console.WriteLine("Loading Scenario");
            var confFile = GetSessionFilePath("Scenario.xml");
            if (!_documents.Scenario.Found)
            {
                this.LogResult.ScenarioFileLoaded = false;
                return;
            }
            if (_documents.Scenario.SerializationSuccess)
            {
                this.LogResult.ScenarioFile = _documents.Scenario.Xml;
                this.LogResult.ScenarioFileLoaded = true;
            }
            else
            {
                Globals.ShowMessage(Dramevan.Shared.AppResources.SimulationActivityFetchErrorMessage);
            }
        }

        private void ProcessAssessmentFile()
        {
        }

        private void ProcessScenarioInfo()
        {
            // Sets the scenario info only when the file was found and parsed; both failures return
            // without a message.
            Console.WriteLine("Loading Scenario Info");
            var file = GetSessionFilePath("ScenarioInfo.xml");
            {
                if (!_documents.ScenarioInfo.Found)
                {
                    return;
                }
                if (!_documents.ScenarioInfo.SerializationSuccess)
                {
                    return;
                }

                this.LogResult.ScenarioInfoFile = _documents.ScenarioInfo.Xml;
                this.LogResult.ScenarioInfoFileLoaded = true;
            }
        }

        private void ProcessCPRCardData()
        {
        }

        private void ProcessScenarioPatient()
        {
            // A parsed patient with a picture file starts loading that image through the session
            // catalog; a parse failure shows an error message.
            Console.WriteLine("Loading ScenarioPatient");
            var file = GetSessionFilePath("ScenarioPatient.xml");
            if (!_documents.ScenarioPatient.Found)
            {
                return;
            }
            if (_documents.ScenarioPatient.SerializationSuccess)
            {
                this.LogResult.ScenarioPatientFile = _documents.ScenarioPatient.Xml;
                this.LogResult.ScenarioPatientFileLoaded = true;

                if (!string.IsNullOrEmpty(_documents.ScenarioPatient.Xml.PictureFile))
                {
                    LoadScenarioPatientImage(_documents.ScenarioPatient.Xml.PictureFile);
                }
            }
            else
            {
                Globals.ShowMessage(Dramevan.Shared.AppResources.SimulationScenarioPatientLoadErrorMessage);
            }
        }

        private void ProcessScxScenario()
        {
        }

        /// <summary>
        /// When no original log file exists, the current log is serialized to XML and parsed into a
        /// new Log, so the copy stays independent of later edits to LogFile. All its flags are then
        /// set as if it had been loaded.
        /// </summary>
        private void ProcessOrCreateOriginalEventLog()
        {
            Console.WriteLine("Loading Original Event Log");
            if (_documents.OriginalEventLog.Found)
            {
                if (_documents.OriginalEventLog.SerializationSuccess)
                {
                    this.LogResult.OriginalLogFile = _documents.OriginalEventLog.Xml;
                    this.LogResult.OriginalLogFileLoaded = true;
                }
                else
                {
                    Globals.ShowMessage(Dramevan.Shared.AppResources.SimulationOriginalEventLogLoadErrorMessage);
                    this.LogResult.OriginalLogFileLoaded = false;
                }
            }
            else
            {
                // Create backup if there was no original file provided due to a fallback had to be used (eg. missing or broken files)
                _documents.OriginalEventLog.Xml = new Zalrevel.UnifiedLogLib.Log();
                _documents.OriginalEventLog.Xml.FromXml(this.LogResult.LogFile.ToXml(true, Formatting.None, EOLType.LF), _documents.OriginalEventLog.SerializationContext);
                _documents.OriginalEventLog.Found = true;
                _documents.OriginalEventLog.LoadSuccess = true;
                _documents.OriginalEventLog.SerializationSuccess = true;
                this.LogResult.OriginalLogFile = _documents.OriginalEventLog.Xml;
                this.LogResult.OriginalLogFileLoaded = true;
            }
        }

        private void LoadScenarioPatientImage(string filename)
        {
            Console.WriteLine("Loading Scenario Patient");
            var file = GetSessionFilePath(filename);

            if (file.Found) {
                var setResult = new Action<DramevanServiceResult<Stream>>((e) => {
                    if (e.ResponseCode == 200 && e.Result != null)
                    {
                        this.LogResult.ScenarioPatientImage = new BitmapImage();
                    }
                });
                GetFile(file.Path, setResult);
            }
        }

       private void ProcessVitalSigns()
        {
            // Parsed vital signs go to the timeline, and InitializeTimelineViewAndLogView later
            // checks whether they are present.
            Console.WriteLine("Loading VitalSigns");
            if (!_documents.VitalSigns.Found)
            {
                return;
            }
            if (_documents.VitalSigns.SerializationSuccess)
            {
                TimeLineResult.VitalSigns = _documents.VitalSigns.Xml;
            }
        }

        private void SetupCameras(Zalrevel.SimulationLib.Simulation simulation)
        {
            _videoSyncManager.Reset();
            this.Toolbar.IsPlaying = false;
            var videoCount = simulation.Recordings.DeviceCol.Count(x => x.MediaType == Zalrevel.SimulationLib.Enumerations.MediaType.Video);
            var cameraIndex = 0;

            // sources
            var orderedRecordings = simulation.Recordings.DeviceCol.OrderByDescending(x => x.MediaType).ToList();
            _feedFailure = Array.CreateInstance(typeof(bool), orderedRecordings.Count());
            foreach (var device in orderedRecordings)
            {
                // order the files by start time
                List<Zalrevel.SimulationLib.File> actualFiles = new List<Zalrevel.SimulationLib.File>();

                foreach (var files in device.FilesCol)
                {
                    foreach (var file in files.FileCol.OrderBy(x => x.Start))
                    {
                        actualFiles.Add(file);
                    }
                }
                cameraIndex++;
            }
        }

        #endregion // initialization

        #region media player wrapper

        public int unconnectedPlayerHandler(int id)
        {
            return 1;
        }

        #endregion

        #region saving

        /// <summary>
        /// Builds a folder named after the .ssx file, beside it, and copies in the source session
        /// files that are not already there. It writes each changed stream plus an encrypted
        /// version and removes plain files that have a .cy9 counterpart. Finally it zips the folder
        /// into the .ssx path; C:\s\Run1.ssx uses the folder C:\s\Run1.
        /// </summary>
        private void SaveFiles(Guid sessionId, string saveFilePath, Dictionary<string, Stream> changedFiles, DateTime changeDate, DateTime newDate, Action<DateTime> callbackaction, bool? wasActive)
        {
            // The streams were just written by serialization, so they are rewound before copying.
            foreach (var ms in changedFiles.Values)
            {
                ms.Seek(0, SeekOrigin.Begin);
            }
            // save ssx
            string directory = Path.GetDirectoryName(saveFilePath);
            string filename = Path.GetFileNameWithoutExtension(saveFilePath);
            directory = Path.Combine(directory, filename);
            // The source folder is the current .ssx path with every ".ssx" occurrence removed, or
            // the simulation directory when no .ssx path is set.
            string sourceDirectory = !string.IsNullOrEmpty(_ssxSaveFilePath) ? _ssxSaveFilePath.Replace(".ssx", string.Empty) : _simulationDirectoryPath;

            foreach (var copyFilePath in Directory.GetFiles(sourceDirectory, "*.*", System.IO.SearchOption.AllDirectories))
            {
                // Paths map by replacing the source folder text with the target folder. Existing
                // targets are kept, so the changed files are written separately below.
                var target = copyFilePath.Replace(sourceDirectory, directory);
                var targetDirectory = Path.GetDirectoryName(target);
                if (!Directory.Exists(targetDirectory))
                {
                    Directory.CreateDirectory(targetDirectory);
                }
                if (!File.Exists(target))
                {
                    File.Copy(copyFilePath, target, true);
                }
            }

            // Copy filestreams
            foreach (var kvp in changedFiles)
            {
                var targetFilepath = Path.Combine(directory, kvp.Key);
                using (FileStream fs = new FileStream(targetFilepath, FileMode.Create))
                {
                    kvp.Value.CopyTo(fs);
                    // A previous .cy9 copy is removed before EncryptFile runs. The cast requires
                    // each changed stream to be a MemoryStream, or it throws InvalidCastException.
                    if (File.Exists(targetFilepath + ".cy9"))
                    {
                        File.Delete(targetFilepath + ".cy9");
                    }
                    EncryptionHelper.EncryptFile(targetFilepath, ((MemoryStream)kvp.Value).ToArray(), null);
                }
            }

            // Delete ssx file if exists
            if (File.Exists(saveFilePath))
            {
                // An existing archive is deleted because ZipFile.CreateFromDirectory throws when
                // the destination file already exists.
                File.Delete(saveFilePath);
            }

            // Only the top folder is searched. For each .cy9 file, the same name without that
            // extension is deleted, so the archive keeps the encrypted copy.
            foreach(var file in Directory.GetFiles(directory, "*.cy9")) { 
                var newFile = file.Replace(".cy9", string.Empty);
                if (File.Exists(newFile))
                {
                    File.Delete(newFile);
                }
            }
            System.IO.Compression.ZipFile.CreateFromDirectory(directory, saveFilePath);
        }

        #endregion

        #region Scoring
        private void CheckForRescoring()
        {
            if (_documents != null
            && _documents.EventLog.Found
            && _documents.EventLog.SerializationSuccess)
            {
                var studentList = new List<string>();

                if (!_documents.SimulationCourseConfiguration.Xml.IsRunningEcohubSession)
                {
                    foreach (var student in _documents.EventLog.Xml.Students.PersonCol)
                    {
                        studentList.Add(student.Name);
                    }
                }
                else
                {
                    if (_documents.SimulationCourseConfiguration.Xml.SelectedUsers != null)
                    {
                        foreach (var student in _documents.SimulationCourseConfiguration.Xml.SelectedUsers)
                        {
                            studentList.Add(student.name);
                        }
                    }
                }
                if (studentList.Count == 0)
                {
                    studentList.Add("");
                }
                string instructors = "";
                var count = 0;
                foreach (var instructor in _documents.EventLog.Xml.Instructors.PersonCol)
                {
                    instructors += instructor.Name;
                    count++;
                    if (count < _documents.EventLog.Xml.Instructors.PersonCol.Count)
                    {
                        instructors += " & ";
                    }
                }
            }
        }

        private void DoScoring( bool refresh = false)
        {
        }
        #endregion

    }
}
