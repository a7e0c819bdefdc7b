/*
 * Adds or edits one element of a log's element list, with its time checked against a recording
 * length. ShowDialog looks for the element whose event id matches the given comment group. If none
 * matches, it forces New mode and builds a fresh element whose time is taken from a nearby
 * reference element. The conductor shows one of three screens: an event or drug detail screen, a
 * comment screen, or the scenario event list. Each detail screen's callback clears the item and
 * goes back to the list. Save writes the time, moves the element to its time-ordered place and
 * derives its Timestamp from its neighbours; Cancel restores the element from the XML snapshot;
 * Delete removes it after confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using Dramevan.Shared;
using PrivoVio.Feed;
using PrivoVio.Model;
using PrivoVio.Utilities;
using PrivoVio.ViewModels.Events;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using Telerik.Windows.Controls;
using System.Xml.Linq;
using static Zalrevel.ScoreResultFileLib.Enumerations;

namespace PrivoVio.ViewModels
{
	[Export(typeof(ScoreCardItemDialogViewModel))]
	public class ScoreCardItemDialogViewModel : Conductor<IScreen>.Collection.OneActive
	{
		#region Fields

		private Log _logFile;
		/// <summary>
		/// Callback run after a successful save or delete so the caller can react to the changed
		/// log.
		/// </summary>
		private Action _logChangedAction;

		private ScoreCardItemEditMode _editMode;
		/// <summary>
		/// Snapshot taken in ShowDialog before any edit; Cancel loads it back into the current
		/// item.
		/// </summary>
		private XElement _originalLogItemXml;

		private readonly IEventLibrary _eventLibrary;
		/// <summary>
		/// Element the saved item is inserted before; set in SetUpModelForNew and recomputed in
		/// Save.
		/// </summary>
		private LogElementType _referenceLogItem;
		private readonly IVideoMapper _mapper;

		/// <summary>
		/// Count of view binding errors kept by BindingValidationCommand; any nonzero value makes
		/// IsValid false.
		/// </summary>
		private int _fieldBindingErrors;

		#endregion

		[ImportingConstructor]
		public ScoreCardItemDialogViewModel(IEventLibrary eventsLibrary, IVideoMapper mapper)
		{
			_eventLibrary = eventsLibrary;
			IsDebriefCommentAvailable = false;
			_mapper = mapper;
		}

		#region Properties

		private bool _isDebriefCommentAvailable;
		/// <summary>
		/// Needs CurrentLogItem to be set; a missing comment reads as empty, and the first write
		/// creates it in the current UI language.
		/// </summary>
		public string DebriefComment
		{
			get
			{
				if (CurrentLogItem.DebriefComment != null)
				{
					return CurrentLogItem.DebriefComment.PrimitiveValue;
				}

				return String.Empty;
			}
			set
			{
				if (CurrentLogItem.DebriefComment == null)
				{
					CurrentLogItem.DebriefComment = new Zalrevel.UnifiedLogLib.TranslatableStringType {Lang = ResourcesManager.Instance.CurrentLang.TwoLetterISOLanguageName};
				}
				CurrentLogItem.DebriefComment.PrimitiveValue = value;
				NotifyOfPropertyChange(() => DebriefComment);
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

		public string ActionButtonText
		{
			get
			{
				if (_editMode == ScoreCardItemEditMode.New)
				{
					return AppResources.LogItemDialogViewAddButton;
				}
				return AppResources.LogItemDialogViewSaveButton;
			}
		}

		/// <summary>
		/// Delete is offered only when an existing element is being edited.
		/// </summary>
		public bool DeleteLogItemIsAvailable
		{
			get
			{
				if (_editMode == ScoreCardItemEditMode.Edit)
				{
					return true;
				}
				return false;
			}
		}

		private bool _isEventSelected;
		public bool IsEventSelected
		{
			get { return _isEventSelected; }
			set
			{
				_isEventSelected = value;
				NotifyOfPropertyChange(() => IsEventSelected);
			}
		}

		private LogElementType _currentLogItem;
		public LogElementType CurrentLogItem
		{
			get { return _currentLogItem; }
			set
			{
				_currentLogItem = value;
				NotifyOfPropertyChange(() => CurrentLogItem);
				// DebriefComment reads through the item, so replacing the item must refresh it
				// too.
				NotifyOfPropertyChange(() => DebriefComment);
			}
		}

		private string _logItemTime;
		private long _maxTime;
		/// <summary>
		/// The setter throws ValidationException when the hour, minute and second fields exceed
		/// _maxTime, so the binding can show the error; on failure the component notifications are
		/// skipped.
		/// </summary>
		public string LogItemTime
		{
			get { return _logItemTime; }
			set
			{
				_logItemTime = value;
				NotifyOfPropertyChange(() => LogItemTime);
				if (!TimeIsValid())
				{
					throw new ValidationException(AppResources.ValidationErrorMessageTimeWithinRecordingTime);
				}

				NotifyOfPropertyChange(() => LogItemTimeHours);
				NotifyOfPropertyChange(() => LogItemTimeMinutes);
				NotifyOfPropertyChange(() => LogItemTimeSeconds);
			}
		}

		private int _logItemTimeHours;
		public int LogItemTimeHours
		{
			get { return _logItemTimeHours; }
			set
			{
				_logItemTimeHours = value;
				NotifyOfPropertyChange(() => LogItemTimeHours);
				// Each component setter rebuilds the string through CreateLogTime, which validates
				// the new value.
				CreateLogTime();
			}
		}

		private int _logItemTimeMinutes;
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

		private int _logItemTimeSeconds;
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
			// Example: 1, 5 and 30 give "01:05:30"; 12 is left as "12".
			LogItemTime = String.Format("{0}{1}:{2}{3}:{4}{5}", SetZero(LogItemTimeHours), LogItemTimeHours, SetZero(LogItemTimeMinutes), LogItemTimeMinutes, SetZero(LogItemTimeSeconds),
										 LogItemTimeSeconds);
		}

		private string SetZero(int timevalue)
		{
			// Only 0 to 9 get a leading zero; negatives and two-digit values pass unchanged, so -3
			// gives "-3".
			if (timevalue >= 0 && timevalue <= 9)
			{
				return "0";
			}
			return string.Empty;
		}

		/// <summary>
		/// Days are dropped and milliseconds truncated: 3,725,400 ms gives 01:02:05. Each of the
		/// three assignments rebuilds and validates the string.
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
			long timeInMilliseconds = Convert.ToInt64(new TimeSpan(_logItemTimeHours, _logItemTimeMinutes, _logItemTimeSeconds).TotalMilliseconds);

			// Zero means no limit; a time equal to the maximum is still valid.
			if (_maxTime == 0)
			{
				return true;
			}

			if (timeInMilliseconds > _maxTime)
			{
				return false;
			}

			return true;
		}

		private ScenarioEventListViewModel _scenarioEventList;
		public ScenarioEventListViewModel ScenarioEventList
		{
			get { return _scenarioEventList; }
			set
			{
				_scenarioEventList = value;
				NotifyOfPropertyChange(() => ScenarioEventList);
			}
		}

		private IScreen _eventDetails;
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

		public void ShowDialog(CommentGroup commentGroupItem, Log logfile, ScenarioFile scenarioFile, ScoreCardItemEditMode mode, Action logChangedAction, long logItemMaxTime)
		{
			_logFile = logfile;
			_editMode = mode;
			_logChangedAction = logChangedAction;
			_maxTime = logItemMaxTime;

			LogElementType selectedLogElement = null;

			// Takes the first element with an event whose id equals the group's; elements without
			// an event are skipped.
			foreach (LogElementType logElementType in _logFile.LogElements.LogElementCol)
			{
				if (logElementType.LogItem.event_ != null)
				{
					if (logElementType.LogItem.event_.EventId == commentGroupItem.EventId)
					{
						selectedLogElement = logElementType;
						break;
					}
				}
			}

			//If commenttype = directive the selected comment comment is from scenario, not log
			if (selectedLogElement == null)
			{
				// Example: with 5 elements the reference is index 3, the second to last.
				_editMode = ScoreCardItemEditMode.New;
				var index = 0;
				if (logfile.LogElements.LogElementCol.Count > 1)
				{
					index = (logfile.LogElements.LogElementCol.Count - 2);
					selectedLogElement = logfile.LogElements.LogElementCol[index];
				}
				else
				{
					// DefaultIfEmpty makes this 0 on an empty log.
					var maxWhenMsec = logfile.LogElements.LogElementCol.Select(x => x.When_msec).DefaultIfEmpty().Max();
					selectedLogElement = new LogElementType
					{
						Id = GetNewLogID(),
						When_msec = maxWhenMsec,
						LogItem = new AnyLogItemType()
					};
				}

				// With exactly one element this replaces the placeholder, so the placeholder is
				// used only when the log is empty.
				if (logfile.LogElements.LogElementCol.Count > index)
				{
					selectedLogElement = logfile.LogElements.LogElementCol[index];
				}

			}

			_originalLogItemXml = selectedLogElement.ToXmlElement();

			// The first callback opens details for a picked event; the second sets a plain log
			// item type and opens the comment view.
			_scenarioEventList = new ScenarioEventListViewModel(scenarioFile, eventType => IdentifyEventTypeAndActivateView(eventType.EventId(), scenarioFile), logItemType =>
			{
				CurrentLogItem.LogItem = logItemType;
				IdentifyLogItemTypeAndActivateView();
			}, _eventLibrary);

			if (_editMode == ScoreCardItemEditMode.Edit)
			{
				SetUpModelForEdit(selectedLogElement, scenarioFile);
			}
			else
			{
				SetUpModelForNew(selectedLogElement, commentGroupItem.EventId, scenarioFile);
			}

			Globals.WindowManager.ShowDialog(this);
		}

		/// <summary>
		/// The new item gets the next free Id and starts empty; only its time is derived from the
		/// reference element.
		/// </summary>
		private void SetUpModelForNew(LogElementType logelement, string eventId, ScenarioFile scenarioFile)
		{
			CurrentLogItem = new LogElementType
			{
				Id = GetNewLogID(),
				When_msec = logelement.When_msec,
				LogItem = new AnyLogItemType()
			};
			_referenceLogItem = logelement;
			var recordingTime = -1;

			// A reference at index 0 gives -1, and a reference not in the log gives -2; both skip
			// straight to the one-second rule below.
			var index = _logFile.LogElements.LogElementCol.IndexOf(_referenceLogItem) - 1;
			if (index >= 0)
			{
				var lastLogItemTime = _logFile.LogElements.LogElementCol[index].When_msec;

				// If comment is made within 1sec of last log event set time is the same else if more than 1 sec, set log time to 1sec before selected comment time
				if (logelement.When_msec - lastLogItemTime <= 1000)
				{
					recordingTime = logelement.When_msec;
				}
			}

			// Example: previous 2,000 and reference 5,200 give 4,200; previous 4,500 gives 5,200;
			// a reference at 800 keeps 800.
			if (recordingTime == -1)
			{
				if (logelement.When_msec > 1000)
				{
					recordingTime = logelement.When_msec - 1000;
				}
				else
				{
					recordingTime = logelement.When_msec;
				}
			}

			SetTimeFromMilliseconds(recordingTime);

			IdentifyEventTypeAndActivateView(eventId, scenarioFile);
		}

		private void SetUpModelForEdit(LogElementType logelement, ScenarioFile scenarioFile)
		{
			// Edits the log's own element instance; Cancel reverts it from the snapshot.
			CurrentLogItem = logelement;
			SetTimeFromMilliseconds(logelement.When_msec);

			// Event id is tried first, then drug id; otherwise the item may still be a plain
			// comment.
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

		private void ActivateLogEditItem(IScreen viewmodel, bool showDebriefComment)
		{
			IsDebriefCommentAvailable = showDebriefComment;

			// Every screen except the scenario event list counts as a selected event.
			if (viewmodel.GetType() != typeof(ScenarioEventListViewModel))
			{
				IsEventSelected = true;
			}
			else
			{
				IsEventSelected = false;
			}

			ActivateItem(viewmodel);
		}

		/// <summary>
		/// Looks up scenario events, then library events, then library drugs; the first match wins.
		/// With no match, item data already holding an event or drug gets a legacy view, and
		/// otherwise nothing is activated.
		/// </summary>
		private void IdentifyEventTypeAndActivateView(string eventid, ScenarioFile scenarioFile)
		{
			AnyViewItemType eventType = null;

			if (scenarioFile != null)
			{
				eventType = scenarioFile.FilterScenarioEvents(String.Empty).Where(x => x.EventId() == eventid).FirstOrDefault();
			}

			if (eventType == null)
			{
				eventType = _eventLibrary.EventsList.Where(x => x.EventId() == eventid).FirstOrDefault();
			}

			if (eventType == null)
			{
				eventType = _eventLibrary.DrugsList.Where(x => x.EventId() == eventid).FirstOrDefault();
			}

			if (eventType != null)
			{
				// The callback clears the debrief comment, empties the item and returns to the
				// list with the debrief comment hidden.
				EventDetails = eventType.GetNewAssociatedViewModel(CurrentLogItem, () =>
				{
					DebriefComment = String.Empty;
					CurrentLogItem.LogItem = new AnyLogItemType();
					ActivateLogEditItem(ScenarioEventList, false);
				});

				ActivateLogEditItem(EventDetails, true);
			}
			else
			{
				if (CurrentLogItem.LogItem.event_ != null || CurrentLogItem.LogItem.DrugEvent != null)
				{
					EventDetails = new LegacyEventViewModel(CurrentLogItem.LogItem, () =>
																						{
																							DebriefComment = String.Empty;
																							CurrentLogItem.LogItem = new AnyLogItemType();
																							ActivateLogEditItem(ScenarioEventList, false);
																						});

					ActivateLogEditItem(EventDetails, true);
				}
			}
		}

		private void IdentifyLogItemTypeAndActivateView()
		{
			// Only the "Comment" choice gets a view; other item types activate nothing.
			if (CurrentLogItem.LogItem.ChoiceSelectedElement == "Comment")
			{
				ActivateLogEditItem(new CommentViewModel(CurrentLogItem.LogItem, () =>
				{
					DebriefComment = String.Empty;
					CurrentLogItem.LogItem = new AnyLogItemType();
					ActivateLogEditItem(ScenarioEventList, false);
				}), false);
			}
		}

		// Creates a new inexing id for the added log item
		private int GetNewLogID()
		{
			// Max Id plus one, so gaps are not reused: ids 1, 4 and 2 give 5.
			if (_logFile.LogElements.LogElementCol.Count > 0)
			{
				return _logFile.LogElements.LogElementCol.Max(x => x.Id) + 1;
			}

			return 1;
		}

		#endregion

		#region Buttons

		public void Save()
		{
			try
			{
				// Expects the "hh:mm:ss" string from CreateLogTime; a parse failure is rethrown by
				// the catch below.
				CurrentLogItem.When_msec = (int)TimeSpan.Parse(LogItemTime).TotalMilliseconds;

				CurrentLogItem.EditStatus = EditStatusEnum.EDITED;
				if (_editMode == ScoreCardItemEditMode.New)
				{
					CurrentLogItem.EditStatus = EditStatusEnum.new_;
				}

				var index = 0;

				// The earliest other element at or after the new time becomes the insert-before
				// target, unless the current reference already has that same time. This keeps the
				// item's place among elements with equal times. With no later element, the item is
				// appended.
				var nextLogItem = _logFile.LogElements.LogElementCol.Where(x => x != CurrentLogItem && x.When_msec >= CurrentLogItem.When_msec).OrderBy(x => x.When_msec).FirstOrDefault();
				if (nextLogItem != null)
				{
					if (_referenceLogItem == null || _referenceLogItem.When_msec != nextLogItem.When_msec)
					{
						_referenceLogItem = nextLogItem;
					}
				}
				else
				{
					_referenceLogItem = null;
				}

				// Removing the item first keeps an edited element from appearing twice and keeps
				// the reference index correct.
				var logItemIndex = _logFile.LogElements.LogElementCol.IndexOf(CurrentLogItem);
				if (logItemIndex != -1)
				{
					_logFile.LogElements.LogElementCol.RemoveAt(logItemIndex);
				}

				index = _logFile.LogElements.LogElementCol.IndexOf(_referenceLogItem);
				if (index >= 0)
				{
					_logFile.LogElements.LogElementCol.Insert(index, CurrentLogItem);
				}
				else
				{
					_logFile.LogElements.LogElementCol.Add(CurrentLogItem);
				}

				if (_editMode == ScoreCardItemEditMode.New)
				{
					_logFile.PostInit();
				}

				var inserstedIndex = _logFile.LogElements.LogElementCol.IndexOf(CurrentLogItem);
				var maxIndex = _logFile.LogElements.LogElementCol.Count() - 1;

				// Insert into middle of log
				if (inserstedIndex > 0 && inserstedIndex < maxIndex)
				{

					var currentItem = CurrentLogItem;

					var previousItem = _logFile.LogElements.LogElementCol[inserstedIndex - 1];
					var nextItem = _logFile.LogElements.LogElementCol[inserstedIndex + 1];

					if (nextItem.IsValidTimestamp && previousItem.IsValidTimestamp)
					{
						// Linear interpolation of Timestamp in 100 ms steps with integer division.
						// Example: previous at 10,000 ms with P, next at 12,000 with P+2000, item
						// at 11,000: 10 × 2000 / 20 gives P+1000. Neighbours less than 100 ms
						// apart would divide by zero, so the next element's Timestamp is used.
						if ((nextItem.When_msec - previousItem.When_msec) / 100 != 0)
						{
							var timestamp = previousItem.Timestamp + (currentItem.When_msec - previousItem.When_msec) / 100 * (nextItem.Timestamp - previousItem.Timestamp) / ((nextItem.When_msec - previousItem.When_msec) / 100);

							CurrentLogItem.Timestamp = timestamp;
						}
						else
						{
							CurrentLogItem.Timestamp = nextItem.Timestamp;
						}
					}
				}
				else
				{
					// Inserted as first log item
					if (inserstedIndex == 0)
					{
						if (_logFile.LogElements.LogElementCol.Count >= 2)
						{
							var nextLog = _logFile.LogElements.LogElementCol[1];
							// Shifts the next element's file-time Timestamp by the millisecond
							// difference; an item alone in the log keeps its Timestamp.
							CurrentLogItem.Timestamp = DateTime.FromFileTimeUtc(nextLog.Timestamp).AddMilliseconds(CurrentLogItem.When_msec - nextLog.When_msec).ToFileTimeUtc();
						}
					}
					// Inserted as last log item
					else if (inserstedIndex == maxIndex)
					{
						var previouseLog = _logFile.LogElements.LogElementCol[inserstedIndex - 1];
						// Same shift, measured from the previous element.
						CurrentLogItem.Timestamp = DateTime.FromFileTimeUtc(previouseLog.Timestamp).AddMilliseconds(CurrentLogItem.When_msec - previouseLog.When_msec).ToFileTimeUtc();
					}

				}

				// Closes before notifying, so the callback runs with the dialog already closed.
				TryClose();

				//invokes the changelog action from shellviewmodel, deferd from log replay
				if (_logChangedAction != null)
				{
					_logChangedAction();
				}
			}

			catch (Exception ex)
			{
				var message = ex.Message;
				// Rethrows the original exception unchanged.
				throw;

			}
		}

		/// <summary>
		/// A new command is built on each read. Its parameter is a WPF ValidationErrorEventArgs:
		/// added errors increase the count and removed ones decrease it, never below zero.
		/// </summary>
		public ICommand BindingValidationCommand
		{
			get
			{
				return new DelegateCommand(param =>
													{
														if (param == null)
														{
															return;
														}

														var arguments = (System.Windows.Controls.ValidationErrorEventArgs)param;
														if (arguments.Action == System.Windows.Controls.ValidationErrorEventAction.Added)
														{
															_fieldBindingErrors++;
														}
														else if (_fieldBindingErrors > 0)
														{
															_fieldBindingErrors--;
														}

														NotifyOfPropertyChange(() => IsValid);
													});
			}
		}

		/// <summary>
		/// False with no active screen. Otherwise both the active screen and CurrentLogItem must
		/// pass data-annotation validation of all properties, with no binding errors.
		/// </summary>
		public bool IsValid
		{
			get
			{
				if (ActiveItem == null)
				{
					return false;
				}

				bool isViewModelValid = Validator.TryValidateObject(ActiveItem, new ValidationContext(ActiveItem, null, null), new List<ValidationResult>(), true) && _fieldBindingErrors == 0;
				bool isCurrentLogItemValid = Validator.TryValidateObject(CurrentLogItem, new ValidationContext(CurrentLogItem, null, null), new List<ValidationResult>(),
																		  true) && _fieldBindingErrors == 0;

				if (isCurrentLogItemValid && isViewModelValid)
				{
					return true;
				}
				return false;
			}
		}

		public void Cancel()
		{
			ResetLogItem();
			TryClose();
		}

		private void ResetLogItem()
		{
			// Restores the fields of the same instance, so the element in the log keeps its
			// identity.
			_currentLogItem.FromXmlElement(_originalLogItemXml);
		}

		public DialogViewModel DeleteDialog;
		/// <summary>
		/// Opens a confirmation dialog; only its yes action removes the current element, closes
		/// this dialog and runs the change callback.
		/// </summary>
		public void Delete()
		{
			DeleteDialog = new DialogViewModel(AppResources.DeleteLogItemDialogTitle,
				AppResources.DeleteLogItemDialogMessage,
				AppResources.DialogViewYesButtonText,
				AppResources.DialogViewNoButtonText,
				() =>
				{
					_logFile.LogElements.LogElementCol.Remove(_currentLogItem);
					_currentLogItem = null;
					TryClose();

					//invokes the changelog action from scorecardviewmodel, deferd from log replay
					if (_logChangedAction != null)
					{
						_logChangedAction();
					}
				});

			Globals.WindowManager.ShowDialog(DeleteDialog);
		}
		#endregion
	}
}
