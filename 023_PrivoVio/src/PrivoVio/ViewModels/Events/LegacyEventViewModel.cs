/*
 * Edits the id and comment of a log item that is shown in the legacy form, whether it holds a
 * plain event or a drug event. The constructor sets the reporter on the event when it is present
 * and otherwise on the drug event. If both are null, the constructor throws. Id reads from the
 * event first, and validation requires it to be non-empty. Close only calls the close action.
 */
namespace PrivoVio.ViewModels.Events
{
    using System;
    using System.ComponentModel.Composition;
    using System.Windows;
    using Dramevan.Shared;
    using Zalrevel.ScenarioFileLib;
    using Zalrevel.UnifiedLogLib;
    using System.ComponentModel;

    [Export(typeof(LegacyEventViewModel))]
    public class LegacyEventViewModel : Caliburn.Micro.Screen, IDataErrorInfo
    {
        AnyLogItemType LogItem;
        private Action CloseAction;

        public LegacyEventViewModel(AnyLogItemType logItem, System.Action closeAction)
        {
            LogItem = logItem;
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
                // When the plain event is absent, the id comes from the drug event.
                return (LogItem.event_ != null) ? LogItem.event_.EventId : LogItem.DrugEvent.DrugId; 
            }
            set
            {
                // Writes to each part that exists; either branch may run, or both.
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
        
        /// <summary>
        /// Keeps the last validation message for IDataErrorInfo.
        /// </summary>
        private string _error;
        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }

        public void Close()
        {
            if (CloseAction != null)
                CloseAction();
        }

        #region IDataErrorInfo

        public string this[string propertyname]
        {
            get
            {
                if (propertyname == "Id")
                {
                    Error = null;
                    // A null or empty Id produces the required-value message.
                    if (string.IsNullOrEmpty(Id))
                        Error += AppResources.ValidationErrorMessageValueIsRequired;
                }
                // Only "Id" is validated; every other property name reports no error.
                return propertyname == "Id" ? Error : null;
            }
        }

        #endregion
    }
}
