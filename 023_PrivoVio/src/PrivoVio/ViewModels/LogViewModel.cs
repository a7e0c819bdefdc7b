/*
 * Backs the debrief screen for one simulation run. It holds the loaded event log, the scenario and
 * simulation-activity data, the score-card and result view models, and the CPR card sessions.
 * Setting LogFile or SelectedLogFilterLevel calls RefreshLog, which runs FilterLogItems on a
 * BackgroundWorker; the completion handler stores the result in _logEntries on the dispatcher and
 * raises LogEntries. A LogTimeChangeMessage from the timeline selects every entry in the same
 * second, and commands move the timeline the other way through TimeLineTimeChangeMessage. CPR card
 * properties all read through sessionIndex, so Notify must follow any change to it. Printing
 * builds a JavaScript function in the host page and invokes it with generated HTML.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Dramevan.CPRCardData;
using PrivoVio.Feed;
using PrivoVio.Helpers;
using PrivoVio.Messages;
using PrivoVio.Model;
using PrivoVio.Report;
using PrivoVio.Utilities;
using Caliburn.Micro;
using Zalrevel.CPRCardDataLib;
using Zalrevel.UnifiedLogLib;
using Zalrevel.ScenarioFileLib;
using Zalrevel.SimulationLib;
using LiquidTechnologies.Runtime.Net40;
using Telerik.Windows.Controls;

namespace PrivoVio.ViewModels {
    /// <summary>
    /// Exported to MEF under its own type; the importing constructor receives the aggregator, event
    /// library and video mapper, and the parent model is optional.
    /// </summary>
    [Export(typeof(LogViewModel))]
    public class LogViewModel : Screen, IHandle<LogTimeChangeMessage>, IHandle<PrintMessage> {
        /// <summary>
        /// Used both to receive LogTimeChangeMessage and PrintMessage and to publish UI-update,
        /// timeline, video-visibility and import messages.
        /// </summary>
        private IEventAggregator _events;
        public string LogFileCheckSum = String.Empty;
        public string SimulationActivityFileCheckSum = String.Empty;

        /// <summary>
        /// Single worker for log filtering; RefreshLog never starts a second run while it is busy
        /// and sets refreshLogScheduled instead.
        /// </summary>
        private BackgroundWorker _refresLogWorker;


        private IEventLibrary _eventLibrary;
        private IVideoMapper _mapper;

        private DebriefViewModel _parentModel;

        /// <summary>
        /// _logFile is the editable log that the Basic and Detailed levels filter; _originalLogFile
        /// is only listed at the Original level, where editing is turned off.
        /// </summary>
        private Log _logFile;
        private Log _originalLogFile;


        /// <summary>
        /// Holds the When_msec of the last log element when recordings exist, otherwise 0, and is
        /// passed to the add and edit dialogs.
        /// </summary>
        private long _logItemMaxTime;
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
        private bool _assessmentLoaded;
        private bool _isHPCPRScenario;
        private bool _isRQIDScenario;

        private BitmapImage _scenarioPatientImage;
        private BLSResultViewModel _blsResult;
        private ScoreCardViewModel _scoreCardResult;
        private HPCPRViewModel _hpCPRResult;
        private RQITSummaryReportViewModel _rqitSummaryReportResult;
        private bool _blsResultLoaded;
        /// <summary>
        /// Result of the last filter pass; the completion handler replaces the whole list rather
        /// than changing it in place.
        /// </summary>
        private List<LogElementType> _logEntries;
        private List<LogElementType> _selectedLogItems;

        private LogElementType _selectedLogEntry;

        private LogFilterLevel _selectedLogFilterLevel;
        private List<LogFilterLevel> _filters;
        private bool _isLoading;
        /// <summary>
        /// Defines an empty prepareDocument function because ScoreCardPrint calls
        /// win.prepareDocument() on whatever HTML it prints.
        /// </summary>
        public string ScoreCardMissingHtml = @"<!DOCTYPE html><html xmlns=""http://www.w3.org/1999/xhtml""><head><script type=""text/javascript"">var prepareDocument = function(){}</script></head><body>Can't score since no assessment template is specified!</body></html>";
        private String _scoreCardHtml = "";
        private String _scoreCardData = "";
        private String _scoreCardUri = "";
        /// <summary>
        /// Starts as a new element rather than null, so the first event found by
        /// ExtractLogElementsAndSelect is compared against an object that is not in any log.
        /// </summary>
        private LogElementType _lastHandledElement = new LogElementType();
        private ICommand _addLogItemCommand;
        private ICommand _editLogItemCommand;
        private ICommand _deleteLogItemCommand;
        private ICommand _setMultipleSelectionCommand;
        /// <summary>
        /// Set when a refresh is requested during a run; the completion handler clears it and
        /// starts one more pass, so several requests made during one run collapse into a single
        /// extra pass.
        /// </summary>
        private bool refreshLogScheduled = false;
        private bool _logIsEditable;

        private CPRCardData _cprCardData;
        private bool _cprCardDataLoaded;
        public string CPRCardDataCheckSum = string.Empty;

        /// <summary>
        /// -1 means no CPR card session; the Session getter clamps any out-of-range value into the
        /// collection.
        /// </summary>
        private int sessionIndex = -1;

        /// <summary>
        /// Backing value for CPRCardViewDetailed; CPRCardViewBasic is always its negation.
        /// </summary>
        private bool detailed;

        private bool _scoreCardTabSelected;
        private bool _highPerformanceCPRTabSelected;
        private bool _blsTabSelected;


        [ImportingConstructor]
        public LogViewModel(IEventAggregator events, IEventLibrary eventLibrary, IVideoMapper mapper, DebriefViewModel parentModel = null) {
            _parentModel = parentModel;
            _events = events;
            _eventLibrary = eventLibrary;
            // Registers this instance for the two IHandle message types.
            _events.Subscribe(this);
            _mapper = mapper;
            SelectedLogItems = new List<LogElementType>();
            // The setter still combines this with the application role, so the result may be
            // false.
            LogIsEditable = true;
            // Filters must exist before SelectedLogFilterLevel is set, because its setter raises
            // LogFilters.
            CreateLogFilters();
            SelectedLogFilterLevel = LogFilterLevel.Basic;
            _logEntries = new List<LogElementType>();
            _logItemMaxTime = 0;
            // A default log stamped with the current time and resource placeholder names gives the
            // view values before a real log is loaded.
            LogFile = new Log();
            LogFile.SessionDateTime_UTC = XmlDateTime.GetCurrentTime();
            LogFile.ManikinUsed = Dramevan.Shared.AppResources.LogViewDefaultManikinUsedText;
            LogFile.ScenarioName = Dramevan.Shared.AppResources.LogViewDefaultScenarioNameUsedText;
            // A default simulation file keeps ServerName, ClassName and CourseName from reading
            // through a null object.
            SimulationActivityFile = new Simulation();
            SimulationActivityFile.Created = XmlDateTime.GetCurrentTime();

            AddLogItemCommand = new DelegateCommand(a => AddLogItem(a));
            EditLogItemCommand = new DelegateCommand(a => EditLogItem(a));
            DeleteLogItemCommand = new DelegateCommand(a => DeleteLogItem(a));
            // Ignores the command parameter and uses SelectedLogEntry, which the view sets: it
            // selects every entry in the same second and moves the timeline to that entry.
            SetMultipleSelectionCommand = new DelegateCommand(a => { ExtractLogElementsAndSelect(_selectedLogEntry); SetTimeLine(_selectedLogEntry); });



            // The worker is created last, so the RefreshLog calls made by the setters above only
            // set IsLoading and start no filter pass.
            SetUpRefreshLogWorker();
        }

        public DebriefViewModel ParentModel {
            get { return _parentModel; }
        }

        /// <summary>
        /// Each level added here has a case in FilterLogItems; the order is the order the view
        /// lists them.
        /// </summary>
        private void CreateLogFilters() {
            _filters = new List<LogFilterLevel>();
            _filters.Add(LogFilterLevel.Basic);
            _filters.Add(LogFilterLevel.Detailed);
            _filters.Add(LogFilterLevel.Original);
            NotifyOfPropertyChange(() => LogFilters);
        }




        /// <summary>
        /// Every assignment starts a new filter pass, so replacing the log refreshes LogEntries
        /// once the worker completes.
        /// </summary>
        public Log LogFile {
            get { return _logFile; }
            set {
                _logFile = value;
                NotifyOfPropertyChange(() => LogFile);
                RefreshLog();
            }


        }

        /// <summary>
        /// Raises no notification and starts no refresh; FilterLogItems reads _originalLogFile when
        /// the Original level is filtered, so set it before choosing that level or call RefreshLog
        /// afterwards.
        /// </summary>
        public Log OriginalLogFile {
            get { return _originalLogFile; }
            set {
                _originalLogFile = value;
            }


        }
        public long LogItemMaxTime {
            get { return _logItemMaxTime; }
            set {
                _logItemMaxTime = value;
                NotifyOfPropertyChange(() => LogItemMaxTime);
            }
        }

        public DateTime LogItemMinTime {
            get { return _logItemMinTime; }
            set {
                _logItemMinTime = value;
                NotifyOfPropertyChange(() => LogItemMinTime);
            }
        }

        public bool LogFileLoaded {
            get { return _logFileLoaded; }
            set {
                _logFileLoaded = value;
                NotifyOfPropertyChange(() => LogFileLoaded);
            }
        }

        public bool OriginalLogFileLoaded {
            get { return _originalLogFileLoaded; }
            set {
                _originalLogFileLoaded = value;
                NotifyOfPropertyChange(() => OriginalLogFileLoaded);
            }
        }
        public ScenarioInfo ScenarioInfoFile {
            get { return _scenarioInfoFile; }
            set {
                _scenarioInfoFile = value;
                NotifyOfPropertyChange(() => ScenarioInfoFile);
            }
        }

        public bool ScenarioInfoFileLoaded {
            get { return _scenarioInfoFileLoaded; }
            set {
                _scenarioInfoFileLoaded = value;
                NotifyOfPropertyChange(() => ScenarioInfoFileLoaded);
            }
        }

        public ScenarioPatient ScenarioPatientFile {
            get { return _scenarioPatientFile; }
            set {
                _scenarioPatientFile = value;
                NotifyOfPropertyChange(() => ScenarioPatientFile);
            }
        }

        public bool ScenarioPatientFileLoaded {
            get { return _scenarioPatientFileLoaded; }
            set {
                _scenarioPatientFileLoaded = value;
                NotifyOfPropertyChange(() => ScenarioPatientFileLoaded);
            }
        }

        public ScenarioFile ScenarioFile {
            get { return _scenarioFile; }
            set {
                _scenarioFile = value;
                NotifyOfPropertyChange(() => ScenarioFile);
            }
        }

        public bool ScenarioFileLoaded {
            get { return _scenarioFileLoaded; }
            set {
                _scenarioFileLoaded = value;
                NotifyOfPropertyChange(() => ScenarioFileLoaded);
            }
        }

        /// <summary>
        /// ServerName, ClassName and CourseName read through this object, so they are raised as
        /// well.
        /// </summary>
        public Simulation SimulationActivityFile {
            get { return _simulationActivityFile; }
            set {
                _simulationActivityFile = value;
                NotifyOfPropertyChange(() => SimulationActivityFile);
                NotifyOfPropertyChange(() => ServerName);
                NotifyOfPropertyChange(() => ClassName);
                NotifyOfPropertyChange(() => CourseName);
            }
        }




        public bool SimulationActivityFileLoaded {
            get { return _simulationActivityFileLoaded; }
            set {
                _simulationActivityFileLoaded = value;
                NotifyOfPropertyChange(() => SimulationActivityFileLoaded);
            }
        }

        public bool AssessmentLoaded {
            get { return _assessmentLoaded; }
            set {
                _assessmentLoaded = value;
                NotifyOfPropertyChange(() => AssessmentLoaded);
            }
        }
        public bool IsHPCPRScenario {
            get { return _isHPCPRScenario; }
            set {
                _isHPCPRScenario = value;
                NotifyOfPropertyChange(() => IsHPCPRScenario);
            }
        }
        public bool IsRQITScenario {
            get { return _isRQIDScenario; }
            set {
                _isRQIDScenario = value;
                NotifyOfPropertyChange(() => IsRQITScenario);
            }
        }


        public string ScoreCardHtml {
            get { return _scoreCardHtml; }
            set {
                _scoreCardHtml = value;
                NotifyOfPropertyChange(() => ScoreCardHtml);
            }
        }

        public string ScoreCardData {
            get { return _scoreCardData; }
            set {
                _scoreCardData = value;
                NotifyOfPropertyChange(() => ScoreCardData);
            }
        }

        public string ScoreCardUri {
            get { return _scoreCardUri; }
            set {
                _scoreCardUri = value;
                NotifyOfPropertyChange(() => ScoreCardUri);
            }
        }

        public BitmapImage ScenarioPatientImage {
            get { return _scenarioPatientImage; }
            set {
                _scenarioPatientImage = value;
                NotifyOfPropertyChange(() => ScenarioPatientImage);
            }
        }

        public BLSResultViewModel BLSResult {
            get { return _blsResult; }
            set {
                _blsResult = value;
                NotifyOfPropertyChange(() => BLSResult);
            }
        }

        public ScoreCardViewModel ScoreCardResult {
            get { return _scoreCardResult; }
            set {
                _scoreCardResult = value;
                NotifyOfPropertyChange(() => ScoreCardResult);
            }
        }
        public HPCPRViewModel HPCPRResult {
            get { return _hpCPRResult; }
            set {
                _hpCPRResult = value;
                NotifyOfPropertyChange(() => HPCPRResult);
            }
        }
        public RQITSummaryReportViewModel RQITSummaryReportResult {
            get { return _rqitSummaryReportResult; }
            set {
                _rqitSummaryReportResult = value;
                NotifyOfPropertyChange(() => RQITSummaryReportResult);
            }
        }
        public bool BLSResultLoaded {
            get { return _blsResultLoaded; }
            set {
                _blsResultLoaded = value;
                NotifyOfPropertyChange(() => BLSResultLoaded);
            }
        }

        /// <summary>
        /// Returns a new list sorted by When_msec on each read; the LastOrDefault lookups below
        /// depend on this ascending order, and changing the returned list does not change
        /// _logEntries.
        /// </summary>
        public List<LogElementType> LogEntries {
            get { return _logEntries.OrderBy(x => x.When_msec).ToList(); }
        }

        public List<LogElementType> SelectedLogItems {
            get { return _selectedLogItems; }
            set {
                _selectedLogItems = value;
                NotifyOfPropertyChange(() => SelectedLogItems);
            }
        }
        /// <summary>
        /// Raises no notification; only SetMultipleSelectionCommand reads it.
        /// </summary>
        public LogElementType SelectedLogEntry {
            get { return _selectedLogEntry; }
            set {
                _selectedLogEntry = value;
            }
        }

        /// <summary>
        /// The worker reads this property when it runs, so the refresh started here filters at the
        /// new level.
        /// </summary>
        public LogFilterLevel SelectedLogFilterLevel {
            get { return _selectedLogFilterLevel; }
            set {
                _selectedLogFilterLevel = value;
                NotifyOfPropertyChange(() => LogFilters);
                NotifyOfPropertyChange(() => SelectedLogFilterLevel);
                RefreshLog();
            }
        }

        public List<LogFilterLevel> LogFilters {
            get { return _filters; }
        }

        public bool IsLoading {
            get { return _isLoading; }
            set {
                _isLoading = value;
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        public string DateTimeFormat {
            get { return App.TimeFormatDefinition; }
        }

        /// <summary>
        /// CPR data is only enabled in the SimViewer when the separate CPR flag is also set.
        /// </summary>
        public bool EnableCPRData {
            get { return App.IsSimViewer && App.EnableCPRData; }
        }

        public bool IsSimViewer {
            get { return App.IsSimViewer; }
        }

        public ICommand AddLogItemCommand {
            get { return _addLogItemCommand; }
            set { _addLogItemCommand = value; }
        }

        public ICommand EditLogItemCommand {
            get { return _editLogItemCommand; }
            set { _editLogItemCommand = value; }
        }

        public ICommand DeleteLogItemCommand {
            get { return _deleteLogItemCommand; }
            set { _deleteLogItemCommand = value; }
        }

        public ICommand SetMultipleSelectionCommand {
            get { return _setMultipleSelectionCommand; }
            set { _setMultipleSelectionCommand = value; }
        }

        /// <summary>
        /// Leaves full screen so the dialog can show; the dialog receives the current log, scenario
        /// and max time, and its callback re-filters the log and publishes an event-log UI update
        /// for other views.
        /// </summary>
        private void AddLogItem(object logitem) {
            App.Current.Host.Content.IsFullScreen = false;
            var LogItemDialogViewModel = new LogItemDialogViewModel(_eventLibrary, _mapper);

            LogItemDialogViewModel.ShowDialog((LogElementType)logitem, LogFile, ScenarioFile, LogItemEditMode.New, () => {
                RefreshLog();
                _events.Publish(
                                                         new UpdateUIMessage {
                                                             UIDataTypes = UIDataType.EventLog
                                                         });
            }, _logItemMaxTime);
        }

        /// <summary>
        /// Same flow as AddLogItem, with the dialog opened in edit mode on the given element.
        /// </summary>
        public void EditLogItem(object logitem) {
            App.Current.Host.Content.IsFullScreen = false;
            var LogItemDialogViewModel = new LogItemDialogViewModel(_eventLibrary, _mapper);

            LogItemDialogViewModel.ShowDialog((LogElementType)logitem, LogFile, ScenarioFile, LogItemEditMode.Edit, () => {
                RefreshLog();
                _events.Publish(
                                                         new UpdateUIMessage {
                                                             UIDataTypes = UIDataType.EventLog
                                                         });
            }, _logItemMaxTime);
        }

        public void DeleteLogItem(object logitem) {
        }

        /// <summary>
        /// DoWork runs on a background thread and reads _logFile and SelectedLogFilterLevel as they
        /// are at that moment.
        /// </summary>
        private void SetUpRefreshLogWorker() {
            _refresLogWorker = new BackgroundWorker();
            _refresLogWorker.DoWork += (sender, e) =>
                {
                    e.Result = FilterLogItems(_logFile.LogElements.LogElementCol);
                };
            _refresLogWorker.RunWorkerCompleted += (sender, e) =>
                {
                    // The result is stored on the dispatcher thread; no LogEntries notification is
                    // raised for an empty result.
                    Deployment.Current.Dispatcher.BeginInvoke(() =>
                        {
                            _logEntries = (List<LogElementType>)e.Result;
                            if (_logEntries.Count > 0) {
                                NotifyOfPropertyChange(() => LogEntries);
                            }
                            // The queued refresh runs only after the current one has finished, and
                            // the flag is cleared before it starts.
                            if (refreshLogScheduled && !_refresLogWorker.IsBusy) { refreshLogScheduled = false; RefreshLog(); }
                        });
                    // Runs outside the dispatcher call, so IsLoading can turn false before
                    // _logEntries has been replaced.
                    IsLoading = false;
                };
        }

        /// <summary>
        /// Sets IsLoading, then starts the worker or queues one more pass; before the worker exists
        /// it does nothing else.
        /// </summary>
        public void RefreshLog() {
            IsLoading = true;
            if (_refresLogWorker != null) {
                if (!_refresLogWorker.IsBusy) {
                    _refresLogWorker.RunWorkerAsync();
                } else {
                    refreshLogScheduled = true;
                }
            }

        }

        /// <summary>
        /// The requested value is combined with the role: setting true in a non-SimViewer session
        /// for a non-admin user stores false.
        /// </summary>
        public bool LogIsEditable {
            get { return _logIsEditable; }
            set {
                _logIsEditable = value && (App.IsSimViewer || App.IsUserAdmin);
                NotifyOfPropertyChange(()=>LogIsEditable);
            }
        }

        /// <summary>
        /// Builds the list shown for the current filter level, sets LogIsEditable to match,
        /// rearranges events that belong to a composite event, and returns the list sorted by
        /// When_msec.
        /// </summary>
        private List<LogElementType> FilterLogItems(Zalrevel.UnifiedLogLib.XmlObjectCollection<LogElementType> xmlObjectCollection) {
            List<LogElementType> logEntries = new List<LogElementType>();

            switch (SelectedLogFilterLevel) {
                case LogFilterLevel.Basic:
                    // Basic keeps comments, drug events and events.
                    logEntries = xmlObjectCollection.Where(x => x.LogItem.Comment != null || x.LogItem.DrugEvent != null || x.LogItem.event_ != null).ToList();

                    // Of all instructor-feedback entries only the lowest and highest Id are added:
                    // for Ids 4, 9 and 12, entries 4 and 12 are kept; a single entry with Id 7 is
                    // added once, because max minus min is 0.
                    if (xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Any()) {
                        int minIdInstructorFeedback = xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Min(x => x.Id);
                        int maxIdInstructorFeedback = xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Max(x => x.Id);

                        var minInstructorFeedback = xmlObjectCollection.Where(x => x.Id == minIdInstructorFeedback).FirstOrDefault();
                        if (minInstructorFeedback != null) {
                            logEntries.Add(minInstructorFeedback);
                        }
                        var maxInstructorFeedback = xmlObjectCollection.Where(x => x.Id == maxIdInstructorFeedback).FirstOrDefault();
                        if (maxInstructorFeedback != null && maxIdInstructorFeedback - minIdInstructorFeedback != 0) {
                            logEntries.Add(maxInstructorFeedback);
                        }
                    }
                    LogIsEditable = true;
                    break;
                case LogFilterLevel.Detailed:
                    // Detailed lists every element of the log.
                    logEntries = xmlObjectCollection.ToList();
                    LogIsEditable = true;
                    break;
                case LogFilterLevel.Original:
                    // With no original log the result stays an empty list; this level is
                    // read-only.
                    if (_originalLogFile != null) {
                        logEntries = _originalLogFile.LogElements.LogElementCol.ToList();
                    }
                    LogIsEditable = false;
                    break;
                default:
                    // Any other level is treated like Detailed.
                    logEntries = xmlObjectCollection.ToList();
                    LogIsEditable = true;
                    break;
            }


            // Composite start markers are taken from the full log, not from the filtered list, so
            // they are found at every level.
            var compositeEvents = xmlObjectCollection.Where(x => x.LogItem.CompositeEventStart != null).ToList();


            foreach (var compositeEvent in compositeEvents) {

                // Among filtered entries at the marker's time, extraEvents holds the events with
                // other EventIds and compositeEventStart the one whose EventId matches the marker.
                var extraEvents = logEntries.Where(x => x.When_msec == compositeEvent.When_msec && x.LogItem.event_ != null && x.LogItem.event_.EventId != compositeEvent.LogItem.CompositeEventStart.EventId).ToList();
                var compositeEventStart = logEntries.Where(x => x.When_msec == compositeEvent.When_msec && x.LogItem.event_ != null && x.LogItem.event_.EventId == compositeEvent.LogItem.CompositeEventStart.EventId).FirstOrDefault();
                // If the matching event was filtered out, this marker leaves the list unchanged.
                if (compositeEventStart == null) continue;

                var firstFound = true;
                var counter = 0;
                // The first event slot at that time gets the matching event and later slots get
                // the others in their order: for events B, A, C at 5000 ms with marker A, the
                // slots become A, B, C.
                for (int i = 0; i < logEntries.Count; i++) {
                    if (logEntries[i].LogItem.event_ != null && logEntries[i].When_msec == compositeEvent.When_msec && firstFound) {
                        logEntries[i] = compositeEventStart;
                        firstFound = false;
                    } else if (logEntries[i].LogItem.event_ != null && logEntries[i].When_msec == compositeEvent.When_msec && !firstFound) {
                        logEntries[i] = extraEvents[counter];
                        counter++;
                    }
                }
            }

            // LINQ OrderBy is a stable sort, so the order set above within one When_msec is kept.
            return logEntries.OrderBy(x => x.When_msec).ToList();
        }

        /// <summary>
        /// Timeline position changes move the log selection.
        /// </summary>
        public void Handle(LogTimeChangeMessage message) {
            FindLogEntriesNearTime(message);

        }

        /// <summary>
        /// Tries three ways to find the last entry at or before the timeline position and selects
        /// the entries in its second.
        /// </summary>
        private void FindLogEntriesNearTime(LogTimeChangeMessage message) {
            long time = message.TimeIncludingPauses;

            // First choice maps the scrubber position to log milliseconds through TimeHelper.
            var lastEvent = _FindLastEventBasedOnSimulationTime(message.ScrubberTime);

            if (lastEvent == null) {
                // Second choice compares absolute Timestamp values with the time including pauses;
                // entries with a zero or invalid timestamp are skipped.
                lastEvent = LogEntries.LastOrDefault(x => x.IsValidTimestamp && x.Timestamp <= time && x.Timestamp > 0);
            }
            if (lastEvent == null) {
                // Last choice uses the elapsed time since the message's initial time.
                lastEvent = _FindLastEventBasedOnRelativeTime(message);
            }

            ExtractLogElementsAndSelect(lastEvent);
        }

        /// <summary>
        /// Converts timeline ticks to milliseconds: 50,000,000 ticks gives 5000 ms and the last
        /// entry with When_msec at most 5000; zero or negative ticks return null so the caller
        /// falls back.
        /// </summary>
        private LogElementType _FindLastEventBasedOnSimulationTime(long scrubberTime) {
            var ticks = TimeHelper.ApproximateTicksFromTimeLine(scrubberTime);
            if (ticks > 0) {
                var milliseconds = ticks / TimeSpan.TicksPerMillisecond;
                return LogEntries.LastOrDefault(item => item.When_msec <= milliseconds);
            } else return null;
        }

        /// <summary>
        /// Treats time as file-time ticks and subtracts the session start as file time; a
        /// difference of 20,000,000 ticks gives 2000 ms.
        /// </summary>
        private LogElementType _FindLastEventBasedOnLogfiletime(long time) {
            var logFileTime = _logFile.SessionDateTime_UTC.AsUtcDateTime;
            var delta = new TimeSpan(time - logFileTime.ToFileTimeUtc());
            var milliSeconds = (int)delta.TotalMilliseconds;
            return LogEntries.LastOrDefault(x => x.When_msec <= milliSeconds);
        }
        /// <summary>
        /// Time minus InitialTime in ticks becomes milliseconds: a difference of 30,000,000 ticks
        /// matches entries up to 3000 ms.
        /// </summary>
        private LogElementType _FindLastEventBasedOnRelativeTime(LogTimeChangeMessage message) {
            var delta = new TimeSpan(message.Time - message.InitialTime);
            return LogEntries.LastOrDefault(x => x.When_msec <= delta.TotalMilliseconds);
        }

        /// <summary>
        /// Skips null and the element handled last, so repeated time messages inside one event do
        /// not reset the selection.
        /// </summary>
        private void ExtractLogElementsAndSelect(LogElementType lastEvent) {
            if ((lastEvent != null) && (lastEvent != _lastHandledElement)) {
                SelectLogElementsWithSameTime(lastEvent.When_msec);
                _lastHandledElement = lastEvent;
            }
        }

        /// <summary>
        /// Matches by whole second: an event at 12,750 ms selects every entry from 12,000 to 12,999
        /// ms.
        /// </summary>
        private void SelectLogElementsWithSameTime(int milliSeconds) {
            var lastEventTime = TimeSpan.FromMilliseconds(milliSeconds);
            List<LogElementType> result = LogEntries.Where(item => Math.Floor(TimeSpan.FromMilliseconds(item.When_msec).TotalSeconds) == Math.Floor(lastEventTime.TotalSeconds)).ToList();

            SelectedLogItems = result;
        }

        /// <summary>
        /// Moves the timeline to the entry and pauses playback; does nothing without an entry or a
        /// log.
        /// </summary>
        public void SetTimeLine(LogElementType logItem) {
            if ((logItem == null) || (_logFile == null)) return;
            _events.Publish(new TimeLineTimeChangeMessage { When_Msec = logItem.When_msec, Pause = true });
        }

        /// <summary>
        /// The value must not be null, because SessionCol is read; the first session is selected
        /// when there is one, otherwise the index becomes -1.
        /// </summary>
        public CPRCardData CPRCardData {
            get { return _cprCardData; }
            set {
                _cprCardData = value;
                if (_cprCardData.SessionCol.Count > 0) {
                    sessionIndex = 0;
                } else {
                    sessionIndex = -1;
                }
                NotifyOfPropertyChange(() => CPRCardData);
                Notify();
            }
        }

        public bool CPRCardDataLoaded {
            get { return _cprCardDataLoaded; }
            set {
                _cprCardDataLoaded = value;
                NotifyOfPropertyChange(() => CPRCardDataLoaded);
            }
        }

        /// <summary>
        /// Only publishes the request; another handler performs the import.
        /// </summary>
        public void ImportCPRCardData() {
            _events.Publish(new ImportCPRCardDataMessage());
        }

        public void ScoreCardChangeTemplate() {
            Globals.ToastNotification.ShowMessage("Not implemented...", timeoutSeconds: 5);
        }

        public void ScoreCardOverride() {
            Globals.ToastNotification.ShowMessage("Not implemented...", timeoutSeconds: 5);
        }

        /// <summary>
        /// Defines showPrintWindowScoreCard in the host page once, guarded by typeof, then calls it
        /// to open a window, write the HTML, call its prepareDocument and print; errors from the
        /// call are ignored.
        /// </summary>
        public void ScoreCardPrint() {
            var html = ScoreCardHtml;
            StringBuilder js = new StringBuilder();
            js.Append("if (typeof showPrintWindowScoreCard === 'undefined') {var showPrintWindowScoreCard = function (html) {");
            js.Append(Environment.NewLine);
            js.Append("var win = window.open()");
            js.Append(Environment.NewLine);
            js.Append("win.document.write(html)");
            js.Append(Environment.NewLine);
            js.Append("win.document.close()");
            js.Append(Environment.NewLine);
            js.Append("win.prepareDocument()");
            js.Append(Environment.NewLine);
            js.Append("win.print()");
            js.Append(Environment.NewLine);
            js.Append(" }}");
            HtmlPage.Window.Eval(js.ToString());
            try {
                var res = HtmlPage.Window.Invoke("showPrintWindowScoreCard", html);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Builds the report from the sorted current entries and filter level, then opens a centred
        /// 777 by 799 window; the random number in the window name lets later prints open new
        /// windows instead of reusing one, and errors are logged.
        /// </summary>
        public void EventLogPrint() {
            var html = SimulationReport.GenerateReport(this.LogEntries, this.LogFile, this.SimulationActivityFile, SelectedLogFilterLevel);
            StringBuilder js = new StringBuilder();
            js.Append("if (typeof showPrintWindowSimView === 'undefined') {var showPrintWindowSimView = function (html) {");
            js.Append(Environment.NewLine);
            js.Append("var w= 777");
            js.Append(Environment.NewLine);
            js.Append("var h= 799");
            js.Append(Environment.NewLine);
            js.Append("var left = (screen.width / 2) - (w / 2)");
            js.Append(Environment.NewLine);
            js.Append("var top = (screen.height / 2) - (h / 2)");
            js.Append(Environment.NewLine);
            js.Append("var windowId = Math.floor(Math.random() * 1000)");
            js.Append(Environment.NewLine);
            js.Append("var win = window.open('', 'SimulationReport' + windowId, 'top=' + top + ',left=' + left + ',toolbar=no,status=no,menubar=no,scrollbars=yes,width=' + w + ',height=' + h + '')");
            js.Append(Environment.NewLine);
            js.Append("win.document.write(html)");
            js.Append(Environment.NewLine);
            js.Append(" win.document.close()");
            js.Append(Environment.NewLine);
            js.Append(" }}");
            HtmlPage.Window.Eval(js.ToString());
            try {
                var res = HtmlPage.Window.Invoke("showPrintWindowSimView", html);
            } catch (Exception ex) {
                LoggerManager.LogException(ex);
            }
        }

        /// <summary>
        /// Clamps sessionIndex into range: with three sessions an index of 5 returns the third
        /// session and -1 returns the first.
        /// </summary>
        public SessionType Session {
            get {
                if ((CPRCardData == null) || (CPRCardData.SessionCol.Count == 0)) return null;
                int index;
                if (sessionIndex >= CPRCardData.SessionCol.Count) { index = CPRCardData.SessionCol.Count - 1; }
                else { if (sessionIndex < 0) { index = 0; } else { index = sessionIndex; } }
                return CPRCardData.SessionCol[index];
            }
        }

        public bool HasPreviousCPRCardSession {
            get { return sessionIndex > 0; }
        }

        /// <summary>
        /// False when there is no CPR card data, so Next is disabled.
        /// </summary>
        public bool HasNextCPRCardSession {
            get { if (CPRCardData == null) return false; return sessionIndex < (CPRCardData.SessionCol.Count - 1); }
        }

        /// <summary>
        /// Raises every property derived from the current session; call it after any change to
        /// sessionIndex or CPRCardData.
        /// </summary>
        private void Notify() {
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
        /// Stops at the first session.
        /// </summary>
        public void PreviousCPRCardSession() {
            if (sessionIndex > 0) { sessionIndex--; }
            Notify();
        }

        /// <summary>
        /// Stops at the last session; with no card data the index returns to -1.
        /// </summary>
        public void NextCPRCardSession() {
            if (CPRCardData == null) { sessionIndex = -1; }
            else {
                if (sessionIndex < (CPRCardData.SessionCol.Count - 1)) { sessionIndex++; }
                else { sessionIndex = CPRCardData.SessionCol.Count - 1; }
            }
            Notify();
        }

        /// <summary>
        /// Ignores an unchanged value and raises both views, since CPRCardViewBasic is derived from
        /// this one.
        /// </summary>
        public bool CPRCardViewDetailed {
            get { return detailed; }
            set
			{
                if (value == detailed) return;
                detailed = value;
                NotifyOfPropertyChange(() => CPRCardViewDetailed);
                NotifyOfPropertyChange(() => CPRCardViewBasic);
            }
        }

        public bool CPRCardViewBasic {
            get { return !CPRCardViewDetailed; }
            set { CPRCardViewDetailed = !value; }
        }

        /// <summary>
        /// Short date and time use the current culture's formats; both are null without a session.
        /// </summary>
        public String Date {
            get {
                if (Session == null) return null;
                return Session.TimeStamp.AsDateTime.ToShortDateString();
            }
        }

        public String Time {
            get {
                if (Session == null) return null;
                return Session.TimeStamp.AsDateTime.ToShortTimeString();
            }
        }

        /// <summary>
        /// Reads null while the stored name is not valid; the setter skips an unchanged valid value
        /// and writes into SimulationActivityFile, which must not be null.
        /// </summary>
        public String ServerName {
            get {
                return SimulationActivityFile.IsValidServerName ? SimulationActivityFile.ServerName : null;
            }
            set {
                if (SimulationActivityFile.IsValidServerName && (value == SimulationActivityFile.ServerName)) return;

                SimulationActivityFile.ServerName = value;
                NotifyOfPropertyChange(() => ServerName);
            }
        }

        /// <summary>
        /// Same rules as ServerName, for the class name.
        /// </summary>
        public String ClassName {
            get {
                return SimulationActivityFile.IsValidClassName ? SimulationActivityFile.ClassName : null;
            }
            set {
                if (SimulationActivityFile.IsValidClassName && (value == SimulationActivityFile.ClassName)) return;

                SimulationActivityFile.ClassName = value;
                NotifyOfPropertyChange(() => ClassName);
            }
        }

        /// <summary>
        /// Same rules as ServerName, for the course name.
        /// </summary>
        public String CourseName {
            get {
                return SimulationActivityFile.IsValidCourseName ? SimulationActivityFile.CourseName : null;
            }
            set {
                if (SimulationActivityFile.IsValidCourseName && (value == SimulationActivityFile.CourseName)) return;

                SimulationActivityFile.CourseName = value;
                NotifyOfPropertyChange(() => CourseName);
            }
        }

        /// <summary>
        /// Wraps an enum value for a selection list; its display text comes from resources under
        /// the key built from the enum type name, an underscore and the value name.
        /// </summary>
        public class SessionItem<T> {
            public T Id;
            public string DisplayName { get { return Dramevan.Shared.AppResources.ResourceManager.GetString(Id.GetType().Name + "_" + Id.ToString()); } }
            public override string ToString() {
                return DisplayName;
            }
            /// <summary>
            /// Equality is by Id, so a new item from a getter such as Patient matches the item
            /// already in the list.
            /// </summary>
            public override bool Equals(object obj) {
                if (obj == null) return false;
                return (((SessionItem<T>)obj).Id.Equals(this.Id));
            }
            public override int GetHashCode() {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Builds a new collection on every read, one item per enum value.
        /// </summary>
        public ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType>> SessionTypeItems {
            get {
                ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType>> result = new ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType>>();
                foreach (var e in Zalrevel.UnifiedLogLib.Enumerations.EnumHelper.GetValues(typeof(Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType))) {
                    result.Add(new SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType> { Id = (Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType)e });
                }
                return result;
            }
        }

        /// <summary>
        /// Null without a session or a valid session type; the setter writes to the current session
        /// only when one exists.
        /// </summary>
        public SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType> SessionType {
            get {
                if ((Session == null) || !Session.IsValidSessionType) return null;
                return new SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SessionTypeType> { Id = Session.SessionTypeA };
            }
            set {
                if (Session != null) {
                    Session.SessionTypeA = value.Id;
                    NotifyOfPropertyChange(() => SessionType);
                }
            }
        }

        public ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.PatientType>> PatientItems {
            get {
                ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.PatientType>> result = new ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.PatientType>>();
                foreach (var e in Zalrevel.UnifiedLogLib.Enumerations.EnumHelper.GetValues(typeof(Zalrevel.CPRCardDataLib.Enumerations.PatientType))) {
                    result.Add(new SessionItem<Zalrevel.CPRCardDataLib.Enumerations.PatientType> { Id = (Zalrevel.CPRCardDataLib.Enumerations.PatientType)e });
                }
                return result;
            }
        }

        /// <summary>
        /// Same pattern as SessionType, for the patient value of the current session.
        /// </summary>
        public SessionItem<Zalrevel.CPRCardDataLib.Enumerations.PatientType> Patient {
            get {
                if ((Session == null) || !Session.IsValidPatient) return null;
                return new SessionItem<Zalrevel.CPRCardDataLib.Enumerations.PatientType> { Id = Session.Patient };
            }
            set {
                if (Session != null) {
                    Session.Patient = value.Id;
                    NotifyOfPropertyChange(() => Patient);
                }
            }
        }

        public ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SurfaceType>> SurfaceItems {
            get {
                ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SurfaceType>> result = new ObservableCollection<SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SurfaceType>>();
                foreach (var e in Zalrevel.UnifiedLogLib.Enumerations.EnumHelper.GetValues(typeof(Zalrevel.CPRCardDataLib.Enumerations.SurfaceType))) {
                    result.Add(new SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SurfaceType> { Id = (Zalrevel.CPRCardDataLib.Enumerations.SurfaceType)e });
                }
                return result;
            }
        }

        /// <summary>
        /// Same pattern as SessionType, for the surface value of the current session.
        /// </summary>
        public SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SurfaceType> Surface {
            get {
                if ((Session == null) || !Session.IsValidSurface) return null;
                return new SessionItem<Zalrevel.CPRCardDataLib.Enumerations.SurfaceType> { Id = Session.Surface };
            }
            set {
                if (Session != null) {
                    Session.Surface = value.Id;
                    NotifyOfPropertyChange(() => Surface);
                }
            }
        }

        /// <summary>
        /// One histogram bar: a range label and its count.
        /// </summary>
        public class Bin {
            public String Range { get; set; }
            public int Value { get; set; }
        }

        /// <summary>
        /// Reads six bins by position, so the depth collection must hold at least six values; an
        /// empty list is returned without a session.
        /// </summary>
        public List<Bin> DepthBins {
            get {
                List<Bin> result = new List<Bin>();
                if ((Session != null) && (Session.Depth_mmCol != null)) {
                    result.Add(new Bin { Range = "< 30", Value = Session.Depth_mmCol[0] });
                    result.Add(new Bin { Range = "30 < 40", Value = Session.Depth_mmCol[1] });
                    result.Add(new Bin { Range = "40 < 50", Value = Session.Depth_mmCol[2] });
                    result.Add(new Bin { Range = "50 < 60", Value = Session.Depth_mmCol[3] });
                    result.Add(new Bin { Range = "60 < 70", Value = Session.Depth_mmCol[4] });
                    result.Add(new Bin { Range = "> 70", Value = Session.Depth_mmCol[5] });
                }
                return result;
            }
        }


        /// <summary>
        /// Same six-bin layout as DepthBins, for compression rate.
        /// </summary>
        public List<Bin> RateBins {
            get {
                List<Bin> result = new List<Bin>();
                if ((Session != null) && (Session.Rate_perMinuteCol != null)) {
                    result.Add(new Bin { Range = "< 60", Value = Session.Rate_perMinuteCol[0] });
                    result.Add(new Bin { Range = "60 < 80", Value = Session.Rate_perMinuteCol[1] });
                    result.Add(new Bin { Range = "80 < 100", Value = Session.Rate_perMinuteCol[2] });
                    result.Add(new Bin { Range = "100 < 120", Value = Session.Rate_perMinuteCol[3] });
                    result.Add(new Bin { Range = "120 < 140", Value = Session.Rate_perMinuteCol[4] });
                    result.Add(new Bin { Range = "> 140", Value = Session.Rate_perMinuteCol[5] });
                }
                return result;
            }
        }

        /// <summary>
        /// Same six-bin layout as DepthBins, for pause length.
        /// </summary>
        public List<Bin> PauseBins {
            get {
                List<Bin> result = new List<Bin>();
                if ((Session != null) && (Session.PauseCol != null)) {
                    result.Add(new Bin { Range = "< 5", Value = Session.PauseCol[0] });
                    result.Add(new Bin { Range = "5 < 10", Value = Session.PauseCol[1] });
                    result.Add(new Bin { Range = "10 < 15", Value = Session.PauseCol[2] });
                    result.Add(new Bin { Range = "15 < 30", Value = Session.PauseCol[3] });
                    result.Add(new Bin { Range = "30 < 60", Value = Session.PauseCol[4] });
                    result.Add(new Bin { Range = "> 60", Value = Session.PauseCol[5] });
                }
                return result;
            }
        }

        /// <summary>
        /// Drops card episodes whose parsed time equals an existing session time, then shows a
        /// selection dialog; a timestamp that fails to parse becomes DateTime.MinValue.
        /// </summary>
        public void SelectEpisode(CardData cardData) {
            List<Episode> toDelete = new List<Episode>();
            if (CPRCardData != null) {
                foreach (var e in cardData.Episodes) {
                    bool existsInCardData = false;
                    foreach (var s in CPRCardData.SessionCol) {
                        DateTime date;
                        DateTime.TryParse(e.TimeStamp, out date);
                        if (s.TimeStamp.AsDateTime == date) { existsInCardData = true; break; }
                    }
                    if (existsInCardData) {
                        toDelete.Add(e);
                    }
                }
            }
            foreach (var e in toDelete) {
                cardData.Episodes.Remove(e);
            }

            SelectEpisodeViewModel svm;
            // The callback ignores an empty selection; otherwise it replaces CPRCardData with a
            // new object holding only the chosen episodes, and the index ends on the last one
            // added.
            svm = new SelectEpisodeViewModel(cardData, (selected) => {
                if (selected.Count() == 0) return;
                CPRCardData = new CPRCardData();
                CPRCardDataLoaded = true;
                foreach (var e in selected) {
                    DateTime date;
                    DateTime.TryParse(e.TimeStamp, out date);
                    var s = new SessionType {
                        CardNo = cardData.CardNo1,
                        TimeStamp = new XmlDateTime(date),
                        Cycles = e.SeriesTot,
                        Compressions = e.Compressions,
                        Duration_Seconds = e.Duration,
                        AverageDepth_mm = e.AvgDepth,
                        AverageRate_perMinute = e.AvgRate,
                        AdequateDepth_Percent = e.AdqDepth,
                        AdequateRate_Percent = e.AdqRate,
                        HandsOnTime_Seconds = e.FlowTime
                    };
                    foreach (var b in e.DepthBins) {
                        s.Depth_mmCol.Add(b);
                    }
                    foreach (var b in e.RateBins) {
                        s.Rate_perMinuteCol.Add(b);
                    }
                    foreach (var b in e.PauseBins) {
                        s.PauseCol.Add(b);
                    }
                    CPRCardData.SessionCol.Add(s);
                    sessionIndex = CPRCardData.SessionCol.Count - 1;
                }
                // The CPRCardData setter ran before any sessions were added, so Notify raises the
                // properties again once they are there.
                Notify();
            });
            Globals.WindowManager.ShowDialog(svm);
        }

        /// <summary>
        /// Video is hidden while this tab is selected and shown again when it is deselected.
        /// </summary>
        public bool ScoreCardTabSelected {
            get { return _scoreCardTabSelected; }
            set {
                _scoreCardTabSelected = value;
                ChangeVideoVisibility(!ScoreCardTabSelected);
                NotifyOfPropertyChange(() => ScoreCardTabSelected);
            }
        }

        public bool HighPerformaceCPRTabSelected {
            get { return _highPerformanceCPRTabSelected; }
            set {
                _highPerformanceCPRTabSelected = value;
                NotifyOfPropertyChange(() => HighPerformaceCPRTabSelected);
            }
        }

        /// <summary>
        /// Hides video the same way as the score-card tab, but raises no property notification.
        /// </summary>
        public bool BLSTabSelected {
            get { return _blsTabSelected; }
            set {
                _blsTabSelected = value;
                ChangeVideoVisibility(!BLSTabSelected);
            }
        }

        private void ChangeVideoVisibility(bool state) {
            _events.Publish(
        new VideoVisibleMessage {
            IsVisible = state
        });
        }


        /// <summary>
        /// True only when the simulation file lists at least one recording device.
        /// </summary>
        public bool HasRecordings {
            get {
                return SimulationActivityFile != null && SimulationActivityFile.Recordings != null &&
                       SimulationActivityFile.Recordings.DeviceCol.Count > 0;
            }
        }

        /// <summary>
        /// Sets the log's time range: invalid timestamps count as long.MaxValue so Min skips them,
        /// and when none is valid the earliest element's time comes from TimeHelper; the log must
        /// contain elements.
        /// </summary>
        public void InitializeLog() {
            long minTimeStamp = LogFile.LogElements.LogElementCol.Min(x => x.IsValidTimestamp ? x.Timestamp : long.MaxValue);
            if (minTimeStamp == long.MaxValue) {
                minTimeStamp = TimeHelper.GetLogElementTypeTimeStamp(LogFile.LogElements.LogElementCol.OrderBy(x => x.When_msec).FirstOrDefault(), LogFile, true);
            }

            // Timestamps are Windows file times, 100-nanosecond ticks since 1601 UTC.
            LogItemMinTime = DateTime.FromFileTimeUtc(minTimeStamp);

            // Without recordings the max time stays 0, which is what the add and edit dialogs
            // receive.
            if (!HasRecordings) {
                LogItemMaxTime = 0;
                return;
            }

            LogItemMaxTime = LogFile.LogElements.LogElementCol.Max(x => x.When_msec);
        }

        /// <summary>
        /// Rebuilds TimeHelper's table that maps log timestamps to timeline ticks, starting from
        /// the earliest valid timestamp plus the event-log offset.
        /// </summary>
        public void InitializeTimeStampToTicks(bool hasVitals = false) {
            var orderedList = LogFile.LogElements.LogElementCol.Where(x => x.IsValidTimestamp).OrderBy(x => x.Timestamp);
            TimeHelper.ClearTimeStampToTicks();
            if (orderedList.Count() > 0) {
                TimeHelper.InitializeAdjustedDateTime(orderedList.First().Timestamp + TimelineEventlogHelper.Offset, true);
                foreach (var log in orderedList) {
                    var tick = TimeHelper.ConvertToTimeLineTimeStamp(log.Timestamp + TimelineEventlogHelper.Offset);
                    // With vitals the tick is used as is; otherwise the mapper removes pauses, and
                    // the fast-forward seconds for that timestamp are added to give the adjusted
                    // tick.
                    var mapperTick = hasVitals ? tick : _mapper.MapTimeExcludePauses(tick, 1L);
                    var msec = log.When_msec;
                    var adjustedMapperTick = mapperTick + _mapper.FastforwardSeconds(log.Timestamp);
                    var hasFastforward = false;
                    var fastForwardTime = 0;
                    if (log.LogItem.FastForwardStart != null) {
                        hasFastforward = true;
                        fastForwardTime = log.LogItem.FastForwardStart.Seconds;
                    }

                    // Each entry keeps both ticks, the element's milliseconds and any fast-forward
                    // length; with no valid timestamps the table is only cleared.
                    TimeHelper.AddTimeStampToTicks(mapperTick, adjustedMapperTick, msec, hasFastforward, fastForwardTime);
                }
            }
        }

        /// <summary>
        /// Chooses what to print from the parent's selected tab heading: nothing for the BLS tab,
        /// the score card, the RQIT or HPCPR summary when loaded, and the event log for any other
        /// heading; without a parent nothing prints.
        /// </summary>
        public void Handle(PrintMessage message) {
            if (ParentModel != null) {
                if (ParentModel.SelectedTabHeading.CompareTo(Dramevan.Shared.AppResources.LogViewBLSResultTabHeaderTitle) == 0) {
                    return;
                }
                else {
                    if (ParentModel.SelectedTabHeading.CompareTo(Dramevan.Shared.AppResources.LogViewScoreCardTabHeaderTitle) == 0) {
                        ScoreCardPrint();
                    } else {
                        if (ParentModel.SelectedTabHeading.CompareTo(Dramevan.Shared.AppResources.LogViewRQITTabHeaderTitle) == 0) {
                            if (RQITSummaryReportResult != null) {
                               RQITSummaryReportResult.RQITSummaryPrint();
                            }
                        }
                        else {
                            if (ParentModel.SelectedTabHeading.CompareTo(Dramevan.Shared.AppResources.LogViewHPCPRTabHeaderTitle) == 0) {
                                if (HPCPRResult != null) {
                                    // The HPCPR print is queued on the dispatcher instead of
                                    // running inside this handler.
                                    Deployment.Current.Dispatcher.BeginInvoke(() => 
                                    HPCPRResult.HPCPRSummaryPrint());
                                }
                            }
                            else {
                                EventLogPrint();
                            }
                        }
                    }
                }
            }
        }
    }

}
