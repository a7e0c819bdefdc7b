/*
 * Common base for the event editors. On construction it prepares the log item's event record,
 * creating it if it is absent and stamping the reporter, id and alias from the scenario's view
 * item, and it derives a translated title. Close discards that record through a captured cleanup
 * action and then calls the owner's close callback, so an editor closed this way leaves the log
 * item without an event record.
 */
using System;
using System.Linq.Expressions;
using Dramevan.Shared;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using BelreNix.Model;

namespace BelreNix.ViewModels.Events
{
    public class BaseEventViewModel : Screen
    {
        public AnyViewItemType SourceEvent;
        public Action CloseAction;
        private Action CleanUpAction;

        private string _title;
        private string _error;

        public BaseEventViewModel(AnyViewItemType sourceEvent, Action closeAction, AnyLogItemType logItem)
        {
            CloseAction = closeAction;
            this.SourceEvent = sourceEvent;

            // Subclasses read logItem.event_ right after this constructor returns, so creating it
            // here keeps their constructors from dereferencing null.
            if (logItem.event_ == null)
                logItem.event_ = new Zalrevel.UnifiedLogLib.EventType();

            logItem.event_.Reporter = "DEBRIEFVIEWER";

            logItem.event_.EventId = SourceEvent.EventId();

            if (SourceEvent.IsValidAlias())
            {
                logItem.event_.IsValidAlias = SourceEvent.IsValidAlias();
                logItem.event_.Alias = SourceEvent.EventAlias();
            }

            // Overwrite with unset event id if event was unset
            if (SourceEvent.IsUnsetEvent())
            {
                logItem.event_.EventId = SourceEvent.UnsetEvent().Id;
            }

            // The alias is used only when it is flagged valid and is non-empty. Otherwise the
            // event id, which may be the unset one from above, becomes the translation key.
            Title = ResourcesManager.Instance.TryTranslate(logItem.event_.IsValidAlias && !string.IsNullOrEmpty(logItem.event_.Alias) ? logItem.event_.Alias : logItem.event_.EventId);
            CleanUpAction = () => { logItem.event_ = null; };
        }

        public string UnsetEventText
        {
            get
            {
                if (this.SourceEvent.HasUnsetEvent())
                    return String.Format(Dramevan.Shared.AppResources.EventViewUnsetText, ResourcesManager.Instance.TryTranslate(this.SourceEvent.UnsetEvent().Id));

                return String.Empty;
            }
        }

        public bool ShowUnsetEvent
        {
            get { return this.SourceEvent.HasUnsetEvent(); }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                NotifyOfPropertyChange(() => Title);
            }
        }

        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }

        public void Close()
        {
            if (CleanUpAction != null)
            {
                CleanUpAction();
            }
            if (CloseAction != null)
            {
                CloseAction();
            } 
        }
    }
}
