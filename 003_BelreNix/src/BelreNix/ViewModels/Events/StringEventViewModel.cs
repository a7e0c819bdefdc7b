/*
 * Edits a free-text event kept in the first slot of the log item's value list. The data-error
 * indexer reports the required-value message while that text is empty.
 */
using System.ComponentModel.Composition;
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
using Dramevan.Shared;
using System;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;

namespace BelreNix.ViewModels.Events
{
    [Export(typeof(StringEventViewModel))]
    public class StringEventViewModel : BaseEventViewModel, IDataErrorInfo
    {
        AnyLogItemType LogItem;

        public StringEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, Action closeAction)
            : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
        }

        protected override void OnViewLoaded(Object view)
        {
            // Raising the change once the view has loaded shows any text already stored in the log
            // item.
            NotifyOfPropertyChange(() => StringValue);
            base.OnViewLoaded(view);
        }   

        public string StringValue
        {
            get
            {
                if (LogItem.event_.EventValueCol.Count > 0)
                {
                    if (LogItem.event_.EventValueCol[0] != null)
                    {
                        // A missing entry and a null entry both read as empty, so the binding
                        // never receives null.
                        return LogItem.event_.EventValueCol[0];
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            set
            {
                if (LogItem.event_.EventValueCol.Count < 1)
                {
                    // The first write appends an entry and later writes replace it, so the text
                    // always sits in slot 0. Assigning null stores null, which then reads back as
                    // empty.
                    LogItem.event_.EventValueCol.Add(value);
                }
                else
                {
                    LogItem.event_.EventValueCol[0] = value;
                }
                NotifyOfPropertyChange(() => StringValue);
            }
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
                if (propertyname == "StringValue")
                {
                    Error = null;
                    // Both null and empty text fail this check, so a stored null entry is reported
                    // as missing, the same as an empty string.
                    if (string.IsNullOrEmpty(StringValue))
                    {
                        Error += Dramevan.Shared.AppResources.ValidationErrorMessageValueIsRequired;
                    }
                }
                return Error;
            }
        }
    }
}
