/*
 * Edits free text that is stored in the first slot of the log item's event value collection, and
 * also exposes the comment. An empty collection or a null entry reads as an empty string. The view
 * is notified on load so that it shows the stored text. Validation through IDataErrorInfo requires
 * StringValue to be non-empty.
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

    [Export(typeof(StringEventViewModel))]
    public class StringEventViewModel : BaseEventViewModel, IDataErrorInfo
    {
        AnyLogItemType LogItem;

        public StringEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, System.Action closeAction) : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
        }

        protected override void OnViewLoaded(object view)
        {
            // Once the view has loaded, it is told that it should read the stored text.
            NotifyOfPropertyChange(() => StringValue);
            base.OnViewLoaded(view);
        }

        public string StringValue
        {
            get
            {
                if (LogItem.event_.EventValueCol.Count > 0)
                {
                    return (LogItem.event_.EventValueCol[0] != null) ? LogItem.event_.EventValueCol[0] : string.Empty;
                }
                return string.Empty;
            }
            set
            {
                // The first write adds the slot and later writes replace it; a null value is
                // stored as null and reads back as empty.
                if (LogItem.event_.EventValueCol.Count < 1)
                {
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

        #region IDataErrorInfo

        public string this[string propertyname]
        {
            get 
            {
                if (propertyname == "StringValue")
                {
                    // Error is cleared before each check, so entering any text clears a former
                    // required-value message.
                    Error = null;
                    if (string.IsNullOrEmpty(StringValue))
                        Error += AppResources.ValidationErrorMessageValueIsRequired;
                }
                // For other property names, the Error from the last check is returned unchanged.
                return Error;
            }
        }

        #endregion
    }
}
