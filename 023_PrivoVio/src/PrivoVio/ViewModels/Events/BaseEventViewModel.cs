/*
 * Builds a Caliburn screen for one source event and writes that event's reporter, id and alias
 * into the given log item's event entry, then sets the title from the alias or id. Close empties
 * that entry again and then runs the caller's close callback.
 */
using System;
using Dramevan.Shared;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using PrivoVio.Model;

namespace PrivoVio.ViewModels.Events
{
    public class BaseEventViewModel : Screen
    {
        public AnyViewItemType SourceEvent;
        Action CloseAction;
        Action CleanUpAction;

        public BaseEventViewModel(AnyViewItemType sourceEvent, Action closeAction, AnyLogItemType logItem)
        {
            this.CloseAction = closeAction;
            SourceEvent = sourceEvent;



            // The entry is created only when absent, so an existing one is kept and its fields are
            // overwritten one by one.
            if (logItem.event_ == null) logItem.event_ = new Zalrevel.UnifiedLogLib.EventType();
            logItem.event_.Reporter = "DEBRIEFVIEWER";

            logItem.event_.EventId = SourceEvent.EventId(null);

            if (SourceEvent.IsValidAlias(null))
            {
                logItem.event_.IsValidAlias = SourceEvent.IsValidAlias(null);
                logItem.event_.Alias = SourceEvent.EventAlias(null);
            }

            // An unset event replaces the id written above, so the logged id becomes the unset
            // event's own id.
            if (SourceEvent.IsUnsetEvent())
            {
                logItem.event_.EventId = SourceEvent.UnsetEvent().Id;
            }

            // The title uses the alias when the entry is flagged valid, otherwise the id,
            // translated where a resource exists.
            Title = ResourcesManager.Instance.TryTranslate(logItem.event_.IsValidAlias ? logItem.event_.Alias : logItem.event_.EventId);

            // Captures logItem so that Close can later clear the event entry this constructor
            // filled.
            CleanUpAction = () =>
                {
                    logItem.event_ = null;
                };
        }

        public string UnsetEventText
        {
            get
            {
                if (SourceEvent.HasUnsetEvent())
                {
                    return String.Format(AppResources.EventViewUnsetText, ResourcesManager.Instance.TryTranslate(SourceEvent.UnsetEvent().Id));
                }
                return string.Empty;
            }
        }

        public bool ShowUnsetEvent
        {
            get { return SourceEvent.HasUnsetEvent(); }
        }
        string _title; public string Title { get { return _title; } set { _title = value; NotifyOfPropertyChange(() => Title); } }
        string _error; public string Error { get { return _error; } set { _error = value; } }

        /// <summary>
        /// Cleanup runs before the close callback, so the callback already sees the log item with
        /// no event entry.
        /// </summary>
        public void Close()
        {
            if (CleanUpAction != null)
                CleanUpAction();

            if (CloseAction != null)
                CloseAction();
        }
    }
}
