/*
 * Edits a log item as a bare id plus a comment, working with whichever record the log item
 * carries: the generic event record if present, otherwise the drug record. The constructor stamps
 * the reporter on that record, and the Id property reads the event id or the drug id to match.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using Dramevan.Shared;
using Caliburn.Micro;
using System;
using Zalrevel.UnifiedLogLib;
using System.Linq.Expressions;

namespace BelreNix.ViewModels.Events
{
    [Export(typeof(LegacyEventViewModel))]
    public class LegacyEventViewModel : Screen, IDataErrorInfo
    {
        AnyLogItemType LogItem;
        public Action CloseAction;

        private string _error;

        public LegacyEventViewModel(AnyLogItemType logItem, Action closeAction)
        {
            this.LogItem = logItem;

            // When event_ is null the drug record is assumed to be present, so a log item with
            // neither record fails here.
            if (logItem.event_ != null)
            {
                logItem.event_.Reporter = "DEBRIEFVIEWER";
            }
            else
            {
                logItem.DrugEvent.Reporter = "DEBRIEFVIEWER";
            }

            CloseAction = closeAction;
        }

        public string Id
        {
            get 
            {
                if (LogItem.event_ != null)
                    return LogItem.event_.EventId;
                else
                    return LogItem.DrugEvent.DrugId; 
            }
            // Writes to every record that is present, so an item carrying both gets the same id on
            // each.
            set
            {
                if (LogItem.event_ != null)
                    LogItem.event_.EventId = value;
                if (LogItem.DrugEvent != null)
                    LogItem.DrugEvent.DrugId = value;
                NotifyOfPropertyChange(() => Id);
            }
        }

        public string Comment
        {
            get { return LogItem.Comment.Message.PrimitiveValue; }
            set { LogItem.Comment.Message.PrimitiveValue = value; }
        }

        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }

        public void Close()
        {
            if (CloseAction != null)
            {
                CloseAction();
            }
        }

        public string this[string propertyname]
        {
            get
            {
                if (propertyname == "Id")
                {
                    Error = null;
                    // A null or empty id produces the required-value message. Other property names
                    // return the last Error unchanged.
                    if (string.IsNullOrEmpty(Id))
                    {
                        Error += Dramevan.Shared.AppResources.ValidationErrorMessageValueIsRequired;
                    }
                }
                return Error;
            }
        }
    }
}
