/*
 * Edits a number that is stored as invariant-culture text in the first slot of the log item's
 * event value collection. It also exposes unit, limits and a comment. Unit and limits come from
 * the view item's DoubleEvent through SourceEvent. The constructor writes the preselected value
 * only when nothing is stored yet and the view item marks the preselection as valid.
 * IDataErrorInfo validation compares DoubleValue with MinValue and MaxValue and keeps the message
 * in Error.
 */
namespace PrivoVio.ViewModels.Events
{
    using System.ComponentModel.Composition;
    using System.Windows;
    using System.Windows.Controls;
    using Telerik.Windows.Controls;
    using Dramevan.Shared;
    using Zalrevel.ScenarioFileLib;
    using Zalrevel.UnifiedLogLib;
    using System.ComponentModel;
    using System.Globalization;

    [Export(typeof(DoubleEventViewModel))]
    public class DoubleEventViewModel : BaseEventViewModel, IDataErrorInfo
    {
        AnyLogItemType LogItem;

        public DoubleEventViewModel(AnyViewItemType viewItem,
            AnyLogItemType logItem, System.Action closeAction) : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
            if (logItem.event_.EventValueCol.Count < 1 && viewItem.DoubleEvent.IsValidPreselectedValue)
            {
                DoubleValue = viewItem.DoubleEvent.PreselectedValue;
            }
        }

        protected override void OnViewLoaded(System.Object view)
        {
            // The DoubleValue setter raises no change notification, so the view is told once it
            // has loaded that it should read the value written in the constructor.
            NotifyOfPropertyChange(() => DoubleValue);
            base.OnViewLoaded(view);
        }
        
        public double DoubleValue
        {
            get 
            {
                if (LogItem.event_.EventValueCol.Count > 0)
                {
                    // Invariant culture on both read and write lets "2.5" round-trip under any
                    // user locale; stored text in another format makes double.Parse throw.
                    return (LogItem.event_.EventValueCol[0] != null) ? double.Parse(LogItem.event_.EventValueCol[0], CultureInfo.InvariantCulture) : 0.0;
                }
                return 0.0;
            }   
            set
            {
                if (LogItem.event_.EventValueCol.Count < 1)
                {
                    LogItem.event_.EventValueCol.Add(value.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    LogItem.event_.EventValueCol[0] = value.ToString(CultureInfo.InvariantCulture);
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

        /// <summary>
        /// Reads and writes the log item's comment text directly, so edits go straight into the log
        /// item.
        /// </summary>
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
                if (propertyname == "DoubleValue")
                {
                    // Error is cleared before each check so an old message does not outlive a
                    // corrected value; with MinValue 0 and MaxValue 10, a DoubleValue of 12 yields
                    // the formatted range message, while 10 yields null.
                    Error = null;
                    if (DoubleValue < MinValue || DoubleValue > MaxValue)
                        Error += string.Format(AppResources.ValidationErrorMessageMustBeWithinRange, MinValue, MaxValue);
                }
                // For any other property name, the last stored Error is returned unchanged.
                return Error;
            }
        }

        #endregion
    }
}
