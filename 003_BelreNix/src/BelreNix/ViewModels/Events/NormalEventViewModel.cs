/*
 * Edits an event that carries no value of its own. Beyond the base setup, it only exposes the log
 * item's comment text for editing, reading and writing the message directly.
 */
using Caliburn.Micro;
using System.ComponentModel.Composition;
using System;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace BelreNix.ViewModels.Events
{
    [Export(typeof(NormalEventViewModel))]
    public class NormalEventViewModel : BaseEventViewModel
    {
        AnyLogItemType LogItem;

        public NormalEventViewModel(AnyViewItemType sourceEvent, AnyLogItemType logItem, Action closeAction) : base(sourceEvent, closeAction, logItem)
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
