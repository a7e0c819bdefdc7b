/*
 * Drives a step-by-step debrief wizard over a scenario file and a session log, as a Caliburn.Micro
 * screen. Setting ScenarioFile turns the scenario's event views into an ordered list of
 * HPCPRCategory pages, each with checklist events. Setting LogFile then pre-selects answers from
 * events already in the log, so the scenario has to be assigned first. NextEvent and PreviousEvent
 * move _currentCategory and, within a category, between its performance summary and its checklist;
 * many bindable getters read _categories[_currentCategory], so they need at least one category.
 * Score and pause figures come from BLSResult, final UDV values or instructor feedback in the log.
 * SubmitResults writes the answers back into the log with derived timestamps, and
 * HPCPRSummaryPrint renders the same data as HTML in a browser pop-up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;
using System.Windows.Browser;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using LiquidTechnologies.Runtime.Net40;
using System.Windows.Media.Imaging;
using PrivoVio.Converters;
using System.Globalization;
using PrivoVio.Helpers;
using PrivoVio.Model;
using Dramevan.Shared;
using PrivoVio.Feed;
using PrivoVio.Messages;
using System.Windows.Controls;

namespace PrivoVio.ViewModels
{
    /// <summary>
    /// The MEF export lets the composition container create and hand out this view model by its
    /// concrete type; it listens for log-time and print messages through the Caliburn.Micro event
    /// aggregator.
    /// </summary>
    [Export(typeof(HPCPRViewModel))]
    public class HPCPRViewModel : Screen, IHandle<LogTimeChangeMessage>, IHandle<PrintMessage>
    {
        private const string StartCompressionsEvent = "{Zalrevel.Event.Start compressions}";
        private const string StartCompressions = "{Start compressions}";
        private const string DeliverShock = "{Deliver shock}";
        private const string DeliverShockSecondTime = "{Deliver shock, second time}";
        private const string DeliverShockThirdTime = "{Deliver shock, third time}";
        /// <summary>
        /// The aggregator used to publish video and timeline visibility, event-log refresh, upload
        /// and save messages; it is also exposed read-only through Events.
        /// </summary>
        private IEventAggregator _events;

        private IEventLibrary _eventLibrary;

        private IVideoMapper _mapper;
        /// <summary>
        /// Optional owner that supplies the simulation name, pass/fail decision, minimum-score UDV
        /// ids, toolbar state and scorecard display. SimulationName and ShowScorecard tolerate
        /// null. PassFailText (once BLSResult is set), both minimum-score texts and SubmitResults
        /// call into it directly, so they need a parent.
        /// </summary>
        private DebriefViewModel _parentModel;

        #region Private fields
        /// <summary>
        /// Flat list of every included enum event across all categories, in scenario order, holding
        /// the same instances that sit in each category's Events list. SaveEvent indexes it with
        /// CurrentEvent. It is created lazily on first parse and is only ever appended to.
        /// </summary>
        private List<HPCPREvent> _simulationEvents;

        /// <summary>
        /// One entry per scenario category, in the order ParseScenarioFile met them;
        /// _currentCategory indexes into it, and the final entry may be a Submit page.
        /// </summary>
        private List<HPCPRCategory> _categories = new List<HPCPRCategory>();
            
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #region Constructor
        /// <summary>
        /// Only stores the dependencies; no categories exist until ScenarioFile is assigned, and no
        /// selections until LogFile is assigned after that.
        /// </summary>
        public HPCPRViewModel(IEventAggregator events, IEventLibrary eventLibrary, IVideoMapper mapper, DebriefViewModel parentModel = null)
        {
            _events = events;
            _eventLibrary = eventLibrary;
            _mapper = mapper;
            _parentModel = parentModel;
        }
        #endregion
        public IEventAggregator Events
        {
            get { return _events; }
        }

        /// <summary>
        /// Refreshes the active/completed flags from the current position first, then returns a new
        /// list without Submit pages. For example, with four categories where the last is Submit
        /// and _currentCategory is 1, categories 0 and 1 are marked active, only 0 is completed,
        /// and three entries are returned.
        /// </summary>
        public List<HPCPRCategory> Categories
        {
            get
            {
                UpdateCategories();
                List<HPCPRCategory> list = new List<HPCPRCategory>();
                foreach (HPCPRCategory cat in _categories)
                {
                    if (cat.PerformanceType != HPCPRPerformanceType.Submit)
                    {
                        list.Add(cat);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Rebuilt from the log on every read; building it also stores the list on every category
        /// whose type is CCFInfoGraphicAndShockTimes.
        /// </summary>
        public List<HPCPRShock> Shocks
        {
            get { return GetShocks(); }
        }

        /// <summary>
        /// Falls back to 0 while no BLS result has been assigned, so the start page and the printed
        /// circle show 0%.
        /// </summary>
        public double OverallScore
        {
            get 
            {
                if (BLSResult != null)
                {
                    return BLSResult.OverallScore;
                }
                else
                    return 0;
            }
        }

        private XmlDateTime _created;
        /// <summary>
        /// Raw creation time of the session; the printed report converts it to local time, and a
        /// failed conversion leaves the date cell empty.
        /// </summary>
        public XmlDateTime Created
        {
            get { return _created; }
            set { _created = value; }
        }

        /// <summary>
        /// Read through the parent's log view; null when the view model was built without a parent.
        /// </summary>
        public string SimulationName
        {
            get 
            {
                if (_parentModel != null)
                    return _parentModel.LogView.SimulationActivityFile.SimulationName;
                else
                    return null;
            }
        }

        /// <summary>
        /// Pass-through to the log's participant list, so reading or writing it needs LogFile to be
        /// set; LogFile's setter raises the change notification for it.
        /// </summary>
        public ParticipantsType Students
        {
            get
            {
                return LogFile.Students;
            }
            set
            {
                LogFile.Students = value;
            }
        }

        private BLSResultViewModel _blsResult;
        /// <summary>
        /// The same result object is handed to every category so each page's infographic can bind
        /// to it. All derived properties (skill texts, scores, pass/fail) are then notified,
        /// because their getters compute from BLSResult and do not cache anything.
        /// </summary>
        public BLSResultViewModel BLSResult
        {
            get { return _blsResult; }
            set
            {
                _blsResult = value;
                if (_categories != null)
                {
                    foreach (HPCPRCategory cat in _categories)
                    {
                        cat.BLSResult = value;
                    }
                }
                NotifyOfPropertyChange(() => BLSResult);
                NotifyOfPropertyChange(() => StrongestSkillsText);
                NotifyOfPropertyChange(() => WeakestSkillsText);
                NotifyOfPropertyChange(() => OverallScore);
                NotifyOfPropertyChange(() => CompressionScore);
                NotifyOfPropertyChange(() => VentilationScore);
                NotifyOfPropertyChange(() => FlowFractionScore);
                NotifyOfPropertyChange(() => PassFailText);
            }
        }

        private ScenarioFile _scenarioFile;
        /// <summary>
        /// Every assignment of a non-null file parses it again; ParseScenarioFile appends to
        /// _categories and _simulationEvents without clearing them, so assigning a second file adds
        /// a second set of categories after the first.
        /// </summary>
        public ScenarioFile ScenarioFile 
        {
            get { return _scenarioFile; }
            set
            {
                _scenarioFile = value;
                ParseScenarioFile();
                NotifyOfPropertyChange(() => ScenarioFile);
            }
        }

        private Log _logFile;
        /// <summary>
        /// Assigning the log marks enum values that already appear as logged events.
        /// UpdateHPCPREvents walks _categories, so this only has an effect when ScenarioFile was
        /// assigned before.
        /// </summary>
        public Log LogFile
        {
            get { return _logFile; }
            set
            {
                _logFile = value;
                UpdateHPCPREvents();
                NotifyOfPropertyChange(() => LogFile);
                NotifyOfPropertyChange(() => Students);
            }
        }

        public DebriefViewModel ParentModel
        {
            get { return _parentModel; }
        }

        /// <summary>
        /// Index into _simulationEvents naming the event that SaveEvent writes; it is separate from
        /// the category index the wizard moves.
        /// </summary>
        private int _currentEvent = 0;

        /// <summary>
        /// Wizard position within _categories, moved by NextEvent and PreviousEvent and read by
        /// almost every page-level getter.
        /// </summary>
        private int _currentCategory = 0;

        public int CurrentEvent
        {
            get { return _currentEvent; }
            set
            {
                _currentEvent = value;
                NotifyOfPropertyChange(() => CurrentEvent);
            }
        }

        /// <summary>
        /// Prefers the first log element carrying final UDV values and reads its "longestCompPause"
        /// entry. Only when no such element exists does it scan instructor feedback and keep the
        /// largest reported value. Each read also copies the rounded result into every category.
        /// </summary>
        public int LongestPause
        {
            get
            {
                decimal value = 0;
                // Only the first element with FinalUdvValues is consulted. If it has no
                // "longestCompPause" entry or the value does not parse, the result stays 0 and the
                // feedback scan is not tried.
                LogElementType logElement = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();
                if (logElement != null)
                {
                    UserDefinedVariableType udv = logElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == "longestCompPause").FirstOrDefault();
                    decimal parsedValue = 0;
                    if (udv != null && decimal.TryParse(udv.Value, out parsedValue))
                    {
                        value = parsedValue;
                    }
                }
                else
                {
                    // Fallback source: every feedback whose arguments have a value containing
                    // "longestCompPause" contributes the value of its argument named like
                    // "VariableValue". For example, entries of 4.4 and 7.6 give 7.6.
                    List<LogElementType> instructorFeedbackList = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.InstructorFeedback != null).ToList();
                    foreach (LogElementType feedback in instructorFeedbackList)
                    {
                        if (feedback.LogItem.InstructorFeedback.Arguments != null)
                        {
                            NameValueType feedbackValue = feedback.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(x => x.Value.Contains("longestCompPause")).FirstOrDefault();
                            if (feedbackValue != null)
                            {
                                decimal pauseValue = 0;
                                if (decimal.TryParse(feedback.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(x => x.Name.Contains("VariableValue")).FirstOrDefault().Value, out pauseValue))
                                {
                                    if (pauseValue > value)
                                    {
                                        value = pauseValue;
                                    }
                                }
                            }
                        }
                    }
                }

                foreach (HPCPRCategory category in _categories)
                {
                    // Math.Round uses banker's rounding by default, so 7.6 becomes 8, 2.5 becomes
                    // 2 and 3.5 becomes 4.
                    category.LongestPause = (int)Math.Round(value);
                }
                return (int)Math.Round(value);
            }
        }

        private bool _showStartPage = true;
        /// <summary>
        /// Reading this property has a side effect: it publishes a video visibility message,
        /// showing the video only while both the start page and the submit page are hidden.
        /// </summary>
        public bool ShowStartPage
        {
            get 
            {
                // Reads the _showSubmitPage field rather than the ShowSubmitPage property, because
                // that property's getter reads ShowStartPage and the two getters would call each
                // other without end.
                if (_showStartPage == false && _showSubmitPage == false)
                {
                    ChangeVideoVisibility(true);
                }
                else
                {
                    ChangeVideoVisibility(false);
                }
                return _showStartPage; 
            }
            set
            {
                _showStartPage = value;
                NotifyOfPropertyChange(() => ShowStartPage);
            }
        }

        private bool _showEventWizard;
        /// <summary>
        /// Once the wizard is showing, reading this flag also clears the start-page field, without
        /// raising a notification for ShowStartPage.
        /// </summary>
        public bool ShowEventWizard
        {
            get 
            {
                if (_showEventWizard == true)
                {
                    _showStartPage = false;
                }
                return _showEventWizard; 
            }
            set
            {
                _showEventWizard = value;
                NotifyOfPropertyChange(() => ShowEventWizard);
            }
        }

        private bool _showSubmitPage = false;
        /// <summary>
        /// The getter latches the flag to true as soon as both the start page and the wizard are
        /// off, and it stays true until a setter or PreviousEvent clears the field. Reading it goes
        /// through ShowStartPage, so it also publishes a video visibility message.
        /// </summary>
        public bool ShowSubmitPage
        {
            get
            {
                if (ShowStartPage == false && ShowEventWizard == false)
                {
                    _showSubmitPage = true;
                }
                return _showSubmitPage;
            }
            set
            {
                _showSubmitPage = value;
                NotifyOfPropertyChange(() => ShowSubmitPage);
            }
        }

        public bool IsSessionPassed { get; set; }

        /// <summary>
        /// Empty until a BLS result exists; after that the parent decides between the passed and
        /// did-not-pass resource texts.
        /// </summary>
        public string PassFailText
        {
            get 
            {
                if (BLSResult != null)
                {
                    if (_parentModel.IsSessionPassedOrFailed())
                    {
                        return AppResources.HPCPRStartPassedText;
                    }
                    else
                    {
                        return AppResources.HPCPRStartDidNotPassText;
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The UDV id to look up comes from the parent. A value that does not parse as an integer
        /// is shown as 0, while a missing UDV or a log without final values yields an empty string.
        /// </summary>
        public string CPRScoreMinimumText
        {
            get
            {
                LogElementType logElement = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();
                if (logElement != null)
                {
                    UserDefinedVariableType udv = logElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == _parentModel.GetCPRScoreMinimumPass()).FirstOrDefault();
                    if (udv != null)
                    {
                        int value = 0;
                        int.TryParse(udv.Value, out value);
                        return string.Format(AppResources.HPCPRCPRScoreMinimumText, value);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same lookup as CPRScoreMinimumText, but it takes its UDV id from the parent's CCF
        /// minimum and formats it with the CCF text.
        /// </summary>
        public string CCFScoreMinimumText
        {
            get
            {
                LogElementType logElement = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();
                if (logElement != null)
                {
                    UserDefinedVariableType udv = logElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == _parentModel.GetCCFScoreMinimumPass()).FirstOrDefault();
                    if (udv != null)
                    {
                        int value = 0;
                        int.TryParse(udv.Value, out value);
                        return string.Format(AppResources.HPCPRCCFScoreMinimumText, value);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Each category shows either its performance summary or its "do now" checklist, so this is
        /// simply the inverse of ShowSummary.
        /// </summary>
        public bool ShowDoNow
        {
            get
            {
                return !ShowSummary;
            }
        }

        /// <summary>
        /// Hidden only on the last category. With five categories it shows for indices 0 to 3.
        /// </summary>
        public bool ShowNextButton
        {
            get 
            {
                if (_currentCategory < (_categories.Count-1))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same condition as the guard in PreviousEvent: going back is offered past the first
        /// category, or on the first category once its summary page has been left for the
        /// checklist.
        /// </summary>
        public bool ShowPreviousButton
        {
            get
            {
                if (_currentCategory > 0 || _categories[_currentCategory].ShowPerformanceSummary == false)
                {
                    return true;
                }
                return false;
            }
        }

        public bool ShowSummary
        {
            get { return ShowSummaryPage(); }
        }

        public string StrongestSkillsText
        {
            get
            {
                return GetStrongestSkillsText();
            }
        }

        public string WeakestSkillsText
        {
            get
            {
                return GetWeakestSkillsText();
            }
        }

        public string CompressionScore
        {
            get
            {
                if (BLSResult != null)
                {
                    return string.Format("{0}%", BLSResult.CompOverallScore);
                }
                else
                    return "0";
            }
        }

        public string VentilationScore
        {
            get
            {
                if (BLSResult != null)
                {
                    return string.Format("{0}%", BLSResult.VentOverallScore);
                }
                else
                    return "0";
            }
        }

        public string FlowFractionScore
        {
            get 
            {
                if (BLSResult != null)
                {
                    return BLSResult.FlowTimePercentage.ToString();
                }
                else
                    return "0";
            }
        }

        /// <summary>
        /// This and the following page-level getters index _categories[_currentCategory] directly,
        /// so they need ScenarioFile to have produced at least one category.
        /// </summary>
        public string CategoryName
        {
            get { return _categories[_currentCategory].CategoryDisplayName; }
        }

        public string TargetHeaderText
        {
            get { return _categories[_currentCategory].TargetHeaderText; }
        }

        /// <summary>
        /// Splits the target text into one entry per line; returns null rather than an empty array
        /// when the category has no target text.
        /// </summary>
        public string[] TargetItems
        {
            get
            {
                string target = _categories[_currentCategory].TargetText;
                if (string.IsNullOrEmpty(target) == false)
                    return target.Split('\n');
                else
                    return null;
            }
        }

        public string PerformanceHeaderText
        {
            get { return _categories[_currentCategory].PerformanceHeaderText; }
        }

        /// <summary>
        /// Substitutes placeholders and writes the result back into the category, so later reads,
        /// including the printed report, see the substituted text. Text that still contains a brace
        /// is processed again on each read.
        /// </summary>
        public string PerformanceText
        {
            get 
            {
                if (string.IsNullOrEmpty(_categories[_currentCategory].PerformanceText) == false)
                {
                    _categories[_currentCategory].PerformanceText = ReplaceVariablesInPerformanceText(_categories[_currentCategory].PerformanceText);
                    return _categories[_currentCategory].PerformanceText;
                }
                return _categories[_currentCategory].PerformanceText; }
        }

        public string DoNowHeaderText
        {
            get { return _categories[_currentCategory].DoNowHeaderText; }
        }

        /// <summary>
        /// String.Split always returns at least one element, so for non-null text the first line
        /// (or the whole text if it has no newline) is returned.
        /// </summary>
        public string DoNowFirstLine
        {
            get
            {
                string[] doNowItems = _categories[_currentCategory].DoNowText.Split('\n');
                if (doNowItems.Length > 0)
                {
                    return doNowItems[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the lines after the first, or null when there is only one. For "A\nB\nC",
        /// DoNowFirstLine gives "A" and this gives ["B","C"].
        /// </summary>
        public string[] DoNowItems
        {
            get
            {
                string[] doNowItems = _categories[_currentCategory].DoNowText.Split('\n');
                if (doNowItems.Length > 1)
                {
                    return doNowItems.Skip(1).ToArray();
                }
                return null;
            }
        }

        public List<HPCPREvent> EnumEvents
        {
            get { return _categories[_currentCategory].Events; }
        }

        public bool ShowPerformanceText
        {
            get 
            {
                return string.IsNullOrEmpty(_categories[_currentCategory].PerformanceText) == false;
            }
        }

        public bool ShowCompInfoGraphic
        {
            get
            {
                return _categories[_currentCategory].PerformanceType == HPCPRPerformanceType.CompInfoGraphic;
            }
        }

        public bool ShowVentInfoGraphic
        {
            get
            {
                return _categories[_currentCategory].PerformanceType == HPCPRPerformanceType.VentInfoGraphic;
            }
        }

        /// <summary>
        /// True for both CCF types, so the shared fraction graphic appears for each of them;
        /// ShowCCFInfographicAndShockTimes adds the shock table only for the second type.
        /// </summary>
        public bool ShowCCFInfographic
        {
            get
            {
                return (_categories[_currentCategory].PerformanceType == HPCPRPerformanceType.CCFInfoGraphic || _categories[_currentCategory].PerformanceType == HPCPRPerformanceType.CCFInfoGraphicAndShockTimes);
            }
        }

        public bool ShowCCFInfographicAndShockTimes
        {
            get
            {
                return (_categories[_currentCategory].PerformanceType == HPCPRPerformanceType.CCFInfoGraphicAndShockTimes);
            }
        }

        /// <summary>
        /// The checklist ("did you") section only appears when the scenario gave this category at
        /// least one included enum event.
        /// </summary>
        public bool ShowDidYouSection
        {
            get
            {
                return _categories[_currentCategory].Events.Count > 0;
            }
        }

        /// <summary>
        /// The disabled arrow is used only on a checklist page where not every event has an answer;
        /// on a summary page the enabled arrow is always returned. Reading NextButtonEnabled here
        /// also recomputes it.
        /// </summary>
        public BitmapImage NextButtonArrowImagePath
        {
            get 
            {
                if (ShowDoNow)
                {
                    if (NextButtonEnabled)
                    {
                        return new BitmapImage(new Uri("/PrivoVio;component/Images/Arrow_Continue.png", UriKind.Relative));
                    }
                    else
                    {
                        return new BitmapImage(new Uri("/PrivoVio;component/Images/Arrow_Continue_Disabled.png", UriKind.Relative));
                    }
                }
                return new BitmapImage(new Uri("/PrivoVio;component/Images/Arrow_Continue.png", UriKind.Relative));
            }
        }

        /// <summary>
        /// True means the active colour; it mirrors the arrow choice: active on summary pages, or
        /// on a checklist page once it is complete.
        /// </summary>
        public bool NextButtonForegroundColor
        {
            get
            {
                if (ShowDoNow == false || NextButtonEnabled)
                {
                    return true;
                }
                return false;
            }
        }

        private bool _nextButtonEnabled = false;
        /// <summary>
        /// On a summary page the button is forced on. On a checklist page the getter recomputes the
        /// flag from the current selections, so a value set through the setter lasts only until the
        /// next read.
        /// </summary>
        public bool NextButtonEnabled 
        {
            get 
            {
                if (ShowSummary)
                {
                    _nextButtonEnabled = true;
                }
                else
                {
                    EnableDisableContinueButton();
                }
                return _nextButtonEnabled; 
            }
            set 
            { 
                _nextButtonEnabled = value; 
            }
        }

        /// <summary>
        /// Called when a checkbox changes; calls for a category other than the current one are
        /// ignored. Within the matching event, checking a value deselects every other value, so it
        /// behaves like a radio group, while unchecking clears only that value. With values
        /// Yes/No/NA, checking No clears Yes and NA; unchecking No leaves nothing selected and
        /// disables Continue.
        /// </summary>
        public void UpdateEnumEvents(string categoryName, string eventId, string value, bool isChecked)
        {
            if (_categories[_currentCategory].CategoryDisplayName == categoryName)
            {
                foreach (HPCPREvent evt in _categories[_currentCategory].Events)
                {
                    if (evt.EventId == eventId)
                    {
                        foreach (EnumValue item in evt.EnumValues)
                        {
                            if (item.Value == value)
                            {
                                item.IsSelected = isChecked;
                            }
                            if (isChecked == true)
                            {
                                if (item.Value != value)
                                {
                                    item.IsSelected = !isChecked;
                                }
                            }
                        }
                        // Event ids are treated as unique within a category, so the search stops
                        // at the first match.
                        break;
                    }                
                }

                // Recomputes the flag before notifying so the bound button, arrow image and colour
                // all reflect the new selection together.
                EnableDisableContinueButton();
                NotifyOfPropertyChange(() => NextButtonEnabled);
                NotifyOfPropertyChange(() => NextButtonArrowImagePath);
                NotifyOfPropertyChange(() => NextButtonForegroundColor);
            }
        }

        /// <summary>
        /// Enables Continue only when every event in the current category has at least one selected
        /// value. A category without events leaves the flag true.
        /// </summary>
        private void EnableDisableContinueButton()
        {
            bool isSelected = true;
            foreach (HPCPREvent evt in _categories[_currentCategory].Events)
            {
                if (evt.EnumValues.Where(x => x.IsSelected == true).FirstOrDefault() == null)
                {
                    isSelected = false;
                    break;
                }
            }

            if (isSelected == true)
            {
                _nextButtonEnabled = true;
            }
            else
            {
                _nextButtonEnabled = false;
            }
        }

        /// <summary>
        /// Set to true after every navigation step and notified so the view can react; nothing here
        /// sets it back to false.
        /// </summary>
        public bool ResetScrollViewer 
        { 
            get 
            {
                return _resetScrollViewer;
            } 
            set 
            {
                _resetScrollViewer = value;
                NotifyOfPropertyChange(() => ResetScrollViewer);
            } 
        }

        private bool _resetScrollViewer = false;

        /// <summary>
        /// The video control is not touched directly; visibility is published as a message to
        /// whichever component subscribes.
        /// </summary>
        public void ChangeVideoVisibility(bool state)
        {
             _events.Publish(new VideoVisibleMessage { IsVisible = state });
        }

        public void ChangeTimeLineVisibility(bool isVisible)
        {
            _events.Publish(new TimeLineVisibleMessage { IsVisible = isVisible });
        }

        /// <summary>
        /// Writes the answer for _simulationEvents[CurrentEvent] into the log. If the log has no
        /// element with that event id, a new element is created, placed by time and given a derived
        /// timestamp. Otherwise the existing element's values are overwritten. Either way an
        /// event-log refresh message is published.
        /// </summary>
        public void SaveEvent()
        {
            try
            {
                var logItemSim = from x in _logFile.LogElements.LogElementCol
                                 where (x.LogItem.event_ != null && x.LogItem.event_.EventId.Equals(_simulationEvents[this.CurrentEvent].EventId))
                                 select x;
                if (logItemSim.Count() == 0)
                {
                    // A new element gets an id one above the current maximum and the time held in
                    // _lastWhen_msec, which is 0 unless the FirstCompTime fallback in
                    // ReplaceVariablesInPerformanceText has set it.
                    LogElementType log = new LogElementType()
                    {
                        Id = GetNewLogID(),
                        When_msec = _lastWhen_msec,
                        LogItem = new AnyLogItemType()
                    };
                    log.LogItem.event_ = new Zalrevel.UnifiedLogLib.EventType();
                    log.LogItem.event_.EventId = _simulationEvents[this.CurrentEvent].EventId;
                    log.LogItem.event_.Alias = _simulationEvents[this.CurrentEvent].EventAlias;

                    foreach (EnumValue item in _simulationEvents[this.CurrentEvent].EnumValues)
                    {
                        if (item.IsSelected == true)
                        {
                            log.LogItem.event_.EventValueCol.Add(item.Value);
                        }
                    }

                    log.EditStatus = EditStatusEnum.new_;
                    int index = 0;

                    // Inserts before the earliest element whose time is at or after the new one,
                    // so it lands ahead of elements with an equal time; when none exists it is
                    // appended. SaveEvents uses a strict comparison here instead.
                    LogElementType whenLogElement = _logFile.LogElements.LogElementCol.Where(x => x != log && x.When_msec >= log.When_msec).OrderBy(x => x.When_msec).FirstOrDefault();
                    index = _logFile.LogElements.LogElementCol.IndexOf(whenLogElement);

                    if (index >= 0)
                    {
                        _logFile.LogElements.LogElementCol.Insert(index, log);
                    }
                    else
                    {
                        _logFile.LogElements.LogElementCol.Add(log);
                    }

                    // EditStatus was set to new_ just above, so PostInit always runs for a newly
                    // inserted element.
                    if (log.EditStatus == EditStatusEnum.new_)
                        _logFile.PostInit();

                    int logIndex = _logFile.LogElements.LogElementCol.IndexOf(log);
                    int logCount = _logFile.LogElements.LogElementCol.Count() - 1;

                    // The timestamp depends on position: between two neighbours it is
                    // interpolated, at the start it is extrapolated back from the second element,
                    // and at the end forward from the previous one.
                    if (logIndex > 0 && logIndex < logCount)
                    {
                        LogElementType addLogElement = log;
                        LogElementType logBefore = _logFile.LogElements.LogElementCol[logIndex - 1];
                        LogElementType logAfter = _logFile.LogElements.LogElementCol[logIndex + 1];

                        // When either neighbour lacks a valid timestamp, the new element's
                        // timestamp is left unset.
                        if (logAfter.IsValidTimestamp && logBefore.IsValidTimestamp)
                        {
                            // Times are compared in whole 100 ms units. If the neighbours are less
                            // than 100 ms apart the divisor would be zero, so the later
                            // neighbour's timestamp is copied instead.
                            if (((logAfter.When_msec - logBefore.When_msec) / 100) != 0)
                            {
                                // Linear interpolation, multiplying before dividing to keep
                                // precision. Before at 1000 ms with timestamp T, after at 3000 ms
                                // with T+20,000,000 (file-time ticks are 100 ns, so 2 s), new at
                                // 2000 ms: T + 10 × 20,000,000 / 20 = T + 10,000,000.
                                long calculatedTimestamp = logBefore.Timestamp + ((addLogElement.When_msec - logBefore.When_msec) / 100) * (logAfter.Timestamp - logBefore.Timestamp) / ((logAfter.When_msec - logBefore.When_msec) / 100);
                                log.Timestamp = calculatedTimestamp;
                            }
                            else
                            {
                                log.Timestamp = logAfter.Timestamp;
                            }
                        }
                    }
                    else
                    {
                        // At the front of the list the second element serves as the reference.
                        // When the new element is the only one, the count check fails and no
                        // timestamp is set.
                        if (logIndex == 0)
                        {
                            if (_logFile.LogElements.LogElementCol.Count >= 2)
                            {
                                LogElementType logTime = _logFile.LogElements.LogElementCol[1];
                                // Timestamp is handled as a Windows file time. The millisecond
                                // difference is negative here, because the new element is earlier
                                // than its reference, so the time is moved back.
                                DateTime time = DateTime.FromFileTimeUtc(logTime.Timestamp);
                                time = time.AddMilliseconds(log.When_msec - logTime.When_msec);
                                log.Timestamp = time.ToFileTimeUtc();
                            }
                        }
                        else if (logIndex == logCount)
                        {
                            // At the end of the list the previous element is the reference and the
                            // difference moves the time forward.
                            LogElementType logTime = _logFile.LogElements.LogElementCol[logIndex - 1];
                            DateTime time = DateTime.FromFileTimeUtc(logTime.Timestamp);
                            time = time.AddMilliseconds(log.When_msec - logTime.When_msec);
                            log.Timestamp = time.ToFileTimeUtc();
                        }
                    }
                }
                else
                {
                    // For an event already in the log, the values are cleared and replaced once
                    // per selected item, so when several are selected only the last survives. When
                    // nothing is selected, the logged values stay as they were.
                    if (_simulationEvents[this.CurrentEvent].EnumValues != null)
                    {
                        foreach (EnumValue item in _simulationEvents[this.CurrentEvent].EnumValues)
                        {
                            if (item.IsSelected == true)
                            {
                                logItemSim.ElementAt(0).LogItem.event_.EventValueCol.Clear();
                                logItemSim.ElementAt(0).LogItem.event_.EventValueCol.Add(item.Value);
                            }
                        }
                    }
                }

                _events.Publish(new UpdateUIMessage { UIDataTypes = UIDataType.EventLog});
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same create-or-update logic as SaveEvent, applied to every event of every category;
        /// SubmitResults runs it before saving or uploading.
        /// </summary>
        public void SaveEvents()
        {
            try
            {
                foreach (HPCPRCategory cat in _categories)
                {
                    foreach (HPCPREvent item in cat.Events)
                    {
                        var logItemSim = from x in _logFile.LogElements.LogElementCol
                                         where (x.LogItem.event_ != null && x.LogItem.event_.EventId.Equals(item.EventId))
                                         select x;

                        // Each new element again gets the next id above the maximum and the shared
                        // _lastWhen_msec time, so all events created in one pass carry the same
                        // time.
                        if (logItemSim.Count() == 0)
                        {
                            LogElementType log = new LogElementType()
                            {
                                Id = GetNewLogID(),
                                When_msec = _lastWhen_msec,
                                LogItem = new AnyLogItemType()
                            };
                            log.LogItem.event_ = new Zalrevel.UnifiedLogLib.EventType();
                            log.LogItem.event_.EventId = item.EventId;
                            log.LogItem.event_.Alias = item.EventAlias;

                            foreach (EnumValue enumValue in item.EnumValues)
                            {
                                if (enumValue.IsSelected == true)
                                {
                                    log.LogItem.event_.EventValueCol.Add(enumValue.Value);
                                }
                            }

                            log.EditStatus = EditStatusEnum.new_;
                            int index = 0;

                            // The strict "greater than" places a new element after elements with
                            // an equal time. Events created in one pass therefore stay in scenario
                            // order after one another.
                            LogElementType whenLogElement = _logFile.LogElements.LogElementCol.Where(x => x != log && x.When_msec > log.When_msec).OrderBy(x => x.When_msec).FirstOrDefault();
                            index = _logFile.LogElements.LogElementCol.IndexOf(whenLogElement);

                            if (index >= 0)
                            {
                                _logFile.LogElements.LogElementCol.Insert(index, log);
                            }
                            else
                            {
                                _logFile.LogElements.LogElementCol.Add(log);
                            }

                            if (log.EditStatus == EditStatusEnum.new_)
                                _logFile.PostInit();

                            int logIndex = _logFile.LogElements.LogElementCol.IndexOf(log);
                            int logCount = _logFile.LogElements.LogElementCol.Count() - 1;

                            if (logIndex > 0 && logIndex < logCount)
                            {
                                LogElementType addLogElement = log;
                                LogElementType logBefore = _logFile.LogElements.LogElementCol[logIndex - 1];
                                LogElementType logAfter = _logFile.LogElements.LogElementCol[logIndex + 1];

                                if (logAfter.IsValidTimestamp && logBefore.IsValidTimestamp)
                                {
                                    if (((logAfter.When_msec - logBefore.When_msec) / 100) != 0)
                                    {
                                        long calculatedTimestamp = logBefore.Timestamp + ((addLogElement.When_msec - logBefore.When_msec) / 100) * (logAfter.Timestamp - logBefore.Timestamp) / ((logAfter.When_msec - logBefore.When_msec) / 100);
                                        log.Timestamp = calculatedTimestamp;
                                    }
                                    else
                                    {
                                        log.Timestamp = logAfter.Timestamp;
                                    }
                                }
                            }
                            else
                            {
                                if (logIndex == 0)
                                {
                                    if (_logFile.LogElements.LogElementCol.Count >= 2)
                                    {
                                        LogElementType logTime = _logFile.LogElements.LogElementCol[1];
                                        DateTime time = DateTime.FromFileTimeUtc(logTime.Timestamp);
                                        time = time.AddMilliseconds(log.When_msec - logTime.When_msec);
                                        log.Timestamp = time.ToFileTimeUtc();
                                    }
                                }
                                else if (logIndex == logCount)
                                {
                                    LogElementType logTime = _logFile.LogElements.LogElementCol[logIndex - 1];
                                    DateTime time = DateTime.FromFileTimeUtc(logTime.Timestamp);
                                    time = time.AddMilliseconds(log.When_msec - logTime.When_msec);
                                    log.Timestamp = time.ToFileTimeUtc();
                                }
                            }
                        }
                        else
                        {
                            // Unlike SaveEvent, the logged values are cleared whenever the event
                            // has any enum values, and every selected value is then added.
                            // Clearing all selections therefore empties the logged value list.
                            if (item.EnumValues != null)
                            {
                                if ((item.EnumValues.Count > 0))
                                {
                                    logItemSim.ElementAt(0).LogItem.event_.EventValueCol.Clear();
                                }
                                foreach (EnumValue enumValue in item.EnumValues)
                                {
                                    if (enumValue.IsSelected == true)
                                    {
                                        logItemSim.ElementAt(0).LogItem.event_.EventValueCol.Add(enumValue.Value);
                                    }
                                }
                            }
                        }
                    }
                }
                _events.Publish(new UpdateUIMessage { UIDataTypes = UIDataType.EventLog });
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Numbers shocks from 1 upward and stops at the first number with no pre-, post- or
        /// peri-shock data, so numbering must be contiguous: with data for shocks 1 and 3 only,
        /// shock 1 alone is returned. The finished list is stored on every shock-times category.
        /// </summary>
        private List<HPCPRShock> GetShocks()
        {
            List<HPCPRShock> shocks = new List<HPCPRShock>();
            int index = 1;
            // These three queries are deferred LINQ, so they are re-evaluated against the log on
            // each loop pass; each holds feedback elements whose arguments mention one of the
            // three timing kinds.
            var preshockTimes = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.InstructorFeedback != null &&
                                                                              x.LogItem.InstructorFeedback.Arguments != null &&
                                                                              x.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Value.Contains("PreShockTime")).Count() > 0);
            var postshockTimes = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.InstructorFeedback != null &&
                                                                               x.LogItem.InstructorFeedback.Arguments != null &&
                                                                               x.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Value.Contains("PostShockTime")).Count() > 0);
            var periShockTimes = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.InstructorFeedback != null &&
                                                                               x.LogItem.InstructorFeedback.Arguments != null &&
                                                                               x.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Value.Contains("PeriShockTime")).Count() > 0);
            index = 1;

            while (true)
            {
                HPCPRShock shock = new HPCPRShock();
                shock.ShockNumber = string.Format("Shock {0}", index);
                bool hasShockData = false;
                // Final UDV values take precedence; when a log element carries them, instructor
                // feedback is not consulted at all for any shock.
                LogElementType logElement = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();

                if (logElement != null)
                {
                    // UDV ids are built from the shock number, for example "ShockNo2_PreShockTime"
                    // for the second shock; an unparsable value is stored as 0 but still counts as
                    // data.
                    UserDefinedVariableType udvPreTime = logElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == string.Format("ShockNo{0}_PreShockTime", index)).FirstOrDefault();
                    if (udvPreTime != null)
                    {
                        int preTime = 0;
                        int.TryParse(udvPreTime.Value, out preTime);
                        shock.PreShock = preTime;
                        shock.PreShockText = string.Format("{0} s", preTime);
                        hasShockData = true;
                    }

                    UserDefinedVariableType udvPostTime = logElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == string.Format("ShockNo{0}_PostShockTime", index)).FirstOrDefault();
                    if (udvPostTime != null)
                    {
                        int postTime = 0;
                        int.TryParse(udvPostTime.Value, out postTime);
                        shock.PostShock = postTime;
                        shock.PostShockText = string.Format("{0} s", postTime);
                        hasShockData = true;
                    }

                    UserDefinedVariableType udvPeriTime = logElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == string.Format("ShockNo{0}_PeriShockTime", index)).FirstOrDefault();
                    if (udvPeriTime != null)
                    {
                        int periTime = 0;
                        int.TryParse(udvPeriTime.Value, out periTime);
                        shock.PeriShock = periTime;
                        shock.PeriShockText = string.Format("{0} s", periTime);
                        hasShockData = true;
                    }
                }
                else
                {
                    // Without final UDV values, the last feedback entry mentioning "ShockNo" plus
                    // the shock number is used, so a later report replaces an earlier one; its
                    // argument named "VariableValue" supplies the seconds.
                    LogElementType logPre = preshockTimes.Where(ps => ps.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Value.Contains("ShockNo" + index.ToString())).Count() > 0).LastOrDefault();
                    if (logPre != null)
                    {
                        int preTime = 0;
                        int.TryParse(logPre.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Name == "VariableValue").FirstOrDefault().Value, out preTime);
                        shock.PreShock = preTime;
                        shock.PreShockText = string.Format("{0} s", preTime);
                        hasShockData = true;
                    }

                    LogElementType logPost = postshockTimes.Where(ps => ps.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Value.Contains("ShockNo" + index.ToString())).Count() > 0).LastOrDefault();
                    if (logPost != null)
                    {
                        int postTime = 0;
                        int.TryParse(logPost.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Name == "VariableValue").FirstOrDefault().Value, out postTime);
                        shock.PostShock = postTime;
                        shock.PostShockText = string.Format("{0} s", postTime);
                        hasShockData = true;
                    }

                    LogElementType logPeri = periShockTimes.Where(ps => ps.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Value.Contains("ShockNo" + index.ToString())).Count() > 0).LastOrDefault();
                    if (logPeri != null)
                    {
                        int periTime = 0;
                        int.TryParse(logPeri.LogItem.InstructorFeedback.Arguments.NameValueCol.Where(nv => nv.Name == "VariableValue").FirstOrDefault().Value, out periTime);
                        shock.PeriShock = periTime;
                        shock.PeriShockText = string.Format("{0} s", periTime);
                        hasShockData = true;
                    }
                }
                
                // A number with no data of any kind ends the loop; it is the only exit from
                // while(true).
                if (hasShockData == false)
                {
                    break;
                }

                shocks.Add(shock);
                int ct = index;
                index = ct + 1;
            }


            foreach (HPCPRCategory cat in _categories)
            {
                if (cat.PerformanceType == HPCPRPerformanceType.CCFInfoGraphicAndShockTimes)
                {
                    cat.Shocks = shocks;
                }
            }

            return shocks;
        }

        /// <summary>
        /// The guard matches ShowPreviousButton. From the submit page it returns to the wizard on
        /// the category before Submit. Otherwise it reopens the current category's summary if that
        /// category has one and it is hidden, and only then moves to the previous category.
        /// </summary>
        public void PreviousEvent()
        {
            if(_currentCategory > 0 || _categories[_currentCategory].ShowPerformanceSummary == false)
            {
                if (ShowSubmitPage == true)
                {
                    // The field is cleared directly, and the notification is raised only after
                    // ShowEventWizard is true, because the getter forces true while both the start
                    // page and the wizard are off.
                    _showSubmitPage = false;
                    ShowEventWizard = true;
                    ChangeTimeLineVisibility(true);
                    ChangeVideoVisibility(true);
                    // NextEvent leaves _currentCategory on the Submit category when it shows the
                    // submit page, so stepping back one lands on the last real category.
                    _currentCategory--;
                    NotifyOfPropertyChange(() => ShowSubmitPage);
                }
                else
                {
                    // A category without a performance type has no summary page, so stepping back
                    // from its checklist goes straight to the previous category.
                    if (_categories[_currentCategory].ShowPerformanceSummary == false && _categories[_currentCategory].PerformanceType != HPCPRPerformanceType.None)
                    {
                        _categories[_currentCategory].ShowPerformanceSummary = true;
                    }
                    else
                    {
                        // NextEvent hid the previous category's summary when it moved past it, so
                        // stepping back lands on that category's checklist; a second step back
                        // reopens its summary.
                        _currentCategory--;
                        NotifyOfPropertyChange(() => EnumEvents);
                        NotifyOfPropertyChange(() => ShowDidYouSection);
                    }
                }  
                NotifyOfPropertyChange(() => ShowSummary);
                NotifyOfPropertyChange(() => ShowPreviousButton);
                NotifyOfPropertyChange(() => ShowNextButton);
                NotifyOfPropertyChange(() => TargetItems);
                NotifyOfPropertyChange(() => ShowDoNow);
                NotifyOfPropertyChange(() => DoNowItems);
                NotifyOfPropertyChange(() => DoNowFirstLine);
                NotifyOfPropertyChange(() => DoNowHeaderText);
                NotifyOfPropertyChange(() => CategoryName);
                NotifyOfPropertyChange(() => PerformanceText);
                NotifyOfPropertyChange(() => ShowPerformanceText);
                NotifyOfPropertyChange(() => Categories);
                NotifyOfPropertyChange(() => NextButtonArrowImagePath);
                NotifyOfPropertyChange(() => NextButtonForegroundColor);
                NotifyOfPropertyChange(() => NextButtonEnabled);
                NotifyOfPropertyChange(() => ShowCompInfoGraphic);
                NotifyOfPropertyChange(() => ShowVentInfoGraphic);
                NotifyOfPropertyChange(() => ShowCCFInfographic);
                NotifyOfPropertyChange(() => ShowCCFInfographicAndShockTimes);
                // Setting this after all the notifications lets the view react once the new page
                // content has been announced.
                ResetScrollViewer = true;
            }
        }
        /// <summary>
        /// Log time in milliseconds given to events created by SaveEvent and SaveEvents. It is set
        /// only by the FirstCompTime fallback in ReplaceVariablesInPerformanceText and stays 0
        /// otherwise.
        /// </summary>
        int _lastWhen_msec = 0;

        /// <summary>
        /// Acts only while Continue is enabled. Before the last category it either leaves the
        /// summary for the checklist or advances to the next category. Landing on a Submit category
        /// switches to the submit page and returns before the notification batch. Exceptions are
        /// logged rather than passed to the caller.
        /// </summary>
        public void NextEvent()
        {
            try
            {
                if (NextButtonEnabled == true)
                {
                    // On the last category the position does not change, but the notifications
                    // below are still raised.
                    if (_currentCategory < (_categories.Count-1))
                    {
                        if (_categories[_currentCategory].ShowPerformanceSummary == true)
                        {
                            _categories[_currentCategory].ShowPerformanceSummary = false;
                        }
                        else
                        {
                            _currentCategory++;
                        }

                        // The submit page replaces the wizard, and the timeline and video are
                        // hidden through published messages; _currentCategory stays on the Submit
                        // entry.
                        if (_categories[_currentCategory].PerformanceType == HPCPRPerformanceType.Submit)
                        {
                            ShowEventWizard = false;
                            ShowSubmitPage = true;
                            ChangeTimeLineVisibility(false);
                            ChangeVideoVisibility(false);
                            return;
                        }
                    }

                    NotifyOfPropertyChange(() => ShowSummary);
                    NotifyOfPropertyChange(() => ShowPreviousButton);
                    NotifyOfPropertyChange(() => ShowNextButton);
                    NotifyOfPropertyChange(() => TargetItems);
                    NotifyOfPropertyChange(() => ShowDoNow);
                    NotifyOfPropertyChange(() => DoNowItems);
                    NotifyOfPropertyChange(() => DoNowFirstLine);
                    NotifyOfPropertyChange(() => DoNowHeaderText);
                    NotifyOfPropertyChange(() => CategoryName);
                    NotifyOfPropertyChange(() => PerformanceText);
                    NotifyOfPropertyChange(() => ShowPerformanceText);
                    NotifyOfPropertyChange(() => Categories);
                    NotifyOfPropertyChange(() => NextButtonArrowImagePath);
                    NotifyOfPropertyChange(() => NextButtonForegroundColor);
                    NotifyOfPropertyChange(() => EnumEvents);
                    NotifyOfPropertyChange(() => ShowDidYouSection);
                    NotifyOfPropertyChange(() => ShowCompInfoGraphic);
                    NotifyOfPropertyChange(() => ShowVentInfoGraphic);
                    NotifyOfPropertyChange(() => ShowCCFInfographic);
                    NotifyOfPropertyChange(() => ShowCCFInfographicAndShockTimes);
                    ResetScrollViewer = true;
                }
            }
            catch (Exception ex)
            {
                LoggerManager.LogException(ex);
            }
        }

        private void UpdateEventLog()
        {
            // when selection is empty
            if (_simulationEvents[this.CurrentEvent].EnumValues == null || _simulationEvents[this.CurrentEvent].EnumValues.Count < 1)
            {
                return;
            }
            SaveEvent();
        }

        /// <summary>
        /// Does nothing when there is no parent.
        /// </summary>
        public void ShowScorecard()
        {
            if (_parentModel != null)
                _parentModel.ShowScorecard();
        }

        /// <summary>
        /// Answers are written into the log first, so the saved or uploaded file includes them. The
        /// toolbar's upload flag chooses between an upload message, whose callback publishes a
        /// second, empty upload message, and a "save as" request without upload.
        /// </summary>
        public void SubmitResults()
        {
            SaveEvents();
            if (_parentModel.Toolbar.IsEcoHubUploadEnabled)
            {
                _events.Publish(new UploadToEcoHubMessage { Callback = new Action(() => _events.Publish(new UploadToEcoHubMessage())) });
            }
            else
            {
                _events.Publish(new SaveFileMessage { SaveAs = true, Upload = false });
            }
            ChangeTimeLineVisibility(false);
            ChangeVideoVisibility(false);
        }

        /// <summary>
        /// The id is one above the highest existing id, or 1 for an empty log. Ids 3, 7 and 5 give
        /// 8.
        /// </summary>
        private int GetNewLogID()
        {
            if (_logFile.LogElements.LogElementCol.Count > 0)
            {
                return _logFile.LogElements.LogElementCol.Max(x => x.Id) + 1;
            }
            return 1;
        }

        /// <summary>
        /// Maps BLSResult.PrimaryScoreContributor onto the Advice values and fills each resource
        /// text with a percentage. Some figures are derived: rate low shows 100 − too-low% (30
        /// gives 70); rate high shows correct% + too-low% (60 + 10 gives 70); ventilation volume
        /// low and high show 100 minus the low or high share. A value with no case keeps the
        /// initial resource text.
        /// </summary>
        private string GetStrongestSkillsText()
        {
            if (BLSResult != null)
            {
                string text = AppResources.HPCPRWeakestSkillDetailText;
                switch ((Advice)BLSResult.PrimaryScoreContributor)
                {
                    case Advice.None:
                        text = AppResources.HPCPRPrimaryScoreContributorNone;
                        break;
                    case Advice.CompressionDepthShallow:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorCompressDeeper, BLSResult.CompCorrectDepthPercentage);
                        break;
                    case Advice.CompressionDepthDeep:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorCompressionTooDeep, BLSResult.CompCorrectDepthPercentage);
                        break;
                    case Advice.CompressionRelease:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorIncompleteRelease, BLSResult.CompCorrectReleasePercentage);
                        break;
                    case Advice.CompressionRateLow:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorCompressionRateLow, 100 - BLSResult.CompTooLowRatePercentage);
                        break;
                    case Advice.CompressionRateHigh:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorCompressionRateHigh, BLSResult.CompCorrectRatePercentage + BLSResult.CompTooLowRatePercentage);
                        break;
                    case Advice.VentilationVolumeLow:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorVentilationVolumeLow, 100 - BLSResult.VentNotEnoughVolumePercentage);
                        break;
                    case Advice.VentilationVolumeHigh:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorVentilationVolumeHigh, 100 - BLSResult.VentTooMuchVolumePercentage);
                        break;
                    case Advice.FlowFraction:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorFlowFraction, BLSResult.FlowTimePercentage);
                        break;
                    case Advice.HandPosition:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorHandPosition, BLSResult.CorrectHandPositionPercentage);
                        break;
                    case Advice.VentilationsPerMinuteFew:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorVentilationsPerMinuteFew, BLSResult.VentCorrectRateCprPercentage + BLSResult.VentTooHighRateCprPercentage);
                        break;
                    case Advice.VentilationsPerMinuteMany:
                        text = string.Format(AppResources.HPCPRPrimaryScoreContributorVentilationsPerMinuteMany, 100 - BLSResult.VentTooHighRateCprPercentage);
                        break;
                }
                return text;
            }

            return string.Empty;
        }

        /// <summary>
        /// Uses BLSResult.PrimaryAdvice and fixed resource texts without numbers; as in the
        /// strongest-skill text, an unmatched value keeps the initial detail text and no result
        /// gives an empty string.
        /// </summary>
        private string GetWeakestSkillsText()
        {
            if (BLSResult != null)
            {
                string text = AppResources.HPCPRWeakestSkillDetailText;
                switch ((Advice)BLSResult.PrimaryAdvice)
                {
                    case Advice.None:
                        text = AppResources.HPCPRPrimaryAdviceNone;
                        break;
                    case Advice.CompressionDepthShallow:
                        text = AppResources.HPCPRPrimaryAdviceCompressDeeper;
                        break;
                    case Advice.CompressionDepthDeep:
                        text = AppResources.HPCPRPrimaryAdviceCompressionTooDeep;
                        break;
                    case Advice.CompressionRelease:
                        text = AppResources.HPCPRPrimaryAdviceIncompleteRelease;
                        break;
                    case Advice.CompressionRateLow:
                        text = AppResources.HPCPRPrimaryAdviceCompressionRateLow;
                        break;
                    case Advice.CompressionRateHigh:
                        text = AppResources.HPCPRPrimaryAdviceCompressionRateHigh;
                        break;
                    case Advice.VentilationVolumeLow:
                        text = AppResources.HPCPRPrimaryAdviceVentilationVolumeLow;
                        break;
                    case Advice.VentilationVolumeHigh:
                        text = AppResources.HPCPRPrimaryAdviceVentilationVolumeHigh;
                        break;
                    case Advice.FlowFraction:
                        text = AppResources.HPCPRPrimaryAdviceFlowFraction;
                        break;
                    case Advice.HandPosition:
                        text = AppResources.HPCPRPrimaryAdviceHandPosition;
                        break;
                    case Advice.VentilationsPerMinuteFew:
                        text = AppResources.HPCPRPrimaryAdviceVentilationsPerMinuteFew;
                        break;
                    case Advice.VentilationsPerMinuteMany:
                        text = AppResources.HPCPRPrimaryAdviceVentilationsPerMinuteMany;
                        break;
                }
                return text;
            }
            return string.Empty;
        }

        #region ParseScenarioFile
        /// <summary>
        /// Walks every event view and every category in it, building one HPCPRCategory per scenario
        /// category, with Step numbered from 1 across all views. Included enum events become
        /// HPCPREvents holding only their included values. Included string events whose ids contain
        /// "performance", "target" or "donow" (any case) fill the matching page texts.
        /// </summary>
        private void ParseScenarioFile()
        {
            if (ScenarioFile == null)
            {
                return;
            }

            if (_simulationEvents == null)
            {
                _simulationEvents = new List<HPCPREvent>();
            }
            int step = 0;
            foreach (EventViewType evtType in ScenarioFile.EventViews.EventViewCol)
            {
                foreach (CategoryType category in evtType.Categories.CategoryCol)
                {
                    // Every category starts with no performance type; it only gets one if an
                    // included performance string event is found below.
                    HPCPRCategory hpcprCategory = new HPCPRCategory()
                    {
                        CategoryDisplayName = category.DisplayName.PrimitiveValue,
                        Step = ++step,
                        PerformanceType = HPCPRPerformanceType.None,
                        Events = new List<HPCPREvent>()
                    };

                    foreach (ViewItemsType viewItems in category.ViewItemsCol)
                    {
                        foreach (AnyViewItemType viewItem in viewItems.ViewItemCol)
                        {
                            if (viewItem.IncludeInView)
                            {
                                if (viewItem.EnumEvent != null)
                                {
                                    // The alias is used only when the scenario marks it valid;
                                    // otherwise the event is shown and printed with an empty
                                    // label.
                                    HPCPREvent hpcprEvent = new HPCPREvent()
                                    {
                                        CategoryDisplayName = category.DisplayName.PrimitiveValue,
                                        IncludeInView = viewItem.IncludeInView,
                                        Preselect = viewItem.PreselectInView,
                                        EventAlias = viewItem.EnumEvent.IsValidAlias == true ? viewItem.EnumEvent.Alias : string.Empty,
                                        EventId = viewItem.EnumEvent.Id
                                    };

                                    if (viewItem.EnumEvent.Explanation == null)
                                    {
                                        hpcprEvent.Explanation = string.Empty;
                                    }
                                    else
                                    {
                                        hpcprEvent.Explanation = viewItem.EnumEvent.Explanation.PrimitiveValue;
                                    }

                                    hpcprEvent.ShowMediaFile = viewItem.EnumEvent.IsValidMediaFileName;
                                    if (viewItem.EnumEvent.IsValidMediaFileName)
                                    {
                                        hpcprEvent.MediaFileName = viewItem.EnumEvent.MediaFileName;
                                    }

                                    foreach (EnumValueType enumValue in viewItem.EnumEvent.EnumValueCol)
                                    {
                                        if (enumValue.IncludeInView == true)
                                        {
                                            EnumValue value = new EnumValue()
                                            {
                                                IncludeInView = enumValue.IncludeInView,
                                                Preselect = enumValue.PreselectInView,
                                                Value = enumValue.PrimitiveValue,
                                            };
                                            // An event whose values are all excluded keeps
                                            // EnumValues null.
                                            if (hpcprEvent.EnumValues == null)
                                            {
                                                hpcprEvent.EnumValues = new System.Collections.ObjectModel.ObservableCollection<EnumValue>();
                                            }
                                            hpcprEvent.EnumValues.Add(value);

                                        }
                                    }
                                    // The same instance is added to both lists, so a selection
                                    // made through a category is visible through _simulationEvents
                                    // and the other way round.
                                    _simulationEvents.Add(hpcprEvent);
                                    hpcprCategory.Events.Add(hpcprEvent);
                                }
                                else if (viewItem.StringEvent != null)
                                {
                                    // The checks run in order, so an id containing both
                                    // "performance" and "target" is treated as performance only.
                                    if (viewItem.StringEvent.Id.ToLower().Contains("performance") && viewItem.IncludeInView == true)
                                    {
                                        // The preselected value names the kind of summary. Any
                                        // unrecognised value is taken as literal performance text,
                                        // which may contain {FirstCompTime} for later
                                        // substitution.
                                        switch (viewItem.StringEvent.PreselectedValue)
                                        {
                                            case "FirstCompTime":
                                                hpcprCategory.PerformanceType = HPCPRPerformanceType.FirstCompTime;
                                                hpcprCategory.PerformanceText = AppResources.HPCPRFirstCompTimePerformanceText;
                                                break;
                                            case "CompInfographic":
                                                hpcprCategory.PerformanceType = HPCPRPerformanceType.CompInfoGraphic;
                                                break;
                                            case "VentInfographic":
                                                hpcprCategory.PerformanceType = HPCPRPerformanceType.VentInfoGraphic;
                                                break;
                                            case "CCFInfographicAndShockTimes":
                                                hpcprCategory.PerformanceType = HPCPRPerformanceType.CCFInfoGraphicAndShockTimes;
                                                break;
                                            case "CCFInfographic":
                                                hpcprCategory.PerformanceType = HPCPRPerformanceType.CCFInfoGraphic;
                                                break;
                                            case "Submit":
                                                hpcprCategory.PerformanceType = HPCPRPerformanceType.Submit;
                                                break;
                                            default:
                                                hpcprCategory.PerformanceType = HPCPRPerformanceType.Text;
                                                hpcprCategory.PerformanceText = viewItem.StringEvent.PreselectedValue;
                                                break;
                                        }
                                        // Any performance item makes the category open on its
                                        // summary page before its checklist.
                                        hpcprCategory.ShowPerformanceSummary = true;
                                        if (viewItem.StringEvent.IsValidAlias)
                                        {
                                            // A valid alias becomes the header with a trailing
                                            // colon; otherwise a resource default is used. The
                                            // target and do-now headers below follow the same
                                            // rule.
                                            hpcprCategory.PerformanceHeaderText = viewItem.StringEvent.Alias + ":";
                                        }
                                        else
                                        {
                                            hpcprCategory.PerformanceHeaderText = AppResources.HPCPRWizardYourPerformanceText;
                                        }
                                    }
                                    else if (viewItem.StringEvent.Id.ToLower().Contains("target") && viewItem.IncludeInView == true)
                                    {
                                        hpcprCategory.TargetText = viewItem.StringEvent.PreselectedValue;
                                        if (viewItem.StringEvent.IsValidAlias)
                                        {
                                            hpcprCategory.TargetHeaderText = viewItem.StringEvent.Alias + ":";
                                        }
                                        else
                                        {
                                            hpcprCategory.TargetHeaderText = AppResources.HPCPRTargetHeaderText;
                                        }
                                    }
                                    else if (viewItem.StringEvent.Id.ToLower().Contains("donow") && viewItem.IncludeInView == true)
                                    {
                                        if (viewItem.StringEvent.IsValidAlias)
                                        {
                                            hpcprCategory.DoNowHeaderText = viewItem.StringEvent.Alias + ":";
                                        }
                                        else
                                        {
                                            hpcprCategory.DoNowHeaderText = AppResources.HPCPRDoNowHeaderText;
                                        }
                                        hpcprCategory.DoNowText = viewItem.StringEvent.PreselectedValue;
                                    }
                                }
                            }
                        }
                    }
                    _categories.Add(hpcprCategory);
                    // Only the very first category ever added is marked active here;
                    // UpdateCategories recomputes the flags for all categories later.
                    if (_categories.Count == 1)
                    {
                        _categories[0].IsOrWasActive = true;
                    }
                }
            }
        }
        #endregion

        #region UpdateCategories
        /// <summary>
        /// Marks every category up to and including the current one as active, and every one before
        /// it as completed. With the current index at 2 of 5: 0–2 are active, 0–1 are completed,
        /// and 3–4 are neither.
        /// </summary>
        private void UpdateCategories()
        {
            for (int i = 0; i < _categories.Count; i++)
            {
                if (i <= _currentCategory)
                {
                    _categories[i].IsOrWasActive = true;
                }
                else
                {
                    _categories[i].IsOrWasActive = false;
                }

                if (i < _currentCategory)
                {
                    _categories[i].IsCompleted = true;
                }
                else
                {
                    _categories[i].IsCompleted = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Restores selections from the log. For each scenario event, the first logged event whose
        /// id contains the scenario id supplies its first value, and the enum value equal to it is
        /// selected. Other values are not cleared, and lookup uses Contains here whereas SaveEvent
        /// and SaveEvents match ids with Equals.
        /// </summary>
        private void UpdateHPCPREvents()
        {
            foreach (HPCPRCategory cat in _categories)
            {
                foreach (HPCPREvent item in cat.Events)
                {

                    LogElementType logElementType = _logFile.LogElements.LogElementCol.Where(x => x.LogItem.event_ != null && x.LogItem.event_.EventId.Contains(item.EventId)).FirstOrDefault();
                    if (logElementType != null)
                    {
                        foreach (EnumValue enumValue in item.EnumValues)
                        {
                            if (logElementType.LogItem.event_.EventValueCol.Count > 0 && logElementType.LogItem.event_.EventValueCol.ElementAt(0) == enumValue.Value)
                            {
                                enumValue.IsSelected = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        #region ReplaceVariablesInPerformanceText
        /// <summary>
        /// Only {FirstCompTime} is recognised, in any case. The loop replaces it and looks for the
        /// next brace, and it stops at the first placeholder with any other name, leaving the rest
        /// of the text unchanged.
        /// </summary>
        private string ReplaceVariablesInPerformanceText(string performanceText)
        {
            while (performanceText.IndexOf("{") > -1)
            {
                int openBraceIndex = performanceText.IndexOf("{");
                // The first closing brace anywhere in the text ends the placeholder, so the text
                // is expected to use braces only around placeholders.
                int closeBraceIndex = performanceText.IndexOf("}");
                string variableText = performanceText.Substring((openBraceIndex + 1), (closeBraceIndex - (openBraceIndex + 1)));
                string replaceText = string.Empty;
                if (variableText.ToLower() == "firstcomptime")
                {
                    bool firstCompTimeFound = false;
                    int seconds = 0;
                    LogElementType logElement = LogFile.LogElements.LogElementCol.Where(x => x.LogItem.FinalUdvValues != null).FirstOrDefault();
                    if (logElement != null)
                    {
                        // Primary source: the FirstCompTime UDV in seconds, shown as minutes and
                        // seconds. 125 becomes "02:05".
                        UserDefinedVariableType udv = logElement.LogItem.FinalUdvValues.UDVCol.Where(x => x.Id == "FirstCompTime").FirstOrDefault();
                        if (udv != null)
                        {
                            if (int.TryParse(udv.Value, out seconds))
                            {
                                int sec = seconds % 60;
                                int minute = seconds / 60;
                                replaceText = string.Format("{0}:{1}", minute.ToString("00"), sec.ToString("00"));

                                performanceText = performanceText.Replace("{" + variableText + "}", replaceText);
                                firstCompTimeFound = true;
                            }
                        }
                    }

                    // Fallback: the log time of the first logged start-compressions event,
                    // formatted from its milliseconds. 95,000 ms becomes "01:35".
                    if (firstCompTimeFound == false)
                    {
                        string compressionStartEvent = "Zalrevel.Event.Start compressions";
                        int compressionIndex = 1;
                        int index = 1;
                        foreach (LogElementType log in LogFile.LogElements.LogElementCol)
                        {
                            if (log.LogItem != null && log.LogItem.event_ != null)
                            {
                                if (log.LogItem.event_.EventId.ToLower() == compressionStartEvent.ToLower())
                                {
                                    // The post-increment means only the first matching event
                                    // (index 1) sets the text; later matches only advance the
                                    // counter.
                                    if (index++ == compressionIndex)
                                    {
                                        replaceText = TimeSpan.FromMilliseconds(log.When_msec).ToString("mm\\:ss");
                                    }
                                }
                            }
                        }

                        if (string.IsNullOrEmpty(replaceText) == false)
                        {
                            performanceText = performanceText.Replace("{" + variableText + "}", replaceText);
                            // The displayed time is parsed back to set _lastWhen_msec, so newly
                            // logged answers take the first-compression time at whole-second
                            // precision: 95,400 ms gives "01:35" and then 95,000.
                            string[] timeStrings = replaceText.Split(':');
                            if (timeStrings.Length == 2)
                            {
                                int seconds2 = 0;
                                int minutes = 0;
                                if (int.TryParse(timeStrings[0], out minutes) && int.TryParse(timeStrings[1], out seconds2))
                                {
                                    _lastWhen_msec = ((minutes * 60) + seconds2) * 1000;
                                }
                            }
                        }
                        else
                        {
                            // When no such event exists, the event's short name (the last of three
                            // dot-separated parts) is placed in the not-found message.
                            string[] eventSplit = compressionStartEvent.Split('.');
                            string eventName = compressionStartEvent;
                            if (eventSplit.Length == 3)
                            {
                                eventName = eventSplit[2];
                            }
                            replaceText = string.Format(AppResources.HPCPRSOIEventNotFoundText, eventName);
                            performanceText = performanceText.Replace("{" + variableText + "}", replaceText);
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            return performanceText;
        }
        #endregion

        private bool ShowSummaryPage()
        {
            return _categories[_currentCategory].ShowPerformanceSummary;
        }

        /// <summary>
        /// Builds the report HTML, defines a JavaScript helper on the host page once (the typeof
        /// check skips redefinition), and calls it. The helper opens a pop-up of 777 by 799 pixels,
        /// centred on the screen, under a name with a random suffix so repeated prints open new
        /// windows, then writes the HTML into it.
        /// </summary>
        public void HPCPRSummaryPrint()
        {
            string HtmlPreview = GenerateHPCPRSummaryHtmlPreview();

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
            // The script runs through the browser bridge of System.Windows.Browser; the call below
            // passes the whole HTML document as one string argument.
            HtmlPage.Window.Eval(js.ToString());

            try
            {
                ((ScriptObject)HtmlPage.Window).Invoke("showPrintWindowSimView", HtmlPreview);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collects the report as a list of lines and joins them with newlines at the end. Page one
        /// holds scores, minimum texts, strongest and weakest skill, and session details. After a
        /// page break, each non-Submit category follows with its performance block and answered
        /// events.
        /// </summary>
        private string GenerateHPCPRSummaryHtmlPreview()
        {
            List<string> sb = new List<string>();

            ParticipantsTypeCollectionConverter _participantsConverter = new ParticipantsTypeCollectionConverter();
            // The participant list is converted with a fixed en-US culture, so the printed names
            // do not depend on the user's locale.
            var participants = (string)_participantsConverter.Convert(Students, typeof(string), null, new CultureInfo("en-US"));

            string created = null;
            try
            {
                // The format gives hour:minute followed by year, abbreviated month and day. If
                // conversion throws, the exception is logged and the date cell stays empty.
                created = Created.AsDateTime.ToLocalTime().ToString("HH':'mm yyyy'-'MMM'-'dd");
            }
            catch (Exception ex)
            {
                LoggerManager.LogException(ex);
            }

            sb.Add("<!DOCTYPE html>");
            sb.Add("<html>");
            sb.Add("<head>");
            
            sb.Add(string.Format("<title>{0}</title>", AppResources.HPCPRSummaryReportPrintVerionTitle));         

            sb.Add("<style>");
            sb.Add(" body { font-family: 'Segoe UI'; font-size: small; } ");
            sb.Add(" table { width: 100%; } ");
            sb.Add(" #outer { width: 100%; } ");
            sb.Add(" #outer img.printIcon { width: 23px; height: 23px;  float: left; } ");
            sb.Add(" #outer .print_btn{  width: 37px;  height: 31px;  background: none;  border: none;} ");
            sb.Add(" .textCenter { text-align: center; } ");
            sb.Add(" .circle { width: 150px; height: 150px; border-radius: 50%; font-size: 48px; font-weight: bold; color: #000; line-height: 150px; text-align: center; background: #f5f5f5; margin-left: auto; margin-right: auto; position: relative;} ");
            sb.Add(" .image1 { position: absolute; top: 100px; left: 55px; } ");
            sb.Add(" .image2 { position: absolute; top: 100px; left: 40px; } ");
            sb.Add(" .minimumText { word-wrap: normal; font-size: 12px; }");
            sb.Add(" .strongestSkill { background-color: #B9F6CA; border-radius: 10px; padding: 20px; } ");
            sb.Add(" .strongestSkillImage, .bestOpporunityImage { display: table-cell; padding-left: 10px; padding-right: 10px; } ");
            sb.Add(" .strongestSkillText, .bestOpporunityText { padding-left: 10px; padding-right: 10px; display: table-cell; font-size: 18px; word-wrap: normal; font-weight: bold; vertical-align: top; } ");
            sb.Add(" .bestOpporunity { background-color: #F4FF81; border-radius: 10px; padding: 20px; } ");
            sb.Add(" .simulationData { margin: 20px; } ");
            sb.Add(" .pageMargin { margin: 20px; } ");
            sb.Add(" .categoryHeader { color: #0097A7; font-size: large; font-weight: bold; } ");
            sb.Add(" .categoryPerformance { background-color: #E5E5E5; padding: 10px; } ");
            sb.Add(" .events { border-collapse: collapse; } ");
            sb.Add(" .events tr { border-top: 1px solid black; } ");
            sb.Add(" .events td { padding: 10px; } ");
            sb.Add(" .events img { height: 30px; }");
            sb.Add(" .rightBorder { border-right: 1px solid #000; } ");
            sb.Add(" .shockTable { margin: 20px; }");
            sb.Add(" .shockTable table { border-collapse: collapse; border: 1px solid; } ");
            sb.Add(" .shockTable table td { border: 1px solid #ccc; padding-left: 5px; padding-right: 5px; } ");
            sb.Add(" .shockTableListColumn { background-color: #ddd; } ");
            sb.Add(" .shockTableHeaderColumn { background-image: linear-gradient(#fff, #ccc); } ");
            sb.Add(" .shockTableAltColumn { background-color: #eff; } ");
            sb.Add(" #contenitore { position: relative; width: 140px; text-align:center; overflow:hidden; font: 14px 'Trebuchet MS', sans serif; } ");
            sb.Add(" .left { float:left; width:100%; } ");
            sb.Add(" #grafico { position:relative; height:100px; width:90px; margin-top:20px; background-image: radial-gradient(#cac8c8 70%,#333 130%); } ");
            sb.Add(" #grafico2 { height: 100px; margin-top: 20px; position: relative; width: 40px; } ");
            sb.Add(" .riga { position:absolute; left:0; height: 1px; background-color:gray; width: 100%; } ");
            sb.Add(" .riga div { float:left; margin: -8px 0 0 -40px; } ");
            sb.Add(" .canc { clear:both; } ");
            sb.Add(" .column { position:absolute; width: 30%; bottom: 0; background-color: #003366; margin-left:10%; } ");
            sb.Add(" .column div { margin-top:-20px; height:20px; } ");
            sb.Add(" .ventLevels { position: absolute; } ");
            sb.Add(" .roundedCompBox { border: 3px solid #37A032;  border-radius: 12px;  text-align: center; } ");
            sb.Add("</style>");
            sb.Add("</head>");
            
            sb.Add("<body>");
            sb.Add("<div id='outer'>");
            sb.Add("<div>");
            sb.Add(string.Format("<button class='print_btn' onclick='window.print()'> <img class='printIcon' src='data:image/png;base64,{0}'> </button>", PrivoVio.Report.Base64ImageData.PrintButton));
            sb.Add("</div>");
            sb.Add("<div>");
            sb.Add(string.Format("<h1 class='textCenter'>{0}</h1>", AppResources.HPCPRSummaryPageYourSummaryTitleText));
            sb.Add(string.Format("<h4 class='textCenter'>{0}</h4>", PassFailText));
            sb.Add("<table>");
            sb.Add("<tr>");
            sb.Add(string.Format("<td><div class='circle'>{0}%<img class='image1' src='data:image/png;base64,{1}' /></div></td>", OverallScore, PrivoVio.Report.Base64ImageData.CPRScoreInfoGraphic));
            sb.Add(string.Format("<td><div class='circle'>{0}%<img class='image2' src='data:image/png;base64,{1}' /></div></td>", FlowFractionScore, PrivoVio.Report.Base64ImageData.ChestCompressionFraction));
            sb.Add("</tr>");
            sb.Add("<tr>");
            sb.Add(string.Format("<td class='textCenter'>{0}</td>", AppResources.HPCPRStartPageCPRScoreText));
            sb.Add(string.Format("<td class='textCenter'>{0}</td>", AppResources.HPCPRStartPageChestCompressionScoreText));
            sb.Add("</tr>");
            sb.Add("<tr>");
            sb.Add(string.Format("<td class='textCenter minimumText'>{0}</td>", CPRScoreMinimumText));
            sb.Add(string.Format("<td class='textCenter minimumText'>{0}</td>", CCFScoreMinimumText));
            sb.Add("</tr>");
            sb.Add("</table>");
            sb.Add("<div class='strongestSkill pageMargin'>");
            sb.Add(string.Format("<div class='strongestSkillImage'><img src='data:image/png;base64,{0}' /></div>", PrivoVio.Report.Base64ImageData.HPCPRThumbsUpGreen));
            sb.Add(string.Format("<div class='strongestSkillText'>{0}</div>", GetStrongestSkillsText()));
            sb.Add("</div>");
            sb.Add("<div class='bestOpporunity pageMargin'>");
            sb.Add(string.Format("<div class='bestOpporunityImage'><img src='data:image/png;base64,{0}' /></div>", PrivoVio.Report.Base64ImageData.HPCPRYellowFlag));
            sb.Add(string.Format("<div class='bestOpporunityText'>{0}</div>", GetWeakestSkillsText()));
            sb.Add("</div>");
            sb.Add("<div class='simulationData'>");
            sb.Add("<table>");
            sb.Add("<tr>");
            sb.Add(string.Format("<td>{0}</td>", AppResources.LogViewInformationFieldTimeAndDate));
            sb.Add(string.Format("<td><b>{0}</b></td>", created));
            sb.Add("</tr>");
            sb.Add("<tr>");
            sb.Add(string.Format("<td>{0}</td>", AppResources.LogViewInformationFieldSimulationActivityName));
            sb.Add(string.Format("<td><b>{0}</b></td>", HttpUtility.HtmlEncode(SimulationName)));
            sb.Add("</tr>");
            sb.Add("<tr>");
            sb.Add(string.Format("<td>{0}</td>", AppResources.LogViewInformationFieldStudents));
            sb.Add(string.Format("<td><b>{0}</b></td>", HttpUtility.HtmlEncode(participants)));
            sb.Add("</tr>");
            sb.Add("</table>");
            sb.Add("</div>");
            sb.Add("<p style='page-break-after: always;'>&nbsp;</p>");
            sb.Add("<p style='page-break-before: always;'>&nbsp;</p>");
            sb.Add("<h1 class='pageMargin'>YOUR DETAILS</h1>");
            // Categories refreshes the active/completed flags and leaves out Submit pages, so the
            // report lists only real steps.
            foreach (HPCPRCategory cat in this.Categories)
            {
                sb.Add(string.Format("<div class='categoryHeader pageMargin'>{0}</div>", HttpUtility.HtmlEncode(cat.CategoryDisplayName)));
                // Text categories print their stored text. Placeholders in it are replaced only if
                // the wizard's PerformanceText property was read while that category was current.
                if (string.IsNullOrEmpty(cat.PerformanceText) == false)
                {
                    sb.Add(string.Format("<div class='categoryPerformance pageMargin'><span>{0}</span></div>", HttpUtility.HtmlEncode(cat.PerformanceText)));
                }
                else
                {
                    switch (cat.PerformanceType)
                    {
                        case HPCPRPerformanceType.CompInfoGraphic:
                            {
                                sb.Add("<div class='categoryPerformance pageMargin'>");
                                sb.Add("<table>");
                                sb.Add("<tr>");
                                // The infographic branches read BLSResult members directly, so
                                // printing a category of these types needs a BLS result to be
                                // assigned.
                                sb.Add(string.Format("<td class='textCenter'><img src='data:image/png;base64,{0}' /><br /><b>{1}%</b></td>", PrivoVio.Report.Base64ImageData.BLSCompressionsHandPosition, BLSResult.CorrectHandPositionPercentage));
                                sb.Add(string.Format("<td class='textCenter'><b>{0} {1}</b><br />{2} {3} {4}</td>", AppResources.LogViewBLSResultTotalCompressionsTitle, BLSResult.CompCount, AppResources.LogViewBLSResultCompressionMeanDepthTitle, BLSResult.CompMeanDepth, AppResources.LogViewBLSResultCompressionMeanDepthUnit));
                                sb.Add(string.Format("<td width='50'><div class='roundedCompBox'><b>{0}%</b></div><div style='height: 43px;'><img src='data:image/png;base64,{1}' /></div><div class='roundedCompBox'><b>{2}%</b></div></td>", BLSResult.CompCorrectReleasePercentage, PrivoVio.Report.Base64ImageData.BLSCompressionsDepthRelease, BLSResult.CompCorrectDepthPercentage));
                                sb.Add(string.Format("<td class='textCenter'><b>{0}%</b><br /><img src='data:image/png;base64,{1}' /><br /><b>{2}/{3}</b></td>", BLSResult.CompCorrectRatePercentage, PrivoVio.Report.Base64ImageData.GetCompNeedleGauge(BLSResult.PcntCompMeanRate), BLSResult.CompMeanRate, AppResources.LogViewBLSResultCompressionMeanRateUnit));
                                sb.Add("</tr>");
                                sb.Add("</table>");
                                sb.Add("</div>");
                                break;
                            }
                        case HPCPRPerformanceType.VentInfoGraphic:
                            {
                                sb.Add("<div class='categoryPerformance pageMargin'>");
                                sb.Add("<table>");
                                sb.Add("<tr>");
                                sb.Add(string.Format("<td class='textCenter'><b>{0} {1}</b><br />{2} {3} {4}</td>", AppResources.LogViewBLSResultVentilationsTitle, BLSResult.VentCount, AppResources.LogViewBLSResultVentilationsVolumeTitle, BLSResult.VentMeanVolume, BLSResult.VentMeanVolumeUnit));
                                sb.Add("<td width='50'>");
                                sb.Add("<div id='contenitore'>");
                                sb.Add("<div class='left'>");
                                sb.Add("<table>");
                                sb.Add("<tr>");
                                sb.Add("<td>");
                                sb.Add("<div id='grafico2'>");
                                sb.Add(string.Format("<div class='ventLevels' style='top:0%'><b>{0}%</b></div>", BLSResult.VentTooMuchVolumePercentage));
                                sb.Add("<div class='riga' style='top:25%'></div>");
                                sb.Add(string.Format("<div class='ventLevels' style='top:40%'><b>{0}%</b></div>", BLSResult.VentCorrectVolumePercentage));
                                sb.Add("<div class='riga' style='top:75%'></div>");
                                sb.Add(string.Format("<div class='ventLevels' style='top:80%'><b>{0}%</b></div>", BLSResult.VentNotEnoughVolumePercentage));
                                sb.Add("</div>");
                                sb.Add("</td>");
                                sb.Add("<td>");
                                sb.Add("<div id='grafico'>");
                                sb.Add("<div class='riga' style='top:25%'></div>");
                                sb.Add("<div class='riga' style='top:75%'></div>");
                                double i = 0;
                                foreach (GraphDataPoint point in BLSResult.VentilationSummaryItems)
                                {
                                    // Bars are spread by index times 100 / count, with the
                                    // division done on integers: four items give left positions 0,
                                    // 25, 50 and 75 percent; three give 0, 33 and 66.
                                    sb.Add(string.Format("<div style='left:{0}%; background-color:{1};background-image: linear-gradient(to right,rgba(0,0,0,0.315),rgba(255, 255, 255, 0.5),rgba(0,0,0,0.451));height:{2}px;' class='column'></div>",
                                        (i * (100 / BLSResult.VentilationSummaryItems.Count)),
                                        GetVentilationBarColor(point.Color),
                                        GetVentilationBarValue(point.Value)));
                                    i++;
                                }
                                sb.Add("</div>");
                                sb.Add("</td>");
                                sb.Add("</tr>");
                                sb.Add("</table>");
                                sb.Add("</div>");
                                sb.Add("<div class='canc'></div>");
                                sb.Add("</div>");
                                sb.Add("</td>");
                                sb.Add(string.Format("<td class='textCenter'><b></b><br /><img src='data:image/png;base64,{0}' /><br /><b>{1}/{2}</b></td>", PrivoVio.Report.Base64ImageData.GetVentNeedleGauge(BLSResult.PcntMeanRate), BLSResult.VentMeanRate, BLSResult.VentMeanRateUnit));
                                sb.Add("</tr>");
                                sb.Add("</table>");
                                sb.Add("</div>");
                                break;
                            }
                        case HPCPRPerformanceType.CCFInfoGraphic:
                            {
                                sb.Add("<div class='categoryPerformance pageMargin'>");
                                sb.Add("<table>");
                                sb.Add("<tr>");
                                sb.Add(string.Format("<td class='textCenter'><img src='data:image/png;base64,{0}' /></td>", PrivoVio.Report.Base64ImageData.BLSChestCompressionFractionPercentage));
                                sb.Add(string.Format("<td class='rightBorder' style='text-align: left;'><b>{0}%</b><br />{1}</td>", BLSResult.FlowTimePercentage, AppResources.HPCPRChestCompressionFractionPerformanceText));
                                sb.Add(string.Format("<td class='textCenter'><img src='data:image/png;base64,{0}' /></td>", PrivoVio.Report.Base64ImageData.BLSChestCompressionFractionPauses));
                                // Reading LongestPause here also copies the value into every
                                // category.
                                sb.Add(string.Format("<td><b>{0} {1}</b><br />Longest pause</td>", LongestPause, AppResources.LogViewBLSResultMeanFlowTimeUnitFull));
                                sb.Add(string.Format("<td><b>{0} {1}</b><br />Average pause</td>", BLSResult.InactivityAverageTimeSeconds, AppResources.LogViewBLSResultMeanFlowTimeUnitFull));
                                sb.Add("</tr>");
                                sb.Add("</table>");
                                sb.Add("</div>");
                                break;
                            }
                        case HPCPRPerformanceType.CCFInfoGraphicAndShockTimes:
                            {
                                sb.Add("<div class='categoryPerformance pageMargin'>");
                                sb.Add("<table>");
                                sb.Add("<tr>");
                                sb.Add(string.Format("<td class='textCenter'><img src='data:image/png;base64,{0}' /></td>", PrivoVio.Report.Base64ImageData.BLSChestCompressionFractionPercentage));
                                sb.Add(string.Format("<td class='rightBorder' style='text-align: left;'><b>{0}%</b><br />{1}</td>", BLSResult.FlowTimePercentage, AppResources.HPCPRChestCompressionFractionPerformanceText));
                                sb.Add(string.Format("<td class='textCenter'><img src='data:image/png;base64,{0}' /></td>", PrivoVio.Report.Base64ImageData.BLSChestCompressionFractionPauses));
                                sb.Add(string.Format("<td><b>{0} {1}</b><br />{2}</td>", LongestPause, AppResources.LogViewBLSResultMeanFlowTimeUnitFull, AppResources.HPCPRLongestPausePerformanceText));
                                sb.Add(string.Format("<td><b>{0} {1}</b><br />Average pause</td>", BLSResult.InactivityAverageTimeSeconds, AppResources.LogViewBLSResultMeanFlowTimeUnitFull, AppResources.HPCPRAveragePausePerformanceText));
                                sb.Add("</tr>");
                                sb.Add("</table>");
                                sb.Add("</div>");
                                sb.Add("<div>");
                                sb.Add(string.Format("<h3 class='pageMargin'>{0}</h3>", AppResources.HPCPRShocksTablePerformanceText));
                                sb.Add("</div>");
                                sb.Add("<div class='shockTable'>");
                                sb.Add("<table>");
                                sb.Add("<tr>");
                                sb.Add("<td width='25%' class='shockTableHeaderColumn'></td>");
                                sb.Add(string.Format("<td width='25%' class='shockTableHeaderColumn'>{0}</td>", AppResources.HPCPRShocksTablePreShockColumnHeaderText));
                                sb.Add(string.Format("<td width='25%' class='shockTableHeaderColumn'>{0}</td>", AppResources.HPCPRShocksTablePostShockColumnHeaderText));
                                sb.Add(string.Format("<td width='25%' class='shockTableHeaderColumn'>{0}</td>", AppResources.HPCPRShocksTablePeriShockColumnHeaderText));
                                sb.Add("</tr>");
                                int shockNr = 1;
                                // Shocks is recomputed from the log at this point. Odd-numbered
                                // rows (shock 1, 3, …) get the alternate shading class.
                                foreach (HPCPRShock shock in this.Shocks)
                                {
                                    sb.Add("<tr>");
                                    sb.Add(string.Format("<td class='shockTableListColumn'>Shock {0}</td>", shockNr));
                                    sb.Add(string.Format("<td{0}>{1}</td>", ((shockNr % 2) > 0 ? " class='shockTableAltColumn'" : ""), shock.PreShockText));
                                    sb.Add(string.Format("<td{0}>{1}</td>", ((shockNr % 2) > 0 ? " class='shockTableAltColumn'" : ""), shock.PostShockText));
                                    sb.Add(string.Format("<td{0}>{1}</td>", ((shockNr % 2) > 0 ? " class='shockTableAltColumn'" : ""), shock.PeriShockText));
                                    sb.Add("</tr>");
                                    shockNr++;
                                }
                                sb.Add("</table>");
                                sb.Add("</div>");
                                break;
                            }
                    }
                }
                sb.Add("<div class='pageMargin'>");
                if (cat.Events.Count > 0)
                {
                    // If any event in the category offers "not applicable", every row gets an
                    // extra column so the yes and no images stay aligned.
                    bool showNotApplicable = false;
                    foreach (HPCPREvent evt in cat.Events)
                    {
                        if (evt.ShowNotApplicable == true)
                        {
                            showNotApplicable = true;
                        }
                    }
                    sb.Add("<table class='events'>");
                    foreach (HPCPREvent evt in cat.Events)
                    {
                        sb.Add("<tr>");
                        sb.Add(string.Format("<td>{0}</td>", HttpUtility.HtmlEncode(evt.EventAlias)));
                        if (showNotApplicable)
                        {
                            if (evt.ShowNotApplicable)
                            {
                                sb.Add(string.Format("<td width='30'><img src='data:image/png;base64,{0}' /></td>", PrivoVio.Report.Base64ImageData.GetNAButton(evt.NoApplicableSelected)));
                            }
                            else
                            {
                                // Events without the option get an empty spacer cell of the same
                                // width; the image argument is not used by this format string.
                                sb.Add(string.Format("<td width='30'>&nbsp;</td>", PrivoVio.Report.Base64ImageData.GetNAButton(evt.NoApplicableSelected)));
                            }
                        }
                        sb.Add(string.Format("<td width='30'><img src='data:image/png;base64,{0}' /></td>", PrivoVio.Report.Base64ImageData.GetYesButton(evt.YesSelected)));
                        sb.Add(string.Format("<td width='30'><img src='data:image/png;base64,{0}' /></td>", PrivoVio.Report.Base64ImageData.GetNoButton(evt.NoSelected)));
                        sb.Add("</tr>");
                    }
                    sb.Add("</table>");
                }
                sb.Add("</div>");
                // The compression infographic category is followed by a forced page break in the
                // printout.
                if (cat.PerformanceType == HPCPRPerformanceType.CompInfoGraphic)
                {
                    sb.Add("<p style='page-break-after: always;'>&nbsp;</p>");
                    sb.Add("<p style='page-break-before: always;'>&nbsp;</p>");
                }
            }
            sb.Add("</div>");
            sb.Add("</div>");
            sb.Add("</body>");
            sb.Add("</html>");

            StringBuilder res = new StringBuilder();
            foreach (string el in sb)
            {
                res.Append(el);
                res.Append(Environment.NewLine);
            }

            return res.ToString();
        }

        /// <summary>
        /// Only the OK colour name maps to blue; every other name, including unknown ones, falls
        /// back to the not-OK yellow.
        /// </summary>
        private string GetVentilationBarColor(String color)
        {
            if (color == "VentilationOKColor")
            {
                return "#71CAF3";
            }
            else if (color == "VentilationNOKColor")
            {
                return "#FFC721";
            }
            return "#FFC721";
        }

        /// <summary>
        /// A missing value draws a zero-height bar. Convert.ToInt32 rounds halves to even, so 12.5
        /// gives 12 pixels and 13.5 gives 14.
        /// </summary>
        private int GetVentilationBarValue(double? value)
        {
            if (value.HasValue == false)
            {
                return 0;
            }
            return Convert.ToInt32(value);
        }

        public void Handle(PrintMessage message)
        {            
        }

        public void Handle(LogTimeChangeMessage message)
        {            
        }
    }
}
