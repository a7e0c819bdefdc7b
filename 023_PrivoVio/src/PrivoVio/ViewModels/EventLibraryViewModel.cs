/*
 * Backs a picker dialog that lists events and drugs from an event library, with a shared search
 * box. AllEvents and AllDrugs are recomputed on every read from the library and the current
 * SearchText. Filter raises change notifications for both, so bound lists read them again.
 * Choosing an item passes it to the selection callback given at construction and then closes the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Dramevan.Shared;
using PrivoVio.Model;
using PrivoVio.Utilities;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;

namespace PrivoVio.ViewModels
{
    [Export(typeof(EventLibraryViewModel))]
    public class EventLibraryViewModel : Screen
    {
        private IEventLibrary _eventLibrary;
        private Action<AnyViewItemType> _selectionAction;
        private int _selectedTabIndex;
        private string _searchText;

        [ImportingConstructor]
        public EventLibraryViewModel(IEventLibrary eventLibrary, Action<AnyViewItemType> selectionAction)
        {
            _eventLibrary = eventLibrary;
            _selectionAction = selectionAction;
        }

        #region Properties

        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                _selectedTabIndex = value;
                NotifyOfPropertyChange(() => SelectedTabIndex);
            }
        }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                // Setting SearchText does not refresh the lists by itself; Filter must be called
                // for AllEvents and AllDrugs to be read again.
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
                    // Composite events are excluded whether or not a search is active.
                    return _eventLibrary.EventsList.Where(x => !x.IsComposite()).ToList();
                }
                // Case-insensitive substring match on the event id; for example, "pulse" matches
                // an id "CheckPulse".
                return _eventLibrary.EventsList
                    .Where(x => !x.IsComposite() && x.EventId().ToLowerInvariant().Contains(SearchText.ToLowerInvariant()))
                    .ToList();
            }
        }

        public List<AnyViewItemType> AllDrugs
        {
            get
            {
                if (string.IsNullOrEmpty(SearchText))
                {
                    return _eventLibrary.DrugsList;
                }
                // A drug matches when the search text appears, ignoring case, in either its raw id
                // or the name TryTranslateDrugId gives for that id.
                return _eventLibrary.DrugsList
                                    .Where(x => x.DrugEvent.Id.ToLowerInvariant().Contains(SearchText.ToLowerInvariant()) ||
                                                ResourcesManager.Instance.TryTranslateDrugId(x.DrugEvent.Id).ToLowerInvariant().Contains(SearchText.ToLowerInvariant()))
                                    .ToList();
            }
        }

        #endregion

        public void ShowDialog(EventLibraryTab startTab)
        {
            Globals.WindowManager.ShowDialog(this);
            // The enum is cast straight to a tab index, so the order of EventLibraryTab must match
            // the order of the tabs in the view.
            SelectedTabIndex = (int)startTab;
        }

        public void Filter()
        {
            NotifyOfPropertyChange(() => AllEvents);
            NotifyOfPropertyChange(() => AllDrugs);
        }

        public void EventSelected(AnyViewItemType selectedevent)
        {
            if (_selectionAction != null)
            {
                _selectionAction(selectedevent);
            }
            TryClose();
        }
    }
}
