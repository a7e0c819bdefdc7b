/*
 * Edits a numeric event whose value is kept as text in the first slot of the log item's value
 * list, with the range and unit taken from the scenario's view item. The constructor fills in the
 * preselected value only when nothing is stored yet. The data-error indexer checks the value
 * against MinValue and MaxValue whenever the binding asks about DoubleValue.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using Dramevan.Shared;

namespace BelreNix.ViewModels.Events
{
    [Export(typeof(DoubleEventViewModel))]
    public class DoubleEventViewModel : BaseEventViewModel, IDataErrorInfo
    {
        AnyLogItemType LogItem;
        public event EventHandler<EventArgs> ValidateIntValue;

        public DoubleEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, Action closeAction)
            : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
            if (logItem.event_.EventValueCol.Count < 1 && viewItem.DoubleEvent.IsValidPreselectedValue)
            {
                DoubleValue = viewItem.DoubleEvent.PreselectedValue;
            }
        }

        protected override void OnViewLoaded(Object view)
        {
            // The value may already sit in the log item before the view binds, so raising the
            // change here makes the view pick it up.
            NotifyOfPropertyChange(() => DoubleValue);
            base.OnViewLoaded(view);
        }   

        public double DoubleValue
        {
            get
            {
                if (LogItem.event_.EventValueCol.Count > 0)
                {
                    if (LogItem.event_.EventValueCol[0] != null)
                    {
                        // Parse and the setter's ToString both use the current culture, so the
                        // text round-trips only while that culture stays the same.
                        return Double.Parse(LogItem.event_.EventValueCol[0]);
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
            }
        }

        public string Unit
        {
            get { return SourceEvent.DoubleEvent.Unit; }
        }

        public double MaxValue
        {
            get { return SourceEvent.DoubleEvent.MaxValue; }
        }

        public double MinValue
        {
            get { return SourceEvent.DoubleEvent.MinValue; }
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
                if (propertyname == "DoubleValue")
                {
                    Error = null;
                    // The bounds are inclusive. With MinValue 0 and MaxValue 10, a value of 10
                    // passes and 10.5 sets the range message; Error starts as null, and += on null
                    // yields just the message.
                    if (DoubleValue < MinValue || DoubleValue > MaxValue)
                    {
                        Error += String.Format( AppResources.ValidationErrorMessageMustBeWithinRange, MinValue, MaxValue);
                    }
                    if ( ValidateIntValue != null )
                    {
                        ValidateIntValue(this, new EventArgs());
                    }
                }
                // For any other property name nothing is reset, and the indexer returns whatever
                // Error last held.
                return Error;
            }
        }
    }
}
