/*
 * Lists non-composite events and drugs from an event library for a picker dialog, narrowed by
 * SearchText. Both lists are rebuilt on each read, so Filter only raises change notifications to
 * make the view read them again after the search text changes. ShowDialog sets the starting tab
 * and returns the instance for display. EventSelected passes the choice to the selection callback
 * and then closes through CloseAction, and either callback may be null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using BelreNix.Model;
using BelreNix.Utilities;


namespace BelreNix.ViewModels
{
    [System.ComponentModel.Composition.Export(typeof(EventLibraryViewModel))]
    public class EventLibraryViewModel : Screen
    {
        private IEventLibrary _eventLibrary;
        private Action<AnyViewItemType> _selectionAction;
        private Action _closeAction;

        private int _selectedTabIndex;
        private string _searchText;

        /// <summary>
        /// Set by whoever shows the dialog after construction; EventSelected calls it after a
        /// selection.
        /// </summary>
        public Action CloseAction
        {
            get
            {
                return _closeAction;
            }
            set
            {
                _closeAction = value;
            }
        }

        [System.ComponentModel.Composition.ImportingConstructor]
        public EventLibraryViewModel(IEventLibrary eventLibrary, Action<AnyViewItemType> selectionAction)
        {
            _eventLibrary = eventLibrary;
            _selectionAction = selectionAction;
        }

        public int SelectedTabIndex
        {
            get
            {
                return _selectedTabIndex;
            }
            set
            {
                _selectedTabIndex = value;
                NotifyOfPropertyChange(() => SelectedTabIndex);
            }
        }


        /// <summary>
        /// Setting the text alone does not refresh the lists; Filter has to be called for that.
        /// </summary>
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                _searchText = value;
                NotifyOfPropertyChange(() => SearchText);
            }
        }

        public List<AnyViewItemType> AllEvents
        {
            get
            {
                if (string.IsNullOrEmpty(SearchText))
                {
                    // Composite events are left out whether or not a search is active.
                    return _eventLibrary.EventsList.Where(x => x.IsComposite() == false).ToList();
                }
                // Case-insensitive substring match on the event id, so "Brady" matches an id
                // containing "brady".
                return
                    _eventLibrary.EventsList.Where(x => x.IsComposite() == false &&
                                                       x.EventId().ToLowerInvariant().Contains(SearchText.ToLowerInvariant())).ToList();
            }
        }

        public List<AnyViewItemType> AllDrugs
        {
            get
            {
                if (string.IsNullOrEmpty(SearchText))
                {
                    // With no search the library's own list instance is returned, while a search
                    // returns a new list.
                    return _eventLibrary.DrugsList;
                }
                // A drug matches on its raw id or on its translated name, both compared in lower
                // case.
                return
                    _eventLibrary.DrugsList.Where(x => x.DrugEvent.Id.ToLowerInvariant().Contains(SearchText.ToLowerInvariant())
                    || Dramevan.Shared.ResourcesManager.Instance.TryTranslateDrugId(x.DrugEvent.Id).ToLowerInvariant().Contains(SearchText.ToLowerInvariant())).ToList();
            }
        }

        public EventLibraryViewModel ShowDialog(EventLibraryTab startTab)
        {
            // The enum's underlying integer is used directly as the tab index.
            SelectedTabIndex = (int) startTab ;
            return this;
        }
        
        public void Filter()
        {
            NotifyOfPropertyChange(() => AllEvents);
            NotifyOfPropertyChange(() => AllDrugs);
        }

        /// <summary>
        /// The selection callback runs before the close callback, and each one is skipped when it
        /// is null.
        /// </summary>
        public void EventSelected(AnyViewItemType selectedevent)
        {
            if (_selectionAction != null)
            {
                _selectionAction.Invoke(selectedevent);
            }
            if (CloseAction != null)
            {
                CloseAction.Invoke();
            }
        }
    }
}
