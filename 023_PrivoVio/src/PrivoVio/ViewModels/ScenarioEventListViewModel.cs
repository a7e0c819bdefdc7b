// Joined from 003_BelreNix (BelreNix/ViewModels/ScenarioEventListViewModel.cs), the WPF port of this viewer, under the namespace this code names.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using PrivoVio.Model;
using System.ComponentModel.Composition;


namespace PrivoVio.ViewModels
{
    /// <summary>
    /// Represents the scenario event list window.
    /// </summary>
    [Export(typeof(ScenarioEventListViewModel))]
    public class ScenarioEventListViewModel : Screen
    {
        private Action<AnyViewItemType> _selectedEventAction;
        private Action<AnyLogItemType> _selectedTypeAction;
        private IEventLibrary _eventLibrary;
        private List<CustomEventCategory> _scenarioEvents;
        private List<AnyViewItemType> _correctTreatmentEvents;
        private List<AnyViewItemType> _relatedEvents;
        private AnyViewItemType _selectedEvent;

        /// <summary>
        /// The importing constructor.
        /// </summary>
        /// <param name="scenarioFile">The scenario file.</param>
        /// <param name="selectedEventAction">Event action.</param>
        /// <param name="selectedTypeAction">Type action.</param>
        /// <param name="eventLibrary">The Event Library.</param>
        [ImportingConstructor]
        public ScenarioEventListViewModel(
            ScenarioFile scenarioFile,
            Action<AnyViewItemType> selectedEventAction,
            Action<AnyLogItemType> selectedTypeAction,
            IEventLibrary eventLibrary)
        {
            _selectedEventAction = selectedEventAction;
            _selectedTypeAction = selectedTypeAction;
            _eventLibrary = eventLibrary;

            if (scenarioFile != null)
            {
                this.ScenarioEvents = scenarioFile.FilterScenarioCategories(string.Empty);
                this.CorrectTreatmentEvents = scenarioFile.FilterScenarioEvents("Correct treatment");
                this.RelatedEvents = scenarioFile.FilterScenarioEvents("Related events");
            }

        }

        /// <summary>
        /// Set and get. Notifies when property is changed.
        /// </summary>
        public List<CustomEventCategory> ScenarioEvents
        {
            get
            {
                return this._scenarioEvents;
            }

            set
            {
                this._scenarioEvents = value;
                NotifyOfPropertyChange(() => ScenarioEvents);
            }
        }

        /// <summary>
        /// True if there exist scenario events.
        /// </summary>
        public bool ScenarioEventsLoaded
        {
            get
            {
                if(this._scenarioEvents != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Set and get. Noitifes when property is changed.
        /// </summary>
        public List<AnyViewItemType> CorrectTreatmentEvents
        {
            get
            {
                return this._correctTreatmentEvents;
            }

            set
            {
                this._correctTreatmentEvents = value;
                NotifyOfPropertyChange(() => CorrectTreatmentEvents);
            }
        }

        /// <summary>
        /// True if there exist correct treatment events.
        /// </summary>
        public bool CorrectTreatmentsIsLoaded
        {
            get
            {
                if (this._correctTreatmentEvents != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Set and get. Noitfies when property is changed.
        /// </summary>
        public List<AnyViewItemType> RelatedEvents
        {
            get
            {
                return this._relatedEvents;
            }

            set
            {
                this._relatedEvents = value;
                NotifyOfPropertyChange(() => RelatedEvents);
            }
        }

        /// <summary>
        /// True if there exist related events.
        /// </summary>
        public bool RelatedEventsIsLoaded
        {
            get
            {
                if (this._relatedEvents != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Set and get. Notifies when property is changed.
        /// </summary>
        public AnyViewItemType SelectedEvent
        {
            get
            {
                return this._selectedEvent;
            }
            set
            {
                this._selectedEvent = value;
                NotifyOfPropertyChange(() => SelectedEvent);
                // Calls the action with the selected event.
                if (this._selectedEventAction != null)
                {
                    this._selectedEventAction(this.SelectedEvent);
                }
            }
        }

        /// <summary>
        /// Shows a library with a certain tab.
        /// </summary>
        /// <param name="defaultTab">Defines the certain tab.</param>
        private EventLibraryViewModel ShowLibrary(EventLibraryTab defaultTab)
        {
            EventLibraryViewModel library = new EventLibraryViewModel(_eventLibrary, (AnyViewItemType selectedlibraryitem) =>
            {
                if (this._selectedEventAction != null)
                {
                    this._selectedEventAction(selectedlibraryitem);
                }
            });

            library.ShowDialog(defaultTab);
            return library;
        }

        /// <summary>
        /// Shows a library with the Drug tab as default.
        /// </summary>
        public EventLibraryViewModel ShowDrugsLibrary()
        {
            return ShowLibrary(EventLibraryTab.Drugs);
        }

        /// <summary>
        /// Shows a library with the Event tab as default.
        /// </summary>
        public EventLibraryViewModel ShowEventsLibrary()
        {
            return ShowLibrary(EventLibraryTab.Events);
        }

        /// <summary>
        /// Creates a comment.
        /// </summary>
        public void ShowComment()
        {
            // Calls the action with a type.
            if (this._selectedTypeAction != null)
            {
                AnyLogItemType commentItem = new AnyLogItemType();
                commentItem.Comment = new CommentType();
                this._selectedTypeAction(commentItem);
            }
        }
    }
}
