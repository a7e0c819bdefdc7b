/*
 * Drives a dialog that adds a new entry to a log or edits an existing one, including its time,
 * event details and debrief comment. ShowDialog or Initialize must run first: they snapshot the
 * entry as XML, store the log, scenario and time limit, build the event list whose callbacks route
 * picks through IdentifyEventTypeAndActivateView or IdentifyLogItemTypeAndActivateView, and then
 * prepare CurrentLogItem for the chosen mode. The hour, minute and second properties rebuild the
 * LogItemTime string, which is checked against the limit and later parsed by Save. Save places the
 * entry in time order in the log's element collection and derives its Timestamp from its
 * neighbours, while Cancel restores the snapshot and Delete removes the entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalrevel.UnifiedLogLib;
using System.ComponentModel.Composition;
using Caliburn.Micro;
using Dramevan.Shared;
using System.Windows;
using BelreNix.ViewModels.Events;
using System.Windows.Controls;
using BelreNix.Model;
using Zalrevel.ScenarioFileLib;
using BelreNix.Feed;
using System.Windows.Input;
using Telerik.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using System.ComponentModel.DataAnnotations;

namespace BelreNix.ViewModels
{
    /// <summary>
    /// Exported to the composition container under its own type; as a one-active conductor it can
    /// hold the event list and event detail screens as child screens.
    /// </summary>
    [Export(typeof(LogItemDialogViewModel))]
    public class LogItemDialogViewModel : Conductor<IScreen>.Collection.OneActive
    {
        private Log _logFile;
        private Action _logChangedAction;
        /// <summary>
        /// XML snapshot of the entry taken when the dialog opens; ResetLogItem loads it back so
        /// Cancel can undo edits made in place.
        /// </summary>
        private XmlElement _originalLogItemXml;
        IEventLibrary _eventLibrary;
        /// <summary>
        /// Element the edited item is inserted in front of: the clicked element for a new item,
        /// then recomputed by Save as the first element at or after the new time.
        /// </summary>
        private LogElementType _referenceLogItem;
        IVideoMapper _mapper;
        private ScenarioFile _scenarioFile;

        private LogItemEditMode _editMode;
        private bool _isDebriefCommentAvailable;
        private Action<LogItemDialogViewModel> _selectedItemAction;
        private Action _closeDialogAction;

        private bool _isEventSelected;
        private LogElementType _currentLogItem;
        private AnyViewItemType _currentViewItemType;
        private string _logItemTime;
        /// <summary>
        /// Upper bound in milliseconds for the entry time; zero disables the check in both
        /// TimeIsValid and IsValid.
        /// </summary>
        private long _maxTime;
        private int _logItemTimeHours;
        private int _logItemTimeMinutes;
        private int _logItemTimeSeconds;

        private ScenarioEventListViewModel _scenarioEventList;
        private IScreen _eventDetails;

        public DialogViewModel DeleteDialog;
        /// <summary>
        /// Count of pending binding errors reported through BindingValidationCommand; any non-zero
        /// count makes IsValid false.
        /// </summary>
        private int _fieldBindingErrors = 0;

        #region Constructors
        /// <summary>
        /// Only this constructor supplies the event library used to resolve event ids; the
        /// parameterless one leaves the library and the mapper unset.
        /// </summary>
        [ImportingConstructor]
        public LogItemDialogViewModel(IEventLibrary eventsLibrary, IVideoMapper mapper)
        {
            _eventLibrary = eventsLibrary;
            IsDebriefCommentAvailable = false;
            _mapper = mapper;
        }

        public LogItemDialogViewModel()
        {
            IsDebriefCommentAvailable = false;
        }
        #endregion

        #region Properties
        public LogItemEditMode EditMode { get { return _editMode; } }

        /// <summary>
        /// Reads from and writes to the current item's translatable comment, so CurrentLogItem must
        /// be set before this is bound.
        /// </summary>
        public string DebriefComment
        {
            // An absent comment reads as an empty string.
            get 
            { 
                if (CurrentLogItem.DebriefComment != null)
                    return CurrentLogItem.DebriefComment.PrimitiveValue;
                else
                    return string.Empty;        
            }
            set 
            {
                // The comment object is created on first write, tagged with the two-letter code of
                // the current resource language, such as "en".
                if (CurrentLogItem.DebriefComment == null)
                    CurrentLogItem.DebriefComment = new Zalrevel.UnifiedLogLib.TranslatableStringType() { Lang = ResourcesManager.Instance.CurrentLang.TwoLetterISOLanguageName };
                CurrentLogItem.DebriefComment.PrimitiveValue = value;
                NotifyOfPropertyChange(()=>DebriefComment); 
            }
        }

        public bool IsDebriefCommentAvailable
        {
            get { return _isDebriefCommentAvailable; }
            set
            {
                _isDebriefCommentAvailable = value;
                NotifyOfPropertyChange(() => IsDebriefCommentAvailable);
            }
        }

        /// <summary>
        /// Shows the add text only in New mode and the save text in every other mode.
        /// </summary>
        public string ActionButtonText
        {
            get
            {
                if (_editMode == LogItemEditMode.New) return AppResources.LogItemDialogViewAddButton;
                else return AppResources.LogItemDialogViewSaveButton;
            }
        }

        /// <summary>
        /// True only in Edit mode, since a new item is not yet in the log.
        /// </summary>
        public bool DeleteLogItemIsAvailable
        {
            get
            {
                if (_editMode == LogItemEditMode.Edit) return true;
                else return false;
                
            }
        }

        public Action<LogItemDialogViewModel> SelectedItemAction
        {
            get { return _selectedItemAction; }
            set { _selectedItemAction = value; }
        }

        public Action CloseDialogAction
        {
            get { return _closeDialogAction; }
            set { _closeDialogAction = value; }
        }

        public bool IsEventSelected
        {
            get { return _isEventSelected; }
            set
            {
                _isEventSelected = value;
                NotifyOfPropertyChange(() => IsEventSelected);
            }
        }

        /// <summary>
        /// Also raises DebriefComment because that property is derived from the item.
        /// </summary>
        public LogElementType CurrentLogItem
        {
            get { return _currentLogItem; }
            set
            {
                _currentLogItem = value;
                NotifyOfPropertyChange(() => CurrentLogItem);
                NotifyOfPropertyChange(() => DebriefComment);
            }
        }

        public AnyViewItemType CurrentViewItemType
        {
            get { return _currentViewItemType; }
            set { _currentViewItemType = value; }
        }

        /// <summary>
        /// Holds the time as "hh:mm:ss", built by CreateLogTime and parsed by Save with
        /// TimeSpan.Parse.
        /// </summary>
        public string LogItemTime
        {
            get { return _logItemTime; }
            set 
            { 
                _logItemTime = value;
                NotifyOfPropertyChange(() => LogItemTime);
                // When the parts exceed _maxTime the text stays stored, IsValid is refreshed, and
                // the exception is thrown before the part properties are re-announced.
                if (!TimeIsValid())
                {
                    NotifyOfPropertyChange(() => IsValid);
                    throw new ValidationException(AppResources.ValidationErrorMessageTimeWithinRecordingTime);
                }
                NotifyOfPropertyChange(() => LogItemTimeHours);
                NotifyOfPropertyChange(() => LogItemTimeMinutes);
                NotifyOfPropertyChange(() => LogItemTimeSeconds);
                NotifyOfPropertyChange(() => IsValid);
            }
        }
        
        /// <summary>
        /// Setting any part rebuilds LogItemTime, so each assignment passes through the time-limit
        /// check.
        /// </summary>
        public int LogItemTimeHours
        {
            get { return _logItemTimeHours; }
            set 
            {
                _logItemTimeHours = value;
                NotifyOfPropertyChange(() => LogItemTimeHours);
                CreateLogTime();
            }
        }

        public int LogItemTimeMinutes
        {
            get { return _logItemTimeMinutes; }
            set 
            {
                _logItemTimeMinutes = value;
                NotifyOfPropertyChange(() => LogItemTimeMinutes);
                CreateLogTime();
            }
        }

        public int LogItemTimeSeconds
        {
            get { return _logItemTimeSeconds; }
            set 
            {
                _logItemTimeSeconds = value;
                NotifyOfPropertyChange(() => LogItemTimeSeconds);
                CreateLogTime();
            }
        }

        private void CreateLogTime()
        {
            // Pads each part with SetZero; hours 1, minutes 2 and seconds 5 give "01:02:05", while
            // 12 stays "12".
            LogItemTime = string.Format("{0}{1}:{2}{3}:{4}{5}", SetZero(LogItemTimeHours), LogItemTimeHours, SetZero(LogItemTimeMinutes), LogItemTimeMinutes, SetZero(LogItemTimeSeconds), LogItemTimeSeconds);
        }

        /// <summary>
        /// Only values 0 through 9 get a leading "0"; negatives and two-digit values get none.
        /// </summary>
        private string SetZero(int timevalue)
        {
            if (timevalue >= 0 && timevalue <= 9)
                return "0";
            else
                return string.Empty;
        }

        /// <summary>
        /// Uses the Hours, Minutes and Seconds components of the span, so milliseconds below a
        /// second are dropped and whole days are not folded into hours; 3,725,400 ms becomes 1, 2
        /// and 5. Each of the three assignments rebuilds and checks the string with the parts set
        /// so far.
        /// </summary>
        private void SetTimeFromMilliseconds(int milliseconds)
        {
            var time = TimeSpan.FromMilliseconds(milliseconds);
            LogItemTimeHours = time.Hours;
            LogItemTimeMinutes = time.Minutes;
            LogItemTimeSeconds = time.Seconds;
        }

        private bool TimeIsValid()
        {
            // Reads the backing fields rather than parsing LogItemTime; a time exactly equal to
            // _maxTime passes here.
            var milliseconds = Convert.ToInt64(new TimeSpan(_logItemTimeHours, _logItemTimeMinutes, _logItemTimeSeconds).TotalMilliseconds);
            if (_maxTime == 0)
                return true;
            else if (milliseconds > _maxTime)
                return false;
            else
                return true;
        }

        public ScenarioEventListViewModel ScenarioEventList
        {
            get { return _scenarioEventList; }
            set 
            {
                _scenarioEventList = value;
                NotifyOfPropertyChange(() => ScenarioEventList);
            }
        }

        public IScreen EventDetails
        {
            get { return _eventDetails; }
            set
            {
                _eventDetails = value;
                NotifyOfPropertyChange(() => EventDetails);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the dialog context that Save, Cancel and the lookups read later. The list's first
        /// callback resolves a picked scenario event by id; the second puts a picked log item type
        /// onto CurrentLogItem and opens its view.
        /// </summary>
        public void ShowDialog(LogElementType logelement, Log logfile, ScenarioFile scenarioFile, LogItemEditMode mode, Action logChangedAction, long logItemMaxTime)
        {
            _originalLogItemXml = logelement.ToXmlElement();
            _logFile = logfile;
            _editMode = mode;
            _logChangedAction = logChangedAction;
            _maxTime = logItemMaxTime;
            _scenarioFile = scenarioFile;
            _scenarioEventList = new ScenarioEventListViewModel(scenarioFile, (AnyViewItemType eventType) =>
            {
                IdentifyEventTypeAndActivateView(eventType.EventId(), scenarioFile);
            },
            (AnyLogItemType logItemType) =>
            {
                CurrentLogItem.LogItem = logItemType;
                IdentifyLogItemTypeAndActivateView();
            },
                _eventLibrary);

            // Edit works on the passed element itself; New builds a fresh element that only
            // borrows the passed element's time and position.
            if (_editMode == LogItemEditMode.Edit)
            {
                SetUpModelForEdit(logelement, scenarioFile);
            }
            else
            {
                SetUpModelForNew(logelement);
            }
        }

        /// <summary>
        /// Performs the same setup as ShowDialog step for step, so a change to one has to be
        /// mirrored in the other to keep them equivalent.
        /// </summary>
        public void Initialize(LogElementType logelement, Log logfile, ScenarioFile scenarioFile, LogItemEditMode mode, Action logChangedAction, long logItemMaxTime)
        {
            _originalLogItemXml = logelement.ToXmlElement();
            _logFile = logfile;
            _editMode = mode;
            _logChangedAction = logChangedAction;
            _maxTime = logItemMaxTime;
            _scenarioFile = scenarioFile;
            _scenarioEventList = new ScenarioEventListViewModel(scenarioFile, (AnyViewItemType eventType) =>
            {
                IdentifyEventTypeAndActivateView(eventType.EventId(),scenarioFile);
            },
            (AnyLogItemType logItemType) =>
            {
                CurrentLogItem.LogItem = logItemType;
                IdentifyLogItemTypeAndActivateView();
            },
                _eventLibrary);

            if (_editMode == LogItemEditMode.Edit)
            {
                SetUpModelForEdit(logelement, scenarioFile);
            }
            else
            {
                SetUpModelForNew(logelement);
            }
        }

        /// <summary>
        /// Commits the edited entry into the log; exceptions from any step, such as an unparsable
        /// LogItemTime, reach the caller.
        /// </summary>
        public void Save()
        {
            try
            {
                // Example: "01:02:05" parses to 3,725,000 ms, which is cast to int.
                CurrentLogItem.When_msec = (int)TimeSpan.Parse(LogItemTime).TotalMilliseconds;
                CurrentLogItem.EditStatus = Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.EDITED;

                // Only drug events marked as not in the scenario have their unit texts rewritten.
                if (CurrentLogItem.LogItem.DrugEvent != null && CurrentLogItem.LogItem.DrugEvent.IsValidNotInScenario && CurrentLogItem.LogItem.DrugEvent.NotInScenario)
                {
                    if (CurrentLogItem.LogItem.DrugEvent.IsValidConcentrationAndUnit && CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.IndexOf(" mg") > 0)
                    {
                        var s = CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.Substring(CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.IndexOf(" mg"));
                        CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit = CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.Substring(0, CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.IndexOf(" mg")) + s;
                    }

                    // The number before " mg" is replaced by Dose_ISO times 1000, keeping the text
                    // from " mg" onward; Dose_ISO 0.5 with "2 mg" gives "500 mg". IndexOf must
                    // exceed 0, so text starting with " mg" is left alone.
                    if (CurrentLogItem.LogItem.DrugEvent.IsValidDoseAndUnit && CurrentLogItem.LogItem.DrugEvent.DoseAndUnit.IndexOf(" mg") > 0)
                    {
                        var s = CurrentLogItem.LogItem.DrugEvent.DoseAndUnit.Substring(CurrentLogItem.LogItem.DrugEvent.DoseAndUnit.IndexOf(" mg"));
                        CurrentLogItem.LogItem.DrugEvent.DoseAndUnit = (CurrentLogItem.LogItem.DrugEvent.Dose_ISO * 1000).ToString() + s;
                    }
                }

                // The EDITED status set above is replaced by new_ for added entries.
                if (_editMode == LogItemEditMode.New)
                {
                    CurrentLogItem.EditStatus = Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.new_;
                }

                int index = 0;
                
                // Finds the earliest other element at or after the new time; ties keep collection
                // order because OrderBy is stable.
                var followingLogItem = _logFile.LogElements.LogElementCol.Where(x => x != CurrentLogItem && x.When_msec >= CurrentLogItem.When_msec).OrderBy(x => x.When_msec).FirstOrDefault();

                if (followingLogItem != null)
                {
                    // An existing reference with the same time is kept, so a new item placed at
                    // its clicked element's time goes in front of that element rather than another
                    // element sharing the time.
                    if (_referenceLogItem == null || _referenceLogItem.When_msec != followingLogItem.When_msec) _referenceLogItem = followingLogItem;
                }
                else
                {
                    _referenceLogItem = null;
                }

                //First remove Current LogItem
                var index2 = _logFile.LogElements.LogElementCol.IndexOf(CurrentLogItem);
                // Removing first keeps an edited item from appearing twice and keeps the insert
                // index right; a new item is not in the collection yet, so IndexOf gives -1 and
                // nothing is removed.
                if (index2 != -1) _logFile.LogElements.LogElementCol.RemoveAt(index2);

                // A null or absent reference gives -1 and the item is appended at the end.
                index = _logFile.LogElements.LogElementCol.IndexOf(_referenceLogItem);

                if (index >= 0)
                    _logFile.LogElements.LogElementCol.Insert(index, CurrentLogItem);
                else
                    _logFile.LogElements.LogElementCol.Add(CurrentLogItem);

                // Timestamps are taken from neighbours in collection order, not from When_msec
                // alone.
                var newlogItemIndex = _logFile.LogElements.LogElementCol.IndexOf(CurrentLogItem);
                var lastIndex = _logFile.LogElements.LogElementCol.Count()-1;
                //Assign timestamp
                if (newlogItemIndex > 0 && newlogItemIndex < lastIndex)
                {
                    var newLogItem = CurrentLogItem;
                    var previousItem = _logFile.LogElements.LogElementCol[newlogItemIndex - 1];
                    var nextItem = _logFile.LogElements.LogElementCol[newlogItemIndex + 1];

                    if (nextItem.IsValidTimestamp && previousItem.IsValidTimestamp)
                    {
                        // Works in 100 ms units with integer division; a gap under 100 ms gives a
                        // zero span, so the next item's timestamp is used instead of dividing by
                        // zero.
                        if ((nextItem.When_msec - previousItem.When_msec) / 100 != 0)
                        {
                            // Linear interpolation: previous at 1000 ms, next at 3000 ms and the
                            // new item at 2000 ms give 10 of 20 units, so the timestamp lands
                            // halfway between theirs. If either neighbour's timestamp is invalid,
                            // the item keeps its current timestamp.
                            var timestamp = previousItem.Timestamp + ((newLogItem.When_msec - previousItem.When_msec) / 100) * (nextItem.Timestamp - previousItem.Timestamp) / ((nextItem.When_msec - previousItem.When_msec) / 100);
                            CurrentLogItem.Timestamp = timestamp;
                        }
                        else
                        {
                            CurrentLogItem.Timestamp = nextItem.Timestamp;
                        }
                    }
                }
                else if (newlogItemIndex == 0)
                {
                    //First log item
                    if (_logFile.LogElements.LogElementCol.Count >= 2)
                    {
                        // For the first item the second element's timestamp, read as UTC file
                        // time, is shifted by the millisecond difference; with a single element no
                        // timestamp is assigned.
                        var second = _logFile.LogElements.LogElementCol[1];
                        CurrentLogItem.Timestamp = DateTime.FromFileTimeUtc(second.Timestamp).AddMilliseconds(CurrentLogItem.When_msec - second.When_msec).ToFileTimeUtc();
                    }
                }
                else if(newlogItemIndex == lastIndex)
                {
                    //Last log item
                    var beforeLast = _logFile.LogElements.LogElementCol[newlogItemIndex - 1];
                    // The last item takes the timestamp of the element before it, moved by the
                    // difference in When_msec.
                    CurrentLogItem.Timestamp = DateTime.FromFileTimeUtc(beforeLast.Timestamp).AddMilliseconds(CurrentLogItem.When_msec - beforeLast.When_msec).ToFileTimeUtc();
                }

                // The dialog is closed before the log-changed callback runs.
                if (CloseDialogAction != null)
                    CloseDialogAction.Invoke();

                if (_logChangedAction != null)
                    _logChangedAction.Invoke();
            }
            catch (Exception ex)
            {
                // The bare throw rethrows with the stack trace intact.
                var message = ex.Message;
                throw;
            }
            
        }

        /// <summary>
        /// Only sets flags; the passed screen is compared by type and not activated here. Any
        /// screen other than the event list marks an event as selected, and SelectedItemAction
        /// fires only on the change from unselected to selected, so switching between detail views
        /// does not call it again. It contains no await, so it runs synchronously.
        /// </summary>
        public async void ActivateLogEditItem(IScreen viewmodel, bool showDebriefComment)
        {   
            IsDebriefCommentAvailable = showDebriefComment;
            bool isAlreadyOpen = IsEventSelected;

            if (viewmodel.GetType() != typeof(ScenarioEventListViewModel))
            {
                IsEventSelected = true;
                if (_selectedItemAction != null && isAlreadyOpen==false)
                {
                    _selectedItemAction.Invoke(this);
                    NotifyOfPropertyChange(() => IsValid);
                }
            }
            else
            {
                IsEventSelected = false;
            }
        }

        /// <summary>
        /// Refreshes IsValid when the dose changes, since IsValid rejects a dose of zero or less.
        /// </summary>
        public void LogItemDialogViewModel_DosageChanged(object sender, EventArgs e)
        {
            NotifyOfPropertyChange(() => IsValid);
        }

        /// <summary>
        /// Re-resolves the view for CurrentLogItem using the scenario stored by ShowDialog or
        /// Initialize; CurrentLogItem must already be set.
        /// </summary>
        public void SetUpModelForEdit()
        {
            SetTimeFromMilliseconds(CurrentLogItem.When_msec);
            //Event
            if (CurrentLogItem.LogItem.event_ != null)
            {
                IdentifyEventTypeAndActivateView(CurrentLogItem.LogItem.event_.EventId, _scenarioFile);
            }
            else if (CurrentLogItem.LogItem.DrugEvent != null)
            {
                IdentifyEventTypeAndActivateView(CurrentLogItem.LogItem.DrugEvent.DrugId, _scenarioFile);
            }
            else
            {
                IdentifyLogItemTypeAndActivateView();
            }
        }

        public void Cancel()
        {
            // Restores from the snapshot before closing, so in Edit mode the in-place changes to
            // the log's element are undone.
            ResetLogItem();
            TryCloseAsync();
        }

        /// <summary>
        /// Lookup order is scenario events, then library events, then library drugs, and the first
        /// id match wins. Unlike the private overload it uses the stored scenario and does not
        /// refresh IsValid for drug views.
        /// </summary>
        public void IdentifyEventTypeAndActivateView(string eventid)
        {
            AnyViewItemType scenarioEvent = null;
            if (_scenarioFile != null)
            {
                scenarioEvent = _scenarioFile.FilterScenarioEvents(string.Empty).Where(x => x.EventId() == eventid).FirstOrDefault();
            }
            if (scenarioEvent == null) scenarioEvent = _eventLibrary.EventsList.Where(x => x.EventId() == eventid).FirstOrDefault();
            if (scenarioEvent == null) scenarioEvent = _eventLibrary.DrugsList.Where(x => x.EventId() == eventid).FirstOrDefault();

            if (scenarioEvent != null)
            {
                // The clear callback blanks the comment, empties the log item and returns to the
                // event list.
                EventDetails = scenarioEvent.GetNewAssociatedViewModel(CurrentLogItem, ()=> {
                                                                                                    DebriefComment = string.Empty;
                                                                                                    CurrentLogItem.LogItem = new AnyLogItemType();
                                                                                                    ActivateLogEditItem(ScenarioEventList, false);
                                                                                                });
                ActivateLogEditItem(EventDetails, true);
            }
            else
            {
                // Unknown ids fall back to a legacy view over the raw log item, and
                // CurrentViewItemType ends up null.
                EventDetails = new LegacyEventViewModel(CurrentLogItem.LogItem, () => { DebriefComment = string.Empty; CurrentLogItem.LogItem = new AnyLogItemType(); ActivateLogEditItem(ScenarioEventList, false); });
                ActivateLogEditItem(EventDetails, true);
            }


            CurrentViewItemType = scenarioEvent;
        }

        /// <summary>
        /// Returns a yes/no dialog for the caller to show; only the yes action removes the item
        /// from the log and closes this screen.
        /// </summary>
        public DialogViewModel Delete()
        {
            DeleteDialog = new DialogViewModel(AppResources.DeleteLogItemDialogTitle, AppResources.DeleteLogItemDialogMessage, AppResources.DialogViewYesButtonText, AppResources.DialogViewNoButtonText,delegate() 
                                                                                                            {
                                                                                                                _logFile.LogElements.LogElementCol.Remove(_currentLogItem);
                                                                                                                _currentLogItem = null;
                                                                                                                TryCloseAsync();
                                                                                                            });
            return DeleteDialog;
        }

        /// <summary>
        /// Same removal without confirmation or closing; afterwards CurrentLogItem is null, so
        /// members that read it can no longer be used.
        /// </summary>
        public void DeleteCurrentItem()
        {
             _logFile.LogElements.LogElementCol.Remove(_currentLogItem);
            _currentLogItem = null;
        }

        public void CheckIfInputIsValid()
        {
            NotifyOfPropertyChange(() => IsValid);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// New item: id one past the log's highest, an empty log item, and the clicked element's
        /// time, with that element kept as the insert reference.
        /// </summary>
        private void SetUpModelForNew(LogElementType logelement)
        {
            CurrentLogItem = new LogElementType() { Id = GetNewLogID(), When_msec = logelement.When_msec, LogItem = new AnyLogItemType() };
            _referenceLogItem = logelement;

            int newMillisec = -1;
            // IndexOf gives -1 when the reference is not in the log, making this -2, and the first
            // element gives -1; either way the neighbour check is skipped.
            int indexBefore = _logFile.LogElements.LogElementCol.IndexOf(_referenceLogItem) - 1;

            if (indexBefore >= 0)
            {
                int mSecBefore = _logFile.LogElements.LogElementCol[indexBefore].When_msec;
                // Example: a reference at 5000 ms with the previous element at 4500 ms keeps 5000;
                // a previous element at 2000 ms instead leads to 4000 below.
                if (logelement.When_msec - mSecBefore <= 1000)
                    newMillisec = logelement.When_msec;
            }



            if (newMillisec == -1)
            {
                // Starts one second before the reference when that stays above zero; a reference
                // at 800 ms keeps 800.
                if (logelement.When_msec > 1000)
                    newMillisec = logelement.When_msec - 1000;
                else
                    newMillisec = logelement.When_msec;
            }

            SetTimeFromMilliseconds(newMillisec);

            // New entries open on the event list instead of a detail view.
            ActivateLogEditItem(ScenarioEventList, false);
        }

        /// <summary>
        /// Edit works on the log's element directly, which is why Cancel relies on the XML
        /// snapshot.
        /// </summary>
        private void SetUpModelForEdit(LogElementType logelement, ScenarioFile scenarioFile)
        {
            CurrentLogItem = logelement;
            SetTimeFromMilliseconds(logelement.When_msec);

            if (CurrentLogItem.LogItem.event_ != null)
            {
                IdentifyEventTypeAndActivateView(CurrentLogItem.LogItem.event_.EventId,scenarioFile);
            }
            else if (CurrentLogItem.LogItem.DrugEvent != null)
            {
                IdentifyEventTypeAndActivateView(CurrentLogItem.LogItem.DrugEvent.DrugId, scenarioFile);
            }
            else
            {
                IdentifyLogItemTypeAndActivateView();
            }
        }

        private void IdentifyEventTypeAndActivateView(string eventid, ScenarioFile scenarioFile)
        {
            AnyViewItemType scenarioEvent = null;
            if (scenarioFile != null)
            {
                scenarioEvent = scenarioFile.FilterScenarioEvents(string.Empty).Where(x => x.EventId() == eventid).FirstOrDefault();
            }
            if (scenarioEvent == null) scenarioEvent = _eventLibrary.EventsList.Where(x => x.EventId() == eventid).FirstOrDefault();
            if (scenarioEvent == null) scenarioEvent = _eventLibrary.DrugsList.Where(x => x.EventId() == eventid).FirstOrDefault();

            if (scenarioEvent != null)
            {
                EventDetails = scenarioEvent.GetNewAssociatedViewModel(CurrentLogItem, () => { DebriefComment = string.Empty; CurrentLogItem.LogItem = new AnyLogItemType(); ActivateLogEditItem(ScenarioEventList, false); });
                ActivateLogEditItem(EventDetails, true);

                // Drug views refresh IsValid right away because a zero or negative dose makes it
                // false.
                if (EventDetails is DrugEventViewModel)
                   NotifyOfPropertyChange(() => IsValid);
            }
            else
            {
                EventDetails = new LegacyEventViewModel(CurrentLogItem.LogItem, () => { DebriefComment = string.Empty; CurrentLogItem.LogItem = new AnyLogItemType(); ActivateLogEditItem(ScenarioEventList, false); });
                ActivateLogEditItem(EventDetails, true);
            }

            CurrentViewItemType = scenarioEvent;
        }

        private void IdentifyLogItemTypeAndActivateView()
        {
            // Only comment items get a detail view; other kinds leave the dialog on its current
            // screen.
            if(CurrentLogItem.LogItem.ChoiceSelectedElement=="Comment")
            {
                ActivateLogEditItem( new CommentViewModel(CurrentLogItem.LogItem, () => { DebriefComment = string.Empty; CurrentLogItem.LogItem = new AnyLogItemType(); ActivateLogEditItem(ScenarioEventList, false); }) , false);
            }
        }

        /// <summary>
        /// Example: ids 3, 7 and 5 give 8; an empty log gives 1.
        /// </summary>
        private int GetNewLogID()
        {
            if(_logFile.LogElements.LogElementCol.Count>0)
                return _logFile.LogElements.LogElementCol.Max(x=>x.Id)+1;

            return 1;
        }
        #endregion

        //to pass viewvalidation with star bind
        public ICommand BindingValidationCommand
        {
            // Each read creates a new command that passes binding validation events to
            // OnBindingValidationError.
            get
            {
                return new DelegateCommand(OnBindingValidationError);
            }
        }

        /// <summary>
        /// All checks must pass: a drug view's dose must be positive, the item must satisfy all its
        /// DataAnnotations attributes across every property, no binding errors may be pending, and
        /// the time must be strictly below _maxTime unless that is zero.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if(this.EventDetails!=null && this.EventDetails is DrugEventViewModel && (this.EventDetails as DrugEventViewModel).DoseValue<=0) return false;
                if (Validator.TryValidateObject(CurrentLogItem, new ValidationContext(CurrentLogItem, null, null), new List<System.ComponentModel.DataAnnotations.ValidationResult>(), true) && _fieldBindingErrors == 0 && (_maxTime == 0 || new TimeSpan(LogItemTimeHours, LogItemTimeMinutes, LogItemTimeSeconds).TotalMilliseconds < _maxTime))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Loads the snapshot back into the same object, so the log's reference to it sees the
        /// restored values.
        /// </summary>
        private void ResetLogItem()
        {
            _currentLogItem.FromXmlElement(_originalLogItemXml);
        }

        private void OnBindingValidationError(object param)
        {
            // Null parameters are ignored; anything else is cast to ValidationErrorEventArgs, and
            // the cast throws for other types.
            if (param == null)
                return;
            var paramValue = (ValidationErrorEventArgs)param;
            // Added raises the counter; a removal lowers it, never below zero.
            if (paramValue.Action == ValidationErrorEventAction.Added)
            {
                _fieldBindingErrors++;
            }
            else if (_fieldBindingErrors > 0)
            {
                _fieldBindingErrors--;
            }
            NotifyOfPropertyChange(() => IsValid);
        }
    }
}
