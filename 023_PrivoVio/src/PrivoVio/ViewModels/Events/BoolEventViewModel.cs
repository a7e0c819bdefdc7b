/*
 * Edits a true/false value that is stored as text in the first slot of the log item's event value
 * collection. The constructor keeps the log item. When no value is stored yet, it writes the view
 * item's AutoSetTo default through BoolValue, so a new entry always ends up with exactly one
 * value.
 */
namespace PrivoVio.ViewModels.Events
{
    using System.ComponentModel.Composition;
    using System.Windows;
    using Dramevan.Shared;
    using Zalrevel.ScenarioFileLib;
    using Zalrevel.UnifiedLogLib;

    [Export(typeof(BoolEventViewModel))]
    public class BoolEventViewModel : BaseEventViewModel
    {
        AnyLogItemType LogItem;

        public BoolEventViewModel(AnyViewItemType viewItem,
            AnyLogItemType logItem, System.Action closeAction) : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
            // A value already in the log item is kept, so reopening an edited entry does not reset
            // it to the default.
            if (logItem.event_.EventValueCol.Count < 1)
            {
                BoolValue = viewItem.BoolEvent.AutoSetTo;
            }
        }

        public bool BoolValue
        {
            // An empty collection or a null first entry reads as false; any text bool.Parse cannot
            // read throws here.
            get { return (LogItem.event_.EventValueCol.Count > 0) && (LogItem.event_.EventValueCol[0] != null) ? bool.Parse(LogItem.event_.EventValueCol[0]) : false; }            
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
    }
}
