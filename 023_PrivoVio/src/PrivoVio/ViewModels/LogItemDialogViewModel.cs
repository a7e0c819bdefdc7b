/*
 * Runs the modal dialog that adds, edits or deletes a single element of a unified log file, with a
 * time field and an editor screen for the chosen event or comment. ShowDialog must come first: it
 * snapshots the element as XML, stores the log, mode, change callback and time limit, builds the
 * scenario event list, and prepares either a new element or the existing one before showing the
 * window. Picking an event or comment in the list swaps the active child screen, and each child's
 * back callback clears the item and returns to the list. Save writes the parsed time back, moves
 * the element to its time-ordered position, derives its Timestamp from its neighbours, closes and
 * invokes the callback. Cancel restores the snapshot and Delete removes the element after a yes/no
 * confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using PrivoVio.Model;
using Zalrevel.UnifiedLogLib;
using System.ComponentModel.Composition;
using Caliburn.Micro;
using System.Windows.Controls;
using Dramevan.Shared;
using System.ComponentModel.DataAnnotations;
using System.Xml.Linq;
using PrivoVio.ViewModels.Events;
using Zalrevel.ScenarioFileLib;
using LiquidTechnologies.Runtime.Net40;

using PrivoVio.Feed;
using PrivoVio.Utilities;

namespace PrivoVio.ViewModels
{
    /// <summary>
    /// The dialog view which prompts the end user for adding a new log entry.
    /// </summary>
    [Export(typeof(LogItemDialogViewModel))]
    public class LogItemDialogViewModel : Conductor<IScreen>.Collection.OneActive
    {
        #region private fields
        /// <summary>
        /// The log being edited; the new or edited element is inserted into, moved within, or
        /// removed from its LogElementCol.
        /// </summary>
        private Log _logFile;
        private System.Action _logChangedAction;
        private LogItemEditMode _editMode;
        /// <summary>
        /// XML snapshot of the element passed to ShowDialog, reloaded into the current item on
        /// Cancel.
        /// </summary>
        private XElement _originalLogItemXml;
        private IEventLibrary _eventLibrary;
        /// <summary>
        /// Anchor element that Save inserts the current item in front of; null makes Save append it
        /// to the end.
        /// </summary>
        private LogElementType _referenceLogItem;
        private IVideoMapper _mapper;
        private bool _isDebriefCommentAvailable;
        private bool _isEventSelected;

        private LogElementType _currentLogItem = null;
        private string _logItemTime;
        /// <summary>
        /// Upper bound in milliseconds for the entered time; zero turns the bound check off.
        /// </summary>
        private long _maxTime;
        private int _logItemTimeHours;
        private int _logItemTimeMinutes;
        private int _logItemTimeSeconds;
        private ScenarioEventListViewModel _scenarioEventList;
        private IScreen _eventDetails;
        /// <summary>
        /// Count of WPF binding validation errors currently shown by the view, kept by
        /// BindingValidationCommand and read by IsValid.
        /// </summary>
        private int _fieldBindingErrors;
        #endregion
        /// <summary>
        /// Confirmation dialog built by Delete.
        /// </summary>
        public DialogViewModel DeleteDialog;

        /// <summary>
        /// Constructor for the viewmodel for the entry dialog.
        /// </summary>
        /// <param name="eventsLibrary"></param>
        /// <param name="mapper"></param>
        [ImportingConstructor]
        public LogItemDialogViewModel(IEventLibrary eventsLibrary, IVideoMapper mapper)
        {
            // Both services come from MEF through the importing constructor; the event library is
            // the fallback lookup for event and drug types.
            _eventLibrary = eventsLibrary;
            IsDebriefCommentAvailable = false;
            _mapper = mapper;
        }

        #region public properties
        /// <summary>
        /// Field for holding a debrief comment
        /// </summary>
        public string DebriefComment
        {
            get
            {
                // Reads from the current item, so ShowDialog must have set CurrentLogItem first; a
                // missing comment reads as an empty string.
                if (CurrentLogItem.DebriefComment != null)
                {
                    return CurrentLogItem.DebriefComment.PrimitiveValue;
                }

                return string.Empty;
                
            }
            set
            {
                if(CurrentLogItem.DebriefComment == null)
                {
                    // The comment object is created on first write and tagged with the two-letter
                    // ISO code of the current UI language.
                    CurrentLogItem.DebriefComment = new Zalrevel.UnifiedLogLib.TranslatableStringType() { Lang = ResourcesManager.Instance.CurrentLang.TwoLetterISOLanguageName };
                }
                
                CurrentLogItem.DebriefComment.PrimitiveValue = value;
                NotifyOfPropertyChange(() => DebriefComment);
            }
        }

        /// <summary>
        /// Determines availability of uc containing DebriefComment box
        /// </summary>
        public bool IsDebriefCommentAvailable
        {
            get
            {
                return _isDebriefCommentAvailable;
            }
            set 
            { 
                _isDebriefCommentAvailable = value;
                NotifyOfPropertyChange(() => IsDebriefCommentAvailable);
            }
        }
        /// <summary>
        /// Returns the translated text for the action button.
        /// </summary>
        public string ActionButtonText
        {
            get
            {
                // Depends on _editMode, which only ShowDialog sets, so the text is fixed once the
                // dialog is open.
                if (_editMode == LogItemEditMode.New)
                {
                    return AppResources.LogItemDialogViewAddButton;
                }
                else
                {
	                return AppResources.LogItemDialogViewSaveButton;
                }
            }
        }

        /// <summary>
        /// Determines the availability of the delete button
        /// </summary>
        public bool DeleteLogItemIsAvailable
        {
	        get
	        {
		        // Only an existing element can be deleted; a new one has not been added to the log
		        // yet.
		        if (_editMode == LogItemEditMode.Edit)
		        {
			        return true;
		        }
		        else
		        {
			        return false;
		        }
	        }
        }

        /// <summary>
        /// True while an editor screen for a chosen event or comment is active, false while the
        /// event list is showing.
        /// </summary>
        public bool IsEventSelected
        {
            get
            {
                return _isEventSelected;
            }
            set
            {
                _isEventSelected = value;
                NotifyOfPropertyChange(() => IsEventSelected);
            }
        }
        public LogElementType CurrentLogItem
        {
            get { return _currentLogItem; }
            set 
            { 
                _currentLogItem = value;
                NotifyOfPropertyChange(() => CurrentLogItem);
                // DebriefComment is read through the item, so views bound to it are refreshed
                // whenever the item is replaced.
                NotifyOfPropertyChange(() => DebriefComment);
            }
        }
        public string LogItemTime
        {
            get { return _logItemTime; }
            
            set
            {
                // The value is stored and announced before validation, so a rejected time stays in
                // the field while the ValidationException reports the error to the binding.
                _logItemTime = value;
                NotifyOfPropertyChange(() => LogItemTime);
                // TimeIsValid checks the hour, minute and second fields, not this string; when the
                // string is set through those fields they match.
                if (!TimeIsValid())
                {
                    throw new ValidationException(AppResources.ValidationErrorMessageTimeWithinRecordingTime);
                }
                NotifyOfPropertyChange(() => LogItemTimeHours);
                NotifyOfPropertyChange(() => LogItemTimeMinutes);
                NotifyOfPropertyChange(() => LogItemTimeSeconds);
            }
        }
        public int LogItemTimeHours
        {
            get { return _logItemTimeHours; }
            // Each part setter rebuilds LogItemTime, which runs the time limit check again.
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
            // Joins the three parts as hh:mm:ss with leading zeros; for example 1, 5 and 42 give
            // "01:05:42".
            LogItemTime = string.Format("{0}{1}:{2}{3}:{4}{5}", SetZero(LogItemTimeHours), LogItemTimeHours, SetZero(LogItemTimeMinutes), LogItemTimeMinutes, SetZero(LogItemTimeSeconds), LogItemTimeSeconds);

            
        }
        private string SetZero(int timevalue)
        {
            // Only values from 0 to 9 get a leading "0"; larger or negative values are written as
            // they are.
            if(timevalue >= 0 && timevalue <=9)
            {
                return ("0");
            }
            return string.Empty;
        }

        private void SetTimeFromMilliseconds(int milliseconds)
        {
            // The parts are set one at a time, and each set rebuilds and checks LogItemTime using
            // the parts already present.
            TimeSpan ts = System.TimeSpan.FromMilliseconds(milliseconds);
            LogItemTimeHours = ts.Hours;
            LogItemTimeMinutes = ts.Minutes;
            LogItemTimeSeconds = ts.Seconds;
        }
        private bool TimeIsValid()
        {
            // For example 0:01:30 totals 90,000 ms, which fails only when _maxTime is non-zero and
            // below 90,000.
            long logItemTotalMsec = Convert.ToInt64(new TimeSpan(_logItemTimeHours, _logItemTimeMinutes, _logItemTimeSeconds).TotalMilliseconds);
            if (_maxTime == 0)
            {
                return true;
            }
            if(logItemTotalMsec > _maxTime)
            {
                return false;
            }
            return true;
        }
        public ScenarioEventListViewModel ScenarioEventList
        {
            get{return _scenarioEventList;}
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

        #region core functionality

        /// <summary>
        /// Opens the dialog
        /// </summary>
        public void ShowDialog(LogElementType logelement, Log logfile, ScenarioFile scenarioFile, LogItemEditMode mode, System.Action logChangedAction, long logItemMaxTime)
        {
            // Taken before any change so Cancel can restore the element exactly as it was passed
            // in.
            _originalLogItemXml = logelement.ToXmlElement();
            _logFile = logfile;
            _editMode = mode;
            _logChangedAction = logChangedAction;
            _maxTime = logItemMaxTime;
            
            // The first callback handles picking an event type from the list; the second sets a
            // plain log item type, such as a comment, on the current item and opens its editor.
            _scenarioEventList = new ScenarioEventListViewModel(scenarioFile, (eventType) => 
            {
                IdentifyEventTypeAndActivateView(eventType.EventId(), scenarioFile);
            }, (logItemType) =>
            {
                CurrentLogItem.LogItem = logItemType;
                IdentifyLogItemTypeAndActivateView();
            }, _eventLibrary);

            // The setup methods use _logFile and _eventLibrary, so the fields above must be set
            // before this branch runs.
            if (_editMode == LogItemEditMode.Edit)
            {
                SetUpModelForEdit(logelement, scenarioFile);
            }
            else
            {
                SetUpModelForNew(logelement);
            }
            // Opens the window only after the model and the active child screen are ready.
            Globals.WindowManager.ShowDialog(this);
        }

        /// <summary>
        /// Identify usage and pass relevant model to dialog view
        /// </summary>
        /// <param name="logelement"></param>
        private void SetUpModelForNew(LogElementType logelement)
        {
            // The new element gets the next free Id and a fresh, empty log item; the passed
            // element only gives the starting time and the insert position.
            CurrentLogItem = new LogElementType() { Id = GetNewLogID(), When_msec = logelement.When_msec, LogItem = new AnyLogItemType() };
            
            _referenceLogItem = logelement;
            int newtime = -1;

            // IndexOf gives -1 when the reference is not in the log, which makes previousId
            // negative and skips the neighbour check.
            int currentIndex = _logFile.LogElements.LogElementCol.IndexOf(_referenceLogItem);

            int previousId = currentIndex - 1;
            // If there is a previous log item and it is less than 1 second away then start the
            // new item at same time as the last. Otherwise start the new log item at 1 second before the end
            if (previousId >= 0)
            {
                int previousTime = _logFile.LogElements.LogElementCol[previousId].When_msec;

                // For example, a previous element at 4,500 ms and a reference at 5,200 ms are 700
                // ms apart, so the new time is 5,200; a previous one at 2,000 ms gives 4,200
                // instead.
                if (logelement.When_msec - previousTime <= 1000)
                {
                    newtime = logelement.When_msec;
                }
            }

            if (newtime == -1)
            {
                // Times of 1,000 ms or less are used as they are, so the start time never drops
                // below zero.
                if (logelement.When_msec > 1000)
                {
                    newtime = logelement.When_msec - 1000;
                }
                else
                {
                    newtime = logelement.When_msec;
                }

            }


            

            SetTimeFromMilliseconds(newtime);
            // A new element always starts on the event list, with no debrief comment box.
            ActivateLogEditItem(ScenarioEventList, false);
        }

        /// <summary>
        /// Identify usage and pass relevant model to dialog view
        /// </summary>
        /// <param name="logelement"></param>
        /// <param name="scenarioFile"></param>
        private void SetUpModelForEdit(LogElementType logelement, ScenarioFile scenarioFile)
        {
            // Editing works on the element object held in the log itself, so changes apply in
            // place until Save or Cancel.
            CurrentLogItem = logelement;
            SetTimeFromMilliseconds(logelement.When_msec);

            // Events and drug events are looked up by id to open their editor; anything else is
            // handled by log item type.
            if (CurrentLogItem.LogItem.event_ != null)
            {
                IdentifyEventTypeAndActivateView(CurrentLogItem.LogItem.event_.EventId, scenarioFile);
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

        /// <summary>
        /// Identify and activate the relevant screen for a log item
        /// </summary>
        /// <param name="viewmodel"></param>
        /// <param name="showDebriefComment"></param>
        private void ActivateLogEditItem(IScreen viewmodel, bool showDebriefComment)
        {
            IsDebriefCommentAvailable = showDebriefComment;

            // Exact type comparison: any screen other than the event list counts as an event being
            // selected.
            if (viewmodel.GetType() != typeof(ScenarioEventListViewModel))
            {
                IsEventSelected = true;
            }
            else
            {
                IsEventSelected = false;
            }
            // Hands the screen to the conductor, which keeps only one item active.
            ActivateItem(viewmodel);
        }

        private void IdentifyEventTypeAndActivateView(string eventid, ScenarioFile scenarioFile)
        {
            AnyViewItemType eventType = null;

            // Lookup order is the scenario's own events, then the library's events, then the
            // library's drugs; the first matching id wins.
            if (scenarioFile != null)
            {
                eventType = scenarioFile.FilterScenarioEvents(string.Empty).Where(x => x.EventId() == eventid).FirstOrDefault();
            }

            if (eventType == null)
            {
                eventType = _eventLibrary.EventsList.Where(x => x.EventId() == eventid).FirstOrDefault();
            }

            if (eventType == null)
            {
                eventType = _eventLibrary.DrugsList.Where(x => x.EventId() == eventid).FirstOrDefault();
            }

            // Each editor receives a back callback that clears the debrief comment, replaces the
            // log item with an empty one and returns to the event list.
            if (eventType != null)
            {
                EventDetails = eventType.GetNewAssociatedViewModel(CurrentLogItem, () => 
                    { 
                        DebriefComment = string.Empty; 
                        CurrentLogItem.LogItem = new AnyLogItemType(); 
                        ActivateLogEditItem(ScenarioEventList, false); 
                    });
                ActivateLogEditItem(EventDetails, true);
            }
            else
            {
                // No known type matches the id, so the log item is shown in a legacy editor
                // instead.
                EventDetails = new LegacyEventViewModel(CurrentLogItem.LogItem, () => 
                    { 
                        DebriefComment = string.Empty; 
                        CurrentLogItem.LogItem = new AnyLogItemType(); 
                        ActivateLogEditItem(ScenarioEventList, false); 
                    });
                ActivateLogEditItem(EventDetails, true);
            }
        }

        private void IdentifyLogItemTypeAndActivateView()
        {
            // Only the "Comment" choice opens an editor; for any other choice the active screen
            // stays as it was.
            if (CurrentLogItem.LogItem.ChoiceSelectedElement == "Comment")
            {
                // Comment editing runs without the debrief comment box.
                ActivateLogEditItem(new CommentViewModel(CurrentLogItem.LogItem, () => 
                    { 
                        DebriefComment = string.Empty; 
                        CurrentLogItem.LogItem = new AnyLogItemType(); 
                        ActivateLogEditItem(ScenarioEventList, false); 
                    }), false);
            }
        }

        private int GetNewLogID()
        {
            if (_logFile.LogElements.LogElementCol.Count > 0)
            {
                // One more than the highest Id in use, so Ids 3, 7 and 5 give 8; gaps are not
                // reused.
                return _logFile.LogElements.LogElementCol.Max(x => x.Id) + 1;
            }
            else
            {
                return 1;
            }
        }

        public void Save()
        {
            try
            {
                // The hh:mm:ss text becomes milliseconds, for example "01:05:42" gives 3,942,000.
                CurrentLogItem.When_msec = (int)(TimeSpan.Parse(LogItemTime).TotalMilliseconds);
                // Marked as edited first; new elements are relabelled as new below.
                CurrentLogItem.EditStatus = Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.EDITED;
                // Normalise the dose strings of drugs that are not in the scenario
                if (CurrentLogItem.LogItem.DrugEvent != null && CurrentLogItem.LogItem.DrugEvent.IsValidNotInScenario && 
                    CurrentLogItem.LogItem.DrugEvent.NotInScenario)
                {
                        // This makes sure the concentration string is good
                    if (CurrentLogItem.LogItem.DrugEvent.IsValidConcentrationAndUnit && CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.IndexOf(" mg") > 0)
                    {
                        string afterDot = CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.Substring(
                                    CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.IndexOf(" mg"));

                        CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit = CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.Substring(0, CurrentLogItem.LogItem.DrugEvent.ConcentrationAndUnit.IndexOf(" mg")) + afterDot;
                    }

                    // This makes sure the dose string is good
                    if (CurrentLogItem.LogItem.DrugEvent.IsValidDoseAndUnit && CurrentLogItem.LogItem.DrugEvent.DoseAndUnit.IndexOf(" mg") > 0)
                    {
                        // For a drug that is not in the scenario, the text before " mg" is
                        // replaced by Dose_ISO times 1000 and the text from " mg" on is kept.
                        string afterDot = CurrentLogItem.LogItem.DrugEvent.DoseAndUnit.Substring(CurrentLogItem.LogItem.DrugEvent.DoseAndUnit.IndexOf(" mg"));

                        CurrentLogItem.LogItem.DrugEvent.DoseAndUnit = ((CurrentLogItem.LogItem.DrugEvent.Dose_ISO * 1000)).ToString() + afterDot;
                    }
                }

                if (_editMode == LogItemEditMode.New)
                {
                    CurrentLogItem.EditStatus = Zalrevel.UnifiedLogLib.Enumerations.EditStatusEnum.new_;
                }

                int indexToInsertItemTo = 0;
                // The position is taken from the earliest other element whose time is equal to or
                // later than the current item's time.
                LogElementType nextLogElement = _logFile.LogElements.LogElementCol.Where(x => x != CurrentLogItem && x.When_msec >= CurrentLogItem.When_msec).OrderBy(x => x.When_msec).FirstOrDefault();
                if (nextLogElement != null)
                {
                    // A reference that shares the found element's time is kept, so among equal
                    // times the item keeps its place before the original reference.
                    if (_referenceLogItem == null || _referenceLogItem.When_msec != nextLogElement.When_msec)
                    {
                        _referenceLogItem = nextLogElement;
                    }
                }
                else
                {
                    // No later element exists, so the item goes to the end of the list.
                    _referenceLogItem = null;
                }

                // Remove the item from the current collection and re add it along with updated values
                int currentIndex = _logFile.LogElements.LogElementCol.IndexOf(CurrentLogItem);
                // The edited item is already in the list and is removed first, so re-inserting it
                // does not create a duplicate; a new item is not found and nothing is removed.
                if (currentIndex != -1)
                {
                    _logFile.LogElements.LogElementCol.RemoveAt(currentIndex);
                }

                indexToInsertItemTo = _logFile.LogElements.LogElementCol.IndexOf(_referenceLogItem);

                if (indexToInsertItemTo >= 0)
                {
                    _logFile.LogElements.LogElementCol.Insert(indexToInsertItemTo, CurrentLogItem);
                }
                else
                {
                    _logFile.LogElements.LogElementCol.Add(CurrentLogItem);
                }

                if (_editMode == LogItemEditMode.New)
                {
                    // Runs after insertion so the log's post-initialisation sees the new element
                    // in its place.
                    _logFile.PostInit();
                }

                // Re-calculate the timestamp of the saved item from its neighbours
                currentIndex = _logFile.LogElements.LogElementCol.IndexOf(CurrentLogItem);
                // With a single element, currentIndex and lastIndex are both 0, and neither branch
                // below changes the Timestamp.
                int lastIndex = _logFile.LogElements.LogElementCol.Count() - 1;

                if (currentIndex > 0 && currentIndex < lastIndex)
                {
                    LogElementType newElement = CurrentLogItem;
                    LogElementType prevElement = _logFile.LogElements.LogElementCol[currentIndex - 1];
                    LogElementType nextElement = _logFile.LogElements.LogElementCol[currentIndex + 1];

                    if (nextElement.IsValidTimestamp && prevElement.IsValidTimestamp)
                    {
                        // Times are compared in 100 ms steps; neighbours less than 100 ms apart
                        // give zero steps, and the item takes the next element's Timestamp instead
                        // of dividing by zero.
                        if ((nextElement.When_msec - prevElement.When_msec) / 100 != 0)
                        {
                            // Linear interpolation: with the previous element at 10,000 ms, the
                            // next at 20,000 ms and the item at 15,000 ms, it is 50 of 100 steps,
                            // so it gets the previous Timestamp plus half the gap to the next one.
                            long calculatedTimestamp = prevElement.Timestamp + ((newElement.When_msec - prevElement.When_msec) / 100) * (nextElement.Timestamp - prevElement.Timestamp) / ((nextElement.When_msec - prevElement.When_msec) / 100);
                            CurrentLogItem.Timestamp = calculatedTimestamp;
                        }
                        else
                        {
                            CurrentLogItem.Timestamp = nextElement.Timestamp;
                        }
                    }
                }
                else
                {
                    if (currentIndex == 0)
                    {
                        // First element in log collection
                        if (_logFile.LogElements.LogElementCol.Count >= 2)
                        {
                            LogElementType nextElement = _logFile.LogElements.LogElementCol[1];
                            // Timestamp is read as a UTC file time; the item is placed the same
                            // number of milliseconds before the next element as their When_msec
                            // values differ.
                            CurrentLogItem.Timestamp = DateTime.FromFileTimeUtc(nextElement.Timestamp).AddMilliseconds(CurrentLogItem.When_msec - nextElement.When_msec).ToFileTimeUtc();
                        }
                    }
                    else if (currentIndex == lastIndex)
                    {
                        // Last element in log collection
                        LogElementType prevElement = _logFile.LogElements.LogElementCol[currentIndex - 1];
                        // Same offset method as the first element, but measured from the previous
                        // element.
                        CurrentLogItem.Timestamp = DateTime.FromFileTimeUtc(prevElement.Timestamp).AddMilliseconds(CurrentLogItem.When_msec - prevElement.When_msec).ToFileTimeUtc();
                    }
                }

                // The dialog closes before the callback runs, so the callback sees the log after
                // the update.
                TryClose();
                
                if (_logChangedAction != null)
                {
                    _logChangedAction();
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                throw;
            }
        }

        public ICommand BindingValidationCommand
        {
            get
            {
                // Each read builds a new command, but all of them update the same shared error
                // counter.
                return new DelegateCommand((param) =>
                    {
                        if (param == null)
                        {
                            return;
                        }

                        ValidationErrorEventArgs validationArgs = (ValidationErrorEventArgs)param;
                        // Added errors raise the count and every other action lowers it, but never
                        // below zero.
                        if (validationArgs.Action == System.Windows.Controls.ValidationErrorEventAction.Added)
                        {
                            _fieldBindingErrors++;
                        }
                        else
                        {
                            if (_fieldBindingErrors > 0)
                            {
                                _fieldBindingErrors--;
                            }
                        }

                        // The view re-reads IsValid after each change to the error count.
                        NotifyOfPropertyChange(() => IsValid);
                    });
            }
        }

        // We need to track the isValid on the contained view model as well as on this model
        public bool IsValid
        {
            get
            {
                // With no active screen the dialog is always invalid.
                if (ActiveItem != null)
                {
                    // Both the active screen and the current item are checked with every
                    // property's data annotations, and both need zero binding errors.
                    bool isValidStatusDetails = Validator.TryValidateObject(ActiveItem, new ValidationContext(ActiveItem, null, null), new List<System.ComponentModel.DataAnnotations.ValidationResult>(), true) && _fieldBindingErrors == 0;
                    bool isValidOverall = (Validator.TryValidateObject(CurrentLogItem, new ValidationContext(CurrentLogItem, null, null), new List<System.ComponentModel.DataAnnotations.ValidationResult>(), true) && _fieldBindingErrors == 0);
                    if(isValidOverall && isValidStatusDetails)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void Cancel()
        {
            // Restores the snapshot taken in ShowDialog, undoing in-place edits to an existing
            // element before the window closes.
            ResetLogItem();
            TryClose();
        }

        private void ResetLogItem()
        {
            _currentLogItem.FromXmlElement(_originalLogItemXml);

        }
        public void Delete()
        {
            // The removal runs only from the confirmation dialog's callback; otherwise the log is
            // left as it is.
            DeleteDialog = new DialogViewModel(AppResources.DeleteLogItemDialogTitle, AppResources.DeleteLogItemDialogMessage,
                                               AppResources.DialogViewYesButtonText, AppResources.DialogViewNoButtonText, () =>
                                                   {
                                                       _logFile.LogElements.LogElementCol.Remove(_currentLogItem);

                                                       // Cleared after removal, so the dialog holds no
                                                       // current item once it closes.
                                                       _currentLogItem = null;
                                                       TryClose();

                                                       if (_logChangedAction != null)
                                                       {
                                                           // The caller is told about the change after the
                                                           // dialog has closed, as in Save.
                                                           _logChangedAction();
                                                       }
                                                   });
            Globals.WindowManager.ShowDialog(DeleteDialog);
        }

        #endregion
    }
}
