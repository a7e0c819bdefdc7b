/*
 * Edits a whole number that is stored as text in the first slot of the log item's event value
 * collection. It also exposes unit, limits and comment. Unit and limits come from the view item's
 * IntEvent. The constructor writes the preselected value only when nothing is stored yet and the
 * preselection is valid. Validation through IDataErrorInfo checks IntValue against MinValue and
 * MaxValue and keeps the message in Error.
 */
namespace PrivoVio.ViewModels.Events
{
    using System.ComponentModel.Composition;
    using System.Windows;
    using Dramevan.Shared;
    using Zalrevel.ScenarioFileLib;
    using Zalrevel.UnifiedLogLib;
    using System.ComponentModel;

    [Export(typeof(IntEventViewModel))]
    public class IntEventViewModel : BaseEventViewModel, IDataErrorInfo
    {
        AnyLogItemType LogItem;

        public IntEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, System.Action closeAction) : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
            if (logItem.event_.EventValueCol.Count < 1 && viewItem.IntEvent.IsValidPreselectedValue)
            {
                IntValue = viewItem.IntEvent.PreselectedValue;
            }
        }

        protected override void OnViewLoaded(object view)
        {
            // Tells the view, once loaded, that it should read the value written in the
            // constructor.
            NotifyOfPropertyChange(() => IntValue);
            base.OnViewLoaded(view);
        }

        public int IntValue
        {
            get 
            {
                if (LogItem.event_.EventValueCol.Count > 0)
                {
                    // Both parsing and writing use the current culture; stored text that is not an
                    // integer makes int.Parse throw.
                    return (LogItem.event_.EventValueCol[0] != null) ? int.Parse(LogItem.event_.EventValueCol[0]) : 0;
                }
                return 0;
            }
            
            set
            {
                // The first write adds the slot; later writes replace it, so the collection holds
                // at most one value set from here.
                if (LogItem.event_.EventValueCol.Count < 1)
                {
                    LogItem.event_.EventValueCol.Add(value.ToString());
                }
                else
                {
                    LogItem.event_.EventValueCol[0] = value.ToString();
                }                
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

        #region IDataErrorInfo

        public string this[string propertyname]
        {
            get
            {
                if (propertyname == "IntValue")
                {
                    // Error is reset before each check; with limits 1 to 5, an IntValue of 0 or 6
                    // produces the range message and 3 produces null.
                    Error = null;
                    if (IntValue < MinValue || IntValue > MaxValue)
                        Error += string.Format(AppResources.ValidationErrorMessageMustBeWithinRange, MinValue, MaxValue);
                }
                // Other property names get back whatever Error holds from the last check.
                return Error;
            }
        }

        #endregion
    }
}
