/*
 * Edits a yes/no event, storing the value as text in the first entry of the log item's event value
 * list.
 */
using System.ComponentModel.Composition;
using LiquidTechnologies.Runtime.Net40;
using System;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace BelreNix.ViewModels.Events
{
    [Export(typeof(BoolEventViewModel))]
    public class BoolEventViewModel : BaseEventViewModel
    {
        AnyLogItemType LogItem;

        public BoolEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, Action closeAction) : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
            // A log item with no stored value gets the view item's AutoSetTo value, so the list
            // always has an entry once construction finishes.
            if (logItem.event_.EventValueCol.Count < 1)
            {
                BoolValue = viewItem.BoolEvent.AutoSetTo;
            }
        }

        public bool BoolValue
        {
            // The stored text comes from bool.ToString ("True" or "False"), which Boolean.Parse
            // reads back. A null entry or an empty list reads as false.
            get { return LogItem.event_.EventValueCol.Count > 0 && (LogItem.event_.EventValueCol[0] != null && Boolean.Parse(LogItem.event_.EventValueCol[0])); }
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
