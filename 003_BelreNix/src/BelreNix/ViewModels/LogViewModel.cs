/*
 * Holds the state behind a debrief log view: the session log and an optional original copy,
 * scenario and simulation-activity documents, and CPR card data with a movable session cursor.
 * Setting the log or the filter level calls RefreshLog, which runs FilterLogItems on a
 * BackgroundWorker and publishes the sorted result through LogEntries. Incoming
 * LogTimeChangeMessage values are turned into the last log entry at or before that time, and every
 * entry in the same whole second becomes SelectedLogItems. The other direction, SetTimeLine,
 * publishes a TimeLineTimeChangeMessage that pauses the timeline at an entry's When_msec. After a
 * log is assigned, InitializeLog sets the min and max times, and InitializeTimeStampToTicks clears
 * and refills the timestamp-to-ticks entries that TimeHelper keeps.
 */
#region

using Dramevan.Shared;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.SimulationLib;
using Zalrevel.UnifiedLogLib;
using BelreNix.Feed;
using BelreNix.Helpers;
using BelreNix.Messages;
using BelreNix.Model;
using LiquidTechnologies.Runtime.Net40;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Zalrevel.CPRCardDataLib;
using System.IO.Compression;
using System.Windows;
using Dramevan.CPRCardData;
using static Zalrevel.CPRCardDataLib.Enumerations;

#endregion

namespace BelreNix.ViewModels
{
    /// <summary>
    /// MEF exports this view model under its own type, and Caliburn.Micro delivers
    /// LogTimeChangeMessage and PrintMessage to the matching HandleAsync overloads once the
    /// constructor has subscribed it.
    /// </summary>
    [Export(typeof(LogViewModel))]
    public class LogViewModel : Screen, 
                                IHandle<LogTimeChangeMessage>,
                                IHandle<PrintMessage>
    {
        /// <summary>
        /// Shared aggregator, used both to receive the two handled message types and to publish
        /// timeline, video visibility, UI update and CPR import messages.
        /// </summary>
        private IEventAggregator _events;
        /// <summary>
        /// The only worker that filters the log; RefreshLog never starts a second run while this
        /// one is busy, it only sets refreshLogScheduled.
        /// </summary>
        private BackgroundWorker _refresLogWorker;
        private IEventLibrary _eventLibrary;
        private IVideoMapper _mapper;
        private DebriefViewParser _parentModel;

        /// <summary>
        /// MEF calls this constructor; parentModel is optional and stays null when no
        /// DebriefViewParser is supplied.
        /// </summary>
        [ImportingConstructor]
        public LogViewModel(IEventAggregator events, IEventLibrary eventLibrary, IVideoMapper mapper, DebriefViewParser parentModel = null)
        {
            _parentModel = parentModel;
            _events = events;
            _eventLibrary = eventLibrary;

            // Subscribing on the published thread means the handlers run on whatever thread
            // publishes the message.
            _events.SubscribeOnPublishedThread(this);

            _mapper = mapper;
            // The filter list has to exist before SelectedLogFilterLevel is set, because that
            // setter raises a change for LogFilters.
            SelectedLogItems = new List<LogElementType>();
            LogIsEditable = true;
            CreateLogFilters();
            // This setter calls RefreshLog, but the worker is not created until the end of the
            // constructor, so here it only sets IsLoading to true.
            SelectedLogFilterLevel = LogFilterLevel.Basic;
            
            // Starts empty so that LogEntries can be read before the first filter run completes.
            _logEntries = new List<LogElementType>();
            _logItemMaxTime = 0;

            // The LogFile setter also calls RefreshLog with no worker yet, so IsLoading stays true
            // after construction until a later refresh completes.
            LogFile = new Log();
            LogFile.SessionDateTime_UTC = XmlDateTime.GetCurrentTime();
            LogFile.ManikinUsed = AppResources.LogViewDefaultManikinUsedText;
            LogFile.ScenarioName = AppResources.LogViewDefaultScenarioNameUsedText;
            // A non-null activity document is required because the ServerName, ClassName and
            // CourseName getters dereference it without a null check.
            SimulationActivityFile = new Simulation();
            SimulationActivityFile.Created = XmlDateTime.GetCurrentTime();
            

            // Each command passes its parameter to the matching method, which casts it to
            // LogElementType.
            AddLogItemCommand = new DelegateCommand(a =>
                                                    {
                                                        AddLogItem(a);                                                        
                                                    });
            EditLogItemCommand = new DelegateCommand(a =>
                                                     {
                                                         EditLogItem(a);
                                                     });                         
            DeleteLogItemCommand = new DelegateCommand(a =>
                                                    {
                                                        DeleteLogItem(a);                                                        
                                                    });

            // Ignores the command parameter and uses the row last stored in SelectedLogEntry. It
            // selects every entry in that entry's whole second and then moves the paused timeline
            // to that entry.
            SetMultipleSelectionCommand = new DelegateCommand(a =>
            {
               ExtractLogElementsAndSelect( _selectedLogEntry);

                SetTimeLine(_selectedLogEntry);
                    
            });

            // Created last. Any RefreshLog call made earlier in the constructor has only raised
            // IsLoading.
            SetUpRefreshLogWorker();
        }

        #region LogFiles

        private LogFilterLevel _selectedLogFilterLevel;


        public string LogFileCheckSum = string.Empty;
        public string SimulationActivityFileCheckSum = string.Empty;

        /// <summary>
        /// Every assignment re-runs the filter, even when the value has not changed. The worker
        /// reads this level on its background thread.
        /// </summary>
        public LogFilterLevel SelectedLogFilterLevel
        {
            get { return _selectedLogFilterLevel; }
            set
            {
                _selectedLogFilterLevel = value;
                NotifyOfPropertyChange(() => LogFilters);
                NotifyOfPropertyChange(() => SelectedLogFilterLevel);
                RefreshLog();
            }
        }


        /// <summary>
        /// Assigning a log starts a refresh. The worker reads _logFile.LogElements.LogElementCol
        /// directly, so the new log must already hold its elements.
        /// </summary>
        public Log LogFile
        {
            get { return _logFile; }
            set
            {
                _logFile = value; 
                NotifyOfPropertyChange(()=>LogFile);
                RefreshLog();
            }
        }

        /// <summary>
        /// Only the Original filter level reads this log. Assigning it does not trigger a refresh,
        /// so the list reflects it only on the next RefreshLog.
        /// </summary>
        public Log OriginalLogFile
        {
            get { return _originalLogFile; }
            set
            {
                _originalLogFile = value;
            }
        }

        /// <summary>
        /// Largest When_msec in the log as computed by InitializeLog. It is passed to the add and
        /// edit dialogs.
        /// </summary>
        public long LogItemMaxTime
        {
            get { return _logItemMaxTime; }
            set
            {
                _logItemMaxTime = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Earliest valid log timestamp as a UTC DateTime, set by InitializeLog.
        /// </summary>
        public DateTime LogItemMinTime
        {
            get { return _logItemMinTime; }
            set
            {
                _logItemMinTime = value;
                NotifyOfPropertyChange();
            }
        }

        public bool LogFileLoaded
        {
            get { return _logFileLoaded; }
            set { _logFileLoaded = value;
                NotifyOfPropertyChange(() => LogFileLoaded);
            }
        }

        public bool OriginalLogFileLoaded
        {
            get { return _originalLogFileLoaded; }
            set
            {
                _originalLogFileLoaded = value;
                NotifyOfPropertyChange(() => OriginalLogFileLoaded);
            }
        }
        #endregion

        #region Scenario

        public ScenarioInfo ScenarioInfoFile
        {
            get { return _scenarioInfoFile; }
            set { _scenarioInfoFile = value;
                NotifyOfPropertyChange(() => ScenarioInfoFile);
            }
        }

        public bool ScenarioInfoFileLoaded
        {
            get { return _scenarioInfoFileLoaded; }
            set { _scenarioInfoFileLoaded = value;
                NotifyOfPropertyChange(() => ScenarioInfoFileLoaded);
            }
        }

        public ScenarioPatient ScenarioPatientFile
        {
            get { return _scenarioPatientFile; }
            set { _scenarioPatientFile = value;
                NotifyOfPropertyChange(() => ScenarioPatientFile);
            }
        }

        public bool ScenarioPatientFileLoaded
        {
            get { return _scenarioPatientFileLoaded; }
            set { _scenarioPatientFileLoaded = value;
                NotifyOfPropertyChange(() => ScenarioPatientFileLoaded);
            }
        }

        public ScenarioFile ScenarioFile
        {
            get { return _scenarioFile; }
            set { _scenarioFile = value;
                NotifyOfPropertyChange(() => ScenarioFile);
            }
        }

        public bool ScenarioFileLoaded
        {
            get { return _scenarioFileLoaded; }
            set { _scenarioFileLoaded = value;
                NotifyOfPropertyChange(() => ScenarioFileLoaded);
            }
        }
        #endregion

        #region Activity
        /// <summary>
        /// ServerName, ClassName and CourseName read through this document, so they are re-notified
        /// whenever it is replaced.
        /// </summary>
        public Simulation SimulationActivityFile
        {
            get { return _simulationActivityFile; }
            set
            {
                _simulationActivityFile = value;
                NotifyOfPropertyChange(() => SimulationActivityFile);
                NotifyOfPropertyChange(() => ServerName);
                NotifyOfPropertyChange(() => ClassName);
                NotifyOfPropertyChange(() => CourseName);
            }
        }

        public bool SimulationActivityFileLoaded
        {
            get { return _simulationActivityFileLoaded; }
            set { _simulationActivityFileLoaded = value;
                NotifyOfPropertyChange(() => SimulationActivityFileLoaded);
            }
        }

        #endregion

        #region Assessment
        /// <summary>
        /// Fallback page for when no assessment template exists. It defines an empty
        /// prepareDocument script function alongside the message.
        /// </summary>
        public string ScoreCardMissingHtml = "<!DOCTYPE html><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><script type=\"text/javascript\">var prepareDocument = function(){}</script></head><body>Can't score since no assessment template is specified!</body></html>";
        private string _scoreCardHtml = "";
        private string _scoreCardData = "";
        public bool AssessmentLoaded
        {
            get { return _assessmentLoaded; }
            set { _assessmentLoaded = value;
                NotifyOfPropertyChange(() => AssessmentLoaded);
            }
        }
        public bool IsHPCPRScenario
        {
            get { return _isHPCPRScenario; }
            set
            {
                _isHPCPRScenario = value;
                NotifyOfPropertyChange(() => IsHPCPRScenario);
            }
        }

        public bool IsRQITScenario
        {
            get { return _isRQIDScenario; }
            set
            {
                _isRQIDScenario = value;
                NotifyOfPropertyChange(() => IsRQITScenario);
            }
        }

        public string ScoreCardHtml
        {
            get { return _scoreCardHtml; }
            set
            {
                _scoreCardHtml = value;
                NotifyOfPropertyChange(() => ScoreCardHtml);
            }
        }

        public string ScoreCardData
        {
            get { return _scoreCardData; }
            set
            {
                _scoreCardData = value;
                NotifyOfPropertyChange(() => ScoreCardData);
            }
        }

        private string _scoreCardUri = "";

        public string ScoreCardUri
        {
            get { return _scoreCardUri; }
            set
            {
                _scoreCardUri = value;
                NotifyOfPropertyChange(() => ScoreCardUri);                
            }
        }

        private BitmapImage _scenarioPatientImage;

        public BitmapImage ScenarioPatientImage
        {
            get { return _scenarioPatientImage; }
            set
            {
                _scenarioPatientImage = value;
                NotifyOfPropertyChange(() => ScenarioPatientImage);
            }
        }

        private double _actualHeight;

        public double ActualHeight
        {
            get { return _actualHeight; }
            set
            {
                _actualHeight = value; 
                NotifyOfPropertyChange(() => ActualHeight);
            }
        }

        private double _simulationActivityActualHeight;

        public double SimulationActivityActualHeight
        {
            get { return _simulationActivityActualHeight; }
            set { _simulationActivityActualHeight = value; 
                NotifyOfPropertyChange(() => SimulationActivityActualHeight);
            }
        }


        #endregion


        #region STATe

        public bool IsInstructorEditable
        {
            get { return _isInstructorEditable; }
            set {
                _isInstructorEditable = value;
                NotifyOfPropertyChange(() => IsInstructorEditable);
            }
        }

        #endregion
        #region BLS

        public bool BLSResultLoaded
        {
            get { return _blsResultLoaded; }
            set { _blsResultLoaded = value;
                NotifyOfPropertyChange(() => BLSResultLoaded);
            }
        }
        #endregion

        #region LogItemsold

        private List<LogElementType> _logEntries;
        private List<LogElementType> _selectedLogItems;
        private LogElementType _selectedLogEntry;
        private List<LogFilterLevel> _filters;
        private bool _isLoading;
        private bool _isInstructorEditable=true;
        private ICommand _addLogItemCommand;
        private ICommand _editLogItemCommand;
        private ICommand _deleteLogItemCommand;
        private ICommand _setMultipleSelectionCommand;
        private long _logItemMaxTime;
        private Action<LogItemDialogViewModel> _showDialogAction;
        private bool refreshLogScheduled;
        private bool _logIsEditable;

        /// <summary>
        /// Returns a new list sorted by When_msec on every read. OrderBy is stable, so entries with
        /// equal times keep the filter's order, including the composite-event arrangement.
        /// </summary>
        public List<LogElementType> LogEntries
        {
            get
            {
                return _logEntries.OrderBy(x => x.When_msec).ToList();
            }
        }

        public List<LogElementType> SelectedLogItems
        {
            get { return _selectedLogItems; }
            set { 
                _selectedLogItems = value;
                NotifyOfPropertyChange(() => SelectedLogItems);
            }
        }

        /// <summary>
        /// Raises no change notification. Its value is only read by SetMultipleSelectionCommand.
        /// </summary>
        public LogElementType SelectedLogEntry
        {
            get { return _selectedLogEntry; } 
            set
            {
                _selectedLogEntry = value;                
            }
        }

        /// <summary>
        /// list of LogFilters
        /// </summary>
        public List<LogFilterLevel> LogFilters
        {
            // Filled once by CreateLogFilters in the order Basic, Detailed, Original.
            get { return _filters; }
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

        /// <summary>
        /// Custom format that shows hours and minutes with literal separators, then the four-digit
        /// year, abbreviated month name and two-digit day.
        /// </summary>
        public string DateTimeFormat
        {
            get { return "HH':'mm yyyy'-'MMM'-'dd"; }
        }

        public ICommand AddLogItemCommand
        {
            get { return _addLogItemCommand; }
            set { _addLogItemCommand = value; }
        }

        public ICommand EditLogItemCommand
        {
            get { return _editLogItemCommand; }
            set { _editLogItemCommand = value; }
        }

        public ICommand DeleteLogItemCommand
        {
            get { return _deleteLogItemCommand; }
            set { _deleteLogItemCommand = value; }
        }

        public ICommand SetMultipleSelectionCommand
        {
            get { return _setMultipleSelectionCommand; }
            set { _setMultipleSelectionCommand = value; }
        }

        /// <summary>
        /// The view assigns this. When it is null, AddLogItem and EditLogItem still prepare the
        /// dialog view model but nothing displays it.
        /// </summary>
        public Action<LogItemDialogViewModel> ShowDialogAction
        {
            get { return _showDialogAction; }
            set { _showDialogAction = value; }
        }

        #region "BLS CPR Card Data"

        private CPRCardData _cprCardData;
        private bool _cprCardDataLoaded;
        public string CPRCardDataCheckSum = string.Empty;
        /// <summary>
        /// Cursor into CPRCardData.SessionCol, where -1 means no session. The Session getter clamps
        /// it before indexing.
        /// </summary>
        private int sessionIndex = -1;

        /// <summary>
        /// Always false, whatever card data is loaded.
        /// </summary>
        public bool EnableCPRData
        {
            get { return false; }
        }

        /// <summary>
        /// Expects a non-null value, because SessionCol is read right away. Every new card moves
        /// the cursor back to its first session, or to -1 when it has none.
        /// </summary>
        public CPRCardData CPRCardData
        {
            get { return _cprCardData; }
            set
            {
                _cprCardData = value;

                if (_cprCardData.SessionCol.Count > 0)
                {
                    sessionIndex = 0;
                }
                else
                {
                    sessionIndex = -1;
                }

                // Notify follows so that every session-derived property rebinds to the new card.
                NotifyOfPropertyChange(() => CPRCardData);
                Notify();
            }
        }

        public bool CPRCardDataLoaded
        {
            get { return _cprCardDataLoaded; }
            set {
                _cprCardDataLoaded = value;
                NotifyOfPropertyChange(() => CPRCardDataLoaded);
            }
        }

        public void ImportCPRCardData()
        {
            _events.PublishOnCurrentThreadAsync(new ImportCPRCardDataMessage());
        }

        public void ScoreCardPrint()
        {
        }

        public void EventLogPrint()
        {
        }

        /// <summary>
        /// Clamps the cursor into range. With three sessions, a cursor of 5 reads index 2 and a
        /// cursor of -1 reads index 0. It returns null when there is no card or the card has no
        /// sessions.
        /// </summary>
        public Zalrevel.CPRCardDataLib.SessionType Session
        {
            get
            {
                if (CPRCardData == null || CPRCardData.SessionCol.Count == 0) return null;
                var index = sessionIndex < CPRCardData.SessionCol.Count ? sessionIndex >= 0 ? sessionIndex : 0 : CPRCardData.SessionCol.Count - 1;
                return CPRCardData.SessionCol[index];
            }
        }

        /// <summary>
        /// Derived only from the cursor, so it is false both at the first session and when there
        /// are no sessions.
        /// </summary>
        public bool HasPreviousCPRCardSession
        {
            get { return sessionIndex > 0; }
        }

        /// <summary>
        /// With three sessions this is true for cursor values 0 and 1 and false at 2.
        /// </summary>
        public bool HasNextCPRCardSession
        {
            get
            {
                if (CPRCardData == null) return false;
                return sessionIndex < CPRCardData.SessionCol.Count - 1;
            }
        }

        /// <summary>
        /// Raises a change for every property computed from Session, because none of them store a
        /// value of their own.
        /// </summary>
        private void Notify()
        {
            NotifyOfPropertyChange(() => HasNextCPRCardSession);
            NotifyOfPropertyChange(() => HasPreviousCPRCardSession);
            NotifyOfPropertyChange(() => Session);
            NotifyOfPropertyChange(() => Date);
            NotifyOfPropertyChange(() => Time);
            NotifyOfPropertyChange(() => SessionType);
            NotifyOfPropertyChange(() => Patient);
            NotifyOfPropertyChange(() => Surface);
            NotifyOfPropertyChange(() => DepthBins);
            NotifyOfPropertyChange(() => RateBins);
            NotifyOfPropertyChange(() => PauseBins);
        }

        /// <summary>
        /// Stops at the first session; Notify is raised even when the cursor did not move.
        /// </summary>
        public void PreviousCPRCardSession()
        {
            if (sessionIndex > 0)
            {
                --sessionIndex;
            }
            Notify();
        }

        /// <summary>
        /// Advances by one but never past the last session. For example, with three sessions a
        /// cursor at 2 stays at 2, and with no sessions it becomes -1. Without a card it resets to
        /// -1.
        /// </summary>
        public void NextCPRCardSession()
        {
            if (CPRCardData == null)
            {
                sessionIndex = -1;
            }
            else if (sessionIndex < CPRCardData.SessionCol.Count - 1)
            {
                ++sessionIndex;
            }
            else
            {
                sessionIndex = CPRCardData.SessionCol.Count - 1;
            }
            Notify();
        }

        private bool detailed = false;

        /// <summary>
        /// The equality guard keeps this pair of properties from re-notifying when nothing changed,
        /// because CPRCardViewBasic writes back through this setter.
        /// </summary>
        public bool CPRCardViewDetailed
        {
            get { return detailed; }
            set
            {
                if (value == detailed)
                {
                    return;
                }
                detailed = value;
                NotifyOfPropertyChange(() => CPRCardViewDetailed);
                NotifyOfPropertyChange(() => CPRCardViewBasic);
            }
        }

        /// <summary>
        /// Always the inverse of CPRCardViewDetailed and holds no state of its own.
        /// </summary>
        public bool CPRCardViewBasic
        {
            get { return !CPRCardViewDetailed; }
            set { CPRCardViewDetailed = !value; }
        }

        /// <summary>
        /// Formatted in the current culture's short date pattern; null when no session is selected.
        /// </summary>
        public string Date
        {
            get
            {
                if (Session == null) return null;
                return Session.TimeStamp.AsDateTime.ToShortDateString();
            }
        }

        /// <summary>
        /// Formatted in the current culture's short time pattern from the same session timestamp.
        /// </summary>
        public string Time
        {
            get
            {
                if (Session == null) return null;
                return Session.TimeStamp.AsDateTime.ToShortTimeString();
            }
        }

        #endregion

        #region "Activity info"

        /// <summary>
        /// Returns null until the activity document holds a valid server name. The setter writes
        /// through to that document and skips the write only when a valid name equal to the new
        /// value is already there.
        /// </summary>
        public string ServerName
        {
            get
            {                
                if (SimulationActivityFile.IsValidServerName) return SimulationActivityFile.ServerName;
                return null;
            }
            set
            {
                if (SimulationActivityFile.IsValidServerName &&
                    value == SimulationActivityFile.ServerName) return;
                SimulationActivityFile.ServerName = value;
                NotifyOfPropertyChange(() => ServerName);
            }
        }


        /// <summary>
        /// Same pattern as ServerName, applied to the class name stored in the activity document.
        /// </summary>
        public string ClassName
        {
            get
            {
                if (SimulationActivityFile.IsValidClassName)
                    return SimulationActivityFile.ClassName;
                return null;
            }
            set
            {
                if (SimulationActivityFile.IsValidClassName &&
                    value == SimulationActivityFile.ClassName) return;

                SimulationActivityFile.ClassName = value;
                NotifyOfPropertyChange(() => ClassName);
            }
        }

        /// <summary>
        /// Same pattern as ServerName, applied to the course name stored in the activity document.
        /// </summary>
        public string CourseName
        {
            get
            {
                if (SimulationActivityFile.IsValidCourseName)
                    return SimulationActivityFile.CourseName;
                return null;
            }
            set
            {
                if (SimulationActivityFile.IsValidCourseName &&
                    value == SimulationActivityFile.CourseName) return;

                SimulationActivityFile.CourseName = value;
                NotifyOfPropertyChange(() => CourseName);
            }
        }

        /// <summary>
        /// Each read builds a new, empty collection.
        /// </summary>
        public ObservableCollection<SessionItem<SessionTypeType>> SessionTypeItems
        {
            get { return new ObservableCollection<SessionItem<SessionTypeType>>(); }
        }

        /// <summary>
        /// Wraps the session's type in a new SessionItem on every read, which is why Equals
        /// compares Id values. The setter needs a non-null value and does nothing without a
        /// session.
        /// </summary>
        public SessionItem<SessionTypeType> SessionType
        {
            get
            {
                if (Session == null || !Session.IsValidSessionType) return null;
                return new SessionItem<SessionTypeType> { Id = Session.SessionTypeA };
            }
            set
            {
                if (Session == null) return;
                Session.SessionTypeA = value.Id;
                NotifyOfPropertyChange(() => SessionType);
            }
        }

        /// <summary>
        /// Each read builds a new, empty collection.
        /// </summary>
        public ObservableCollection<SessionItem<PatientType>> PatientItems
        {
            get { return new ObservableCollection<SessionItem<PatientType>>(); }
        }

        /// <summary>
        /// Same wrapping as SessionType, applied to the session's patient field. A null value
        /// cannot be assigned because the setter reads value.Id.
        /// </summary>
        public SessionItem<PatientType> Patient
        {
            get
            {
                if (Session == null || !Session.IsValidPatient) return null;
                return new SessionItem<PatientType> { Id = Session.Patient };
            }
            set
            {
                if (Session == null) return;
                Session.Patient = value.Id;
                NotifyOfPropertyChange(() => Patient);
            }
        }

        /// <summary>
        /// Each read builds a new, empty collection.
        /// </summary>
        public ObservableCollection<SessionItem<SurfaceType>> SurfaceItems
        {
            get { return new ObservableCollection<SessionItem<SurfaceType>>(); }
        }

        /// <summary>
        /// Same wrapping as SessionType, applied to the session's surface field.
        /// </summary>
        public SessionItem<SurfaceType> Surface
        {
            get
            {
                if (Session == null || !Session.IsValidSurface) return null;
                return new SessionItem<SurfaceType> { Id = Session.Surface };
            }
            set
            {
                if (Session == null) return;
                Session.Surface = value.Id;
                NotifyOfPropertyChange(() => Surface);
            }
        }

        /// <summary>
        /// Reads fixed indexes 0 to 5, so Depth_mmCol must hold at least six counts. Each count is
        /// paired with a label for its millimetre range, and the list is empty when there is no
        /// session or no collection.
        /// </summary>
        public List<Bin> DepthBins
        {
            get
            {
                var bins = new List<Bin>();
                if (Session != null && Session.Depth_mmCol != null)
                {
                    bins.Add(new Bin {Range = "< 30", Value = Session.Depth_mmCol[0]});
                    bins.Add(new Bin {Range = "30 < 40", Value = Session.Depth_mmCol[1]});
                    bins.Add(new Bin {Range = "40 < 50", Value = Session.Depth_mmCol[2]});
                    bins.Add(new Bin {Range = "50 < 60", Value = Session.Depth_mmCol[3]});
                    bins.Add(new Bin {Range = "60 < 70", Value = Session.Depth_mmCol[4]});
                    bins.Add(new Bin {Range = "> 70", Value = Session.Depth_mmCol[5]});
                }
                return bins;
            }
        }

        /// <summary>
        /// Same six-slot layout as DepthBins, labelled by compressions per minute;
        /// Rate_perMinuteCol needs at least six entries.
        /// </summary>
        public List<Bin> RateBins
        {
            get
            {
                var bins = new List<Bin>();
                if (Session != null && Session.Rate_perMinuteCol != null)
                {
                    bins.Add(new Bin { Range = "< 60", Value = Session.Rate_perMinuteCol[0] });
                    bins.Add(new Bin { Range = "60 < 80", Value = Session.Rate_perMinuteCol[1] });
                    bins.Add(new Bin { Range = "80 < 100", Value = Session.Rate_perMinuteCol[2] });
                    bins.Add(new Bin { Range = "100 < 120", Value = Session.Rate_perMinuteCol[3] });
                    bins.Add(new Bin { Range = "120 < 140", Value = Session.Rate_perMinuteCol[4] });
                    bins.Add(new Bin { Range = "> 140", Value = Session.Rate_perMinuteCol[5] });
                }
                return bins;
            }
        }

        /// <summary>
        /// Same six-slot layout, labelled by pause length; PauseCol needs at least six entries.
        /// </summary>
        public List<Bin> PauseBins
        {
            get
            {
                var bins = new List<Bin>();
                if (Session != null && Session.PauseCol != null)
                {
                    bins.Add(new Bin { Range = "< 5", Value = Session.PauseCol[0] });
                    bins.Add(new Bin { Range = "5 < 10", Value = Session.PauseCol[1]});
                    bins.Add(new Bin { Range = "10 < 15", Value = Session.PauseCol[2]});
                    bins.Add(new Bin { Range = "15 < 30", Value = Session.PauseCol[3]});
                    bins.Add(new Bin { Range = "30 < 60", Value = Session.PauseCol[4]});
                    bins.Add(new Bin { Range = "> 60", Value = Session.PauseCol[5]});
                }
                return bins;
            }
        }

        /// <summary>
        /// Gives a session enum value a display name and value equality, so selections bound to
        /// freshly created items still match.
        /// </summary>
        public class SessionItem<T>
        {
            public T Id;

            public string DisplayName
            {
                get
                {
                    // The resource key is the runtime type name, an underscore and the value's
                    // text. For example, an Id of enum type PatientType gives PatientType_
                    // followed by the member name. Id must not be null.
                    return AppResources.ResourceManager.GetString(Id.GetType().Name + "_" + Id);
                }
            }

            public override string ToString()
            {
                return DisplayName;
            }

            /// <summary>
            /// Compares by Id only. The argument has to be a SessionItem of the same T, because it
            /// is cast without a type check.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                return ((SessionItem<T>)obj).Id.Equals(Id);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// One histogram row: a range label and the count for that range.
        /// </summary>
        public class Bin
        {
            public string Range { get; set; }
            public int Value { get; set; }
        }

        #endregion

        #region CqiInformation

        /// <summary>
        /// Removes every episode whose parsed timestamp equals no session timestamp in CPRCardData.
        /// Removals are collected first so that cardData.Episodes is not changed while it is
        /// enumerated. When CPRCardData is null, nothing is removed.
        /// </summary>
        public void SelectEpisode(CardData cardData)
        {
            // remove no-data episodes
            List<Episode> noDataEpisodes = new List<Episode>();

            if (CPRCardData != null)
            {
                foreach (Episode episode in cardData.Episodes)
                {
                    bool episodeFound = false;

                    foreach (var s in CPRCardData.SessionCol)
                    {
                        DateTime dt;
                        // If parsing fails, dt keeps DateTime's default value and is compared like
                        // any other value.
                        DateTime.TryParse(episode.TimeStamp, out dt);

                        if (s.TimeStamp.AsDateTime == dt)
                        {
                            episodeFound = true;
                            break;
                        }
                    }
                    if (!episodeFound)
                    {
                        noDataEpisodes.Add(episode);
                    }
                }
            }

            foreach (Episode episode in noDataEpisodes)
            {
                cardData.Episodes.Remove(episode);
            }
        }

        #endregion

        /// <summary>
        /// The list order defines the order of choices offered for LogFilters.
        /// </summary>
        private void CreateLogFilters()
        {
            _filters = new List<LogFilterLevel>();
            _filters.Add(LogFilterLevel.Basic);
            _filters.Add(LogFilterLevel.Detailed);
            _filters.Add(LogFilterLevel.Original);
            NotifyOfPropertyChange(() => LogFilters);
        }

        /// <summary>
        /// Opens the dialog in New mode, with _logItemMaxTime passed as the time limit. When the
        /// dialog calls back, the log is re-filtered and other views are told to update their event
        /// log.
        /// </summary>
        public void AddLogItem(object logitem)
        {
            var viewModel = new LogItemDialogViewModel(_eventLibrary, _mapper);
            viewModel.ShowDialog((LogElementType)logitem, LogFile, ScenarioFile, 
                LogItemEditMode.New, () =>
            {
                RefreshLog();
                _events.PublishOnCurrentThreadAsync(new UpdateUIMessage() { UIDataTypes = UIDataType.EventLog });
            }, _logItemMaxTime);

            if (_showDialogAction != null) _showDialogAction(viewModel);
        }

        /// <summary>
        /// Same flow as AddLogItem in Edit mode. It returns the dialog view model so the caller can
        /// keep working with it.
        /// </summary>
        public LogItemDialogViewModel EditLogItem(object logitem)
        {
            var viewModel = new LogItemDialogViewModel(_eventLibrary, _mapper);
            viewModel.ShowDialog((LogElementType)logitem, LogFile, ScenarioFile,
                LogItemEditMode.Edit, () =>
                {
                    RefreshLog();
                    _events.PublishOnCurrentThreadAsync(new UpdateUIMessage() { UIDataTypes = UIDataType.EventLog });



                }, _logItemMaxTime);

            if (_showDialogAction != null) _showDialogAction(viewModel);

            return viewModel;

        }
        

        public void DeleteLogItem(object logitem)
        {
            
        }

        /// <summary>
        /// DoWork runs FilterLogItems on a pool thread, reading the current log and filter level.
        /// RunWorkerCompleted then swaps in the result, normally on the thread that started the
        /// worker.
        /// </summary>
        private void SetUpRefreshLogWorker()
        {
            _refresLogWorker = new BackgroundWorker();
            _refresLogWorker.DoWork += (sender, e) =>
            {
                e.Result = FilterLogItems(_logFile.LogElements.LogElementCol);
            };

            _refresLogWorker.RunWorkerCompleted += (sender, e) =>
            {
                _logEntries = e.Result as List<LogElementType>;
                // Views are notified only when the result is a list.
                if (_logEntries != null)
                {
                    NotifyOfPropertyChange(() => LogEntries);
                }

                // Any number of refresh requests made during one run collapse into a single rerun
                // started here.
                if (refreshLogScheduled)
                {
                    while (_refresLogWorker.IsBusy)
                    {
                        Thread.Sleep(10);
                    }
                    refreshLogScheduled = false;
                    RefreshLog();
                }

                // This runs after a rescheduled refresh has started, and it clears IsLoading for
                // that run as well.
                IsLoading =false;

            };
        }

        /// <summary>
        /// IsLoading is raised before the worker check, so it is also set when no worker exists
        /// yet.
        /// </summary>
        public void RefreshLog()
        {
            IsLoading = true;
            if (_refresLogWorker != null)
            {
                if (!_refresLogWorker.IsBusy) _refresLogWorker.RunWorkerAsync();
                else refreshLogScheduled = true;
                
            }
        }

        public bool LogIsEditable
        {
            get { return _logIsEditable; }
            set
            {
                _logIsEditable = value;
                NotifyOfPropertyChange(() => LogIsEditable);
            }
        }

        /// <summary>
        /// Builds the displayed list for the current filter level and sets LogIsEditable as a side
        /// effect. Afterwards it reorders events that share a time with a composite event start,
        /// and finally sorts by When_msec.
        /// </summary>
        private List<LogElementType> FilterLogItems(Zalrevel.UnifiedLogLib.XmlObjectCollection<LogElementType> xmlObjectCollection)
        {
            List<LogElementType> filteredItems = new List<LogElementType>();
            switch (SelectedLogFilterLevel)
            {
                case LogFilterLevel.Basic:
                    // Basic keeps entries that carry a comment, a drug event or an event. It then
                    // adds the instructor-feedback entries with the lowest and highest Id, once
                    // only if they are the same entry. For example, feedback Ids 4, 9 and 12 add
                    // the entries with Id 4 and Id 12.
                    filteredItems = xmlObjectCollection.Where(x => x.LogItem.Comment != null || x.LogItem.DrugEvent != null || x.LogItem.event_ != null).ToList();

                    if (xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Any())
                    {
                        var minIdInstructorFeedback = xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Min(x => x.Id);
                        var maxIdInstructorFeedback = xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Max(x => x.Id);

                        var startTime = xmlObjectCollection.Where(x => x.Id == minIdInstructorFeedback).FirstOrDefault();
                        if(startTime != null)
                        {
                            filteredItems.Add(startTime);
                        }

                        var stopTime = xmlObjectCollection.Where(x => x.Id == maxIdInstructorFeedback).FirstOrDefault();
                        
                        if(stopTime != null)
                        {
                            if(maxIdInstructorFeedback != minIdInstructorFeedback)
                            {
                                filteredItems.Add(stopTime);
                            }
                        }
                        
                    }
                    LogIsEditable = true;
                    break;
                case LogFilterLevel.Detailed:
                    filteredItems = xmlObjectCollection.ToList();
                    LogIsEditable = true;
                    break;
                // Original shows the stored original log unchanged and turns editing off. Without
                // an original log the list is empty.
                case LogFilterLevel.Original:
                    if (_originalLogFile != null)
                    {
                        filteredItems = _originalLogFile.LogElements.LogElementCol.ToList();
                    }
                    LogIsEditable = false;
                    break;
                default:
                    filteredItems = xmlObjectCollection.ToList();
                    LogIsEditable = true;
                    break;
            }

            // For CompositeEvents we insert the beginning of the event and the end at the same time.
            // To not log the individual events we query for the compositeEventId to insert at the right timeframe
            foreach (var compositeEvent in xmlObjectCollection.Where(x => x.LogItem.CompositeEventStart != null).ToList())
            {
                // Events at the composite start's time whose EventId differs from the composite's,
                // in their current filtered order.
                var logEntriesAfterCompositeEventStart = filteredItems.Where(x => x.When_msec == compositeEvent.When_msec && x.LogItem.event_ != null && x.LogItem.event_.EventId != compositeEvent.LogItem.CompositeEventStart.EventId).ToList();
                var compositeEventStart = filteredItems.Where(x => x.When_msec == compositeEvent.When_msec && x.LogItem.event_ != null && x.LogItem.event_.EventId == compositeEvent.LogItem.CompositeEventStart.EventId).FirstOrDefault();
                // Skips this composite when its start event is not in the filtered list, for
                // example when Original shows a different log.
                if (compositeEventStart == null) continue;
                bool isFirstTime = true;
                var ii = 0;
                // Walks the event slots at this time: the first gets the composite start and the
                // later slots get the other events in order. For example, [B, A, C] with A as the
                // start becomes [A, B, C].
                for(var i = 0; i <filteredItems.Count; i++)
                {
                    if(
                        filteredItems[i].LogItem.event_ != null &&
                        filteredItems[i].When_msec == compositeEvent.When_msec && 
                        isFirstTime
                        )
                    {
                        filteredItems[i] = compositeEventStart;
                        isFirstTime = false;
                    }
                    else if(filteredItems[i].LogItem.event_ != null &&
                        filteredItems[i].When_msec == compositeEvent.When_msec && 
                        !isFirstTime && ii < logEntriesAfterCompositeEventStart.Count)
                    {
                        filteredItems[i] = logEntriesAfterCompositeEventStart[ii];
                        ii++;
                    }

                }

            }

            // The stable sort keeps the composite arrangement within each When_msec.
            return filteredItems.OrderBy(x => x.When_msec).ToList();
        }

        #endregion

        #region Handle messages

        public async Task HandleAsync(LogTimeChangeMessage message, CancellationToken cancellationToken)
        {
            // The search runs on a pool thread, so the handler does not block the publisher.
            await Task.Run(() => FindLogEntriesNearTime(message));
        }

        /// <summary>
        /// Find the log data that corresponds to the given time line time
        /// </summary>
        /// <param name="message"></param>
        private void FindLogEntriesNearTime(LogTimeChangeMessage message)
        {
            // Three fallbacks are tried in order: simulation time from the scrubber, then the
            // newest entry with a positive wall-clock timestamp at or before TimeIncludingPauses,
            // then the time elapsed since InitialTime.
            long time = message.TimeIncludingPauses;
            LogElementType tempLog = _FindLastEventBasedOnSimulationTime(message.ScrubberTime);

            if (tempLog == null)            
                tempLog = LogEntries.LastOrDefault(x => x.IsValidTimestamp && x.Timestamp <= time && x.Timestamp > 0);
            
            if (tempLog == null)
                tempLog = _FindLastEventBasedOnRelativeTime(message);

            ExtractLogElementsAndSelect(tempLog);

        }

        /// <summary>
        /// Converts scrubber time to ticks through TimeHelper and returns the newest entry at or
        /// before that offset. For example, 25,000,000 ticks / 10,000 = 2,500 ms selects the last
        /// entry with When_msec of 2,500 or less. Zero or negative ticks return null.
        /// </summary>
        private LogElementType _FindLastEventBasedOnSimulationTime(long scrubberTime)
        {
            long ticks = TimeHelper.ApproximateTicksFromTimeLine(scrubberTime);

            if (ticks > 0)
            {
                long milliseconds = (ticks / TimeSpan.TicksPerMillisecond);
                return LogEntries.LastOrDefault(item => item.When_msec <= milliseconds);
            }

            return null;
        }

        private LogElementType _FindLastEventBasedOnLogfiletime(long time)
        {
            // Treats time as a UTC file time and subtracts the session start. For example, a
            // difference of 30,000,000 ticks gives 3,000 ms, which is truncated to int before the
            // comparison.
            var tempTime = _logFile.SessionDateTime_UTC.AsUtcDateTime;
            var tempSpan = new TimeSpan(time - tempTime.ToFileTimeUtc());
            int milliSeconds = (int)tempSpan.TotalMilliseconds;

            return LogEntries.LastOrDefault(x => x.When_msec <= milliSeconds);
        }

        private LogElementType _FindLastEventBasedOnRelativeTime(LogTimeChangeMessage message)
        {
            // Elapsed ticks between the message's initial time and current time. For example,
            // 50,000,000 ticks match entries at or before 5,000 ms.
            var delta = new TimeSpan(message.Time - message.InitialTime);

            return LogEntries.LastOrDefault(x => x.When_msec <= delta.TotalMilliseconds);
        }

        /// <summary>
        /// Starts as a new placeholder instance so that the first entry found is always acted on.
        /// </summary>
        private LogElementType _lastHandledElement = new LogElementType();
        private void ExtractLogElementsAndSelect(LogElementType lastEvent)
        {
            // When the search lands on the same element again, SelectedLogItems is not reassigned.
            if (lastEvent != null && lastEvent != _lastHandledElement)
            {                
                SelectLogElementsWithSameTime(lastEvent.When_msec);
                _lastHandledElement = lastEvent;
            }
        }

        /// <summary>
        /// Select all events that happen during the same second as the given
        /// input argument.
        /// </summary>
        private void SelectLogElementsWithSameTime(int milliSeconds)
        {
            // Matches by whole second. For example, an event at 12,750 ms is in second 12, so all
            // entries from 12,000 to 12,999 ms are selected.
            var lastEventTime = TimeSpan.FromMilliseconds(milliSeconds);

            // get the LogEntries that are on the same time as  lastEventTime)
            var lastEvents = LogEntries
                .Where(item => Math.Floor(TimeSpan.FromMilliseconds(item.When_msec).TotalSeconds) == Math.Floor(lastEventTime.TotalSeconds))
                .ToList();
            
            SelectedLogItems = lastEvents;
        }

        /// <summary>
        /// Does nothing when there is no entry or no log. Otherwise it asks the timeline to jump to
        /// the entry's offset and pause there.
        /// </summary>
        public void SetTimeLine(LogElementType logItem)
        {
            if (logItem == null || _logFile == null) return;

            _events.PublishOnCurrentThreadAsync(new TimeLineTimeChangeMessage()
                {
                    When_Msec = logItem.When_msec, 
                    Pause = true
                });
        }

        #endregion

        #region "View"

        private bool _scoreCardTabSelected;
        private bool _highPerformanceCPRTabSelected;
        private bool _blsTabSelected;
        private bool _assessmentLoaded;
        private bool _isHPCPRScenario;
        private bool _isRQIDScenario;
        private Log _logFile;
        private Log _originalLogFile;
        private DateTime _logItemMinTime;
        private bool _logFileLoaded;
        private bool _originalLogFileLoaded;
        private ScenarioInfo _scenarioInfoFile;
        private bool _scenarioInfoFileLoaded;
        private ScenarioPatient _scenarioPatientFile;
        private bool _scenarioPatientFileLoaded;
        private ScenarioFile _scenarioFile;
        private bool _scenarioFileLoaded;
        private Simulation _simulationActivityFile;
        private bool _simulationActivityFileLoaded;
        private bool _blsResultLoaded;

        public bool ScoreCardTabSelected
        {
            get { return _scoreCardTabSelected; }
            set
            {
                _scoreCardTabSelected = value;
                // The video is shown only while the score card tab is not selected.
                ChangeVideoVisibility(!ScoreCardTabSelected);
                NotifyOfPropertyChange(() => ScoreCardTabSelected);
            }
        }

        public bool HighPerformaceCPRTabSelected
        {
            get { return _highPerformanceCPRTabSelected; }
            set
            {
                _highPerformanceCPRTabSelected = value;
                NotifyOfPropertyChange(() => HighPerformaceCPRTabSelected);
            }
        }

        /// <summary>
        /// Hides the video while the BLS tab is selected, like the score card tab, but raises no
        /// change notification for itself.
        /// </summary>
        public bool BLSTabSelected
        {
            get { return _blsTabSelected; }
            set
            {
                _blsTabSelected = value;
                ChangeVideoVisibility(!BLSTabSelected);
            }
        }

        private void ChangeVideoVisibility(bool state)
        {
            _events.PublishOnCurrentThreadAsync(new VideoVisibleMessage()
                {
                    IsVisible = state
                });
        }

        #endregion

        public bool HasRecordings
        {
            // Checks every link in the chain for null, so this is safe to bind before an activity
            // document with recordings is loaded.
            get { return SimulationActivityFile != null && SimulationActivityFile.Recordings != null && SimulationActivityFile.Recordings.DeviceCol.Count > 0; }
        }

        #region HELPERS

        /// <summary>
        /// Setup log events, set time frame etc..
        /// </summary>
        public void InitializeLog()
        {
            // Check for log items with a valid timestamp
            long tempMinLogValue = _logFile.LogElements.LogElementCol.Min(x => x.IsValidTimestamp ? x.Timestamp : Int64.MaxValue);
            // Invalid timestamps count as long.MaxValue so that Min ignores them. If none is
            // valid, the earliest entry by When_msec is converted through TimeHelper. The element
            // collection must not be empty, because Min throws on an empty sequence.
            if (tempMinLogValue == long.MaxValue) tempMinLogValue = TimeHelper.GetLogElementTypeTimeStamp(_logFile.LogElements.LogElementCol.OrderBy(x => x.When_msec).FirstOrDefault(), _logFile, true);

            // Log timestamps are Windows file times in UTC, so they are converted with
            // FromFileTimeUtc.
            LogItemMinTime = DateTime.FromFileTimeUtc(tempMinLogValue);
            // Largest offset in milliseconds, later passed to the add and edit dialogs.
            LogItemMaxTime = _logFile.LogElements.LogElementCol.Max(x => x.When_msec);
        }
        

        /// <summary>
        /// Initialize log ticks
        /// </summary>
        /// <param name="hasVitals"></param>
        public void InitializeTimeStampToTicks(bool hasVitals = false)
        {
            // Check valid time element
            var tempLog = _logFile.LogElements.LogElementCol.Where(x => x.IsValidTimestamp).OrderBy(x => x.Timestamp);

            // Clear the log elements ticks
            TimeHelper.ClearTimeStampToTicks();

            // Initialize timeframe
            if (tempLog.Count() > 0)
            {
                // The first valid timestamp plus the helper's offset anchors TimeHelper's adjusted
                // time. Only entries with valid timestamps are mapped, in timestamp order.
                TimeHelper.InitializeAdjustedDateTime(tempLog.First().Timestamp + TimelineEventlogHelper.Offset, true);
                // Map to time
                foreach (var l in tempLog)
                {                    
                    var tempTimestamp = TimeHelper.ConvertToTimeLineTimeStamp(l.Timestamp + TimelineEventlogHelper.Offset);
                    // With vitals the timeline value is used as is; otherwise the mapper removes
                    // paused stretches first.
                    long ticks = hasVitals ? tempTimestamp : _mapper.MapTimeExcludePauses(tempTimestamp, 1);
                    var msec = l.When_msec;
                    // The alternate value adds the fast-forward amount the mapper reports for this
                    // timestamp, so both positions are stored for each entry.
                    long altTicks = ticks + _mapper.FastforwardSeconds(l.Timestamp);
                    bool isFastForward = false;
                    int fastForwardSeconds = 0;

                    // Only entries that start a fast-forward are flagged, together with the number
                    // of seconds skipped.
                    if (l.LogItem.FastForwardStart != null)
                    {
                        isFastForward = true;
                        fastForwardSeconds = l.LogItem.FastForwardStart.Seconds;
                    }

                    // Records the pause-excluded ticks, the fast-forward-adjusted ticks and the
                    // millisecond offset for this entry.
                    TimeHelper.AddTimeStampToTicks(ticks, altTicks, msec, isFastForward, fastForwardSeconds);
                }
            }
            
        }

        #endregion

        public async Task HandleAsync(PrintMessage message, CancellationToken cancellationToken)
        {
            await Task.Run(() =>
            {
            });
        }
    }
}
