/*
 * Edits a whole-number event stored as text in the first slot of the log item's value list, with
 * the unit and inclusive bounds taken from the scenario's view item. The constructor writes the
 * preselected value only when the list is empty and a preselection is flagged valid. The
 * data-error indexer validates IntValue against the bounds and then raises ValidateIntValue, so
 * listeners can react after each check.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition;
using System.ComponentModel;
using Caliburn.Micro;
using Dramevan.Shared;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace BelreNix.ViewModels.Events
{
    [Export(typeof(IntEventViewModel))]
    public class IntEventViewModel : BaseEventViewModel, IDataErrorInfo
    {
        AnyLogItemType LogItem;
        public event EventHandler<EventArgs> ValidateIntValue;

        public IntEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, Action closeAction)
            : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
            if ( logItem.event_.EventValueCol.Count < 1 && viewItem.IntEvent.IsValidPreselectedValue)
            {
                IntValue = viewItem.IntEvent.PreselectedValue; 
            }
        }

        protected override void OnViewLoaded(Object view)
        {
            // Notifying here makes a value stored before the view was bound appear once the view
            // loads.
            NotifyOfPropertyChange(() => IntValue);
            base.OnViewLoaded(view);
        }   

        public int IntValue
        {
            get
            {
                if (LogItem.event_.EventValueCol.Count > 0)
                {
                    if (LogItem.event_.EventValueCol[0] != null)
                    {
                        // A stored entry that is not an integer makes Int32.Parse throw. Null or
                        // missing entries read as 0.
                        return Int32.Parse(LogItem.event_.EventValueCol[0]);
                    }
                    return 0;
                }
                return 0;
            }
            set
            {
                if (LogItem.event_.EventValueCol.Count < 1)
                {
                    LogItem.event_.EventValueCol.Add(value.ToString());
                }
                else
                {
                    LogItem.event_.EventValueCol[0] = value.ToString();
                }
                // The setter raises the notification itself, so both the constructor's
                // preselection and later edits refresh the binding.
                NotifyOfPropertyChange(() => IntValue);
            }
        }

        public string Unit
        {
            get { return SourceEvent.IntEvent.Unit; }
        }

        public int MaxValue
        {
            get { return SourceEvent.IntEvent.MaxValue; }
        }

        public int MinValue
        {
            get { return SourceEvent.IntEvent.MinValue; }
        }

        public string Comment
        {
            get { return LogItem.Comment.Message.PrimitiveValue; }
            set { LogItem.Comment.Message.PrimitiveValue = value; }
        }

        public string this[string propertyname]
        {
            get
            {
                if (propertyname == "IntValue")
                {
                    Error = null;
                    // Example: with MinValue 1 and MaxValue 5, the values 0 and 6 produce the
                    // range message, while 1 through 5 leave Error null.
                    if (IntValue < MinValue || IntValue > MaxValue)
                    {
                        Error += String.Format( AppResources.ValidationErrorMessageMustBeWithinRange, MinValue, MaxValue);
                    }
                    // The event fires on every IntValue check, whether or not the value is in
                    // range.
                    if ( ValidateIntValue != null )
                    {
                        ValidateIntValue(this, new EventArgs());
                    }
                }
                return Error;
            }
        }
    }
}
