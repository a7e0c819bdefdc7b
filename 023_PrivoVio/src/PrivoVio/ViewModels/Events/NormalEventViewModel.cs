/*
 * Event editor for an entry with no value of its own: the constructor hands everything to
 * BaseEventViewModel, and the class only exposes the log item's comment text for reading and
 * writing.
 */
namespace PrivoVio.ViewModels.Events
{
    using System.ComponentModel.Composition;
    using System.Windows;
    using Dramevan.Shared;
    using Zalrevel.ScenarioFileLib;
    using Zalrevel.UnifiedLogLib;

    [Export(typeof(NormalEventViewModel))]
    public class NormalEventViewModel : BaseEventViewModel
    {
        AnyLogItemType LogItem;

        public NormalEventViewModel(AnyViewItemType sourceEvent, 
            AnyLogItemType logItem, 
            System.Action closeAction) : base(sourceEvent, closeAction, logItem)
        {
            LogItem = logItem;
        }

        public string Comment
        {
            get { return LogItem.Comment.Message.PrimitiveValue; }
            set { LogItem.Comment.Message.PrimitiveValue = value; }
        }
    }
}
