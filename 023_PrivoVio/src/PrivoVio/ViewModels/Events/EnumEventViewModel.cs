/*
 * Shows the view item's enum values as selectable items with translated labels and writes the
 * selected ones back to the log item's event value collection. The constructor builds one EnumItem
 * per enum value. Preselection flags count only when the log item stores no values yet; otherwise
 * the stored values are marked as selected. Selections stay in the EnumItems until
 * SetLogItemValues replaces the whole collection.
 */
namespace PrivoVio.ViewModels.Events
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using Dramevan.Shared;
    using Zalrevel.ScenarioFileLib;
    using Zalrevel.UnifiedLogLib;

    [Export(typeof(EnumEventViewModel))]
    public class EnumEventViewModel : BaseEventViewModel
    {
        AnyLogItemType LogItem;
        List<EnumItem> _enumValues;

        public EnumEventViewModel(AnyViewItemType viewItem,
            AnyLogItemType logItem, System.Action closeAction) : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
            _enumValues = new List<EnumItem>();
            foreach (EnumValueType ev in SourceEvent.EnumEvent.EnumValueCol)
            {
                // The translation key is the alias, when valid, or else the id, followed by "_"
                // and the value; alias "A" and value "x" give "A_x".
                string en = Dramevan.Shared.ResourcesManager.Instance.TryTranslate(SourceEvent.EnumEvent.IsValidAlias ? SourceEvent.EnumEvent.Alias + "_" + ev.PrimitiveValue : SourceEvent.EnumEvent.Id + "_" + ev.PrimitiveValue);
                _enumValues.Add(new EnumItem() { 
                    EnumValue = ev.PrimitiveValue, 
                    LocalizedEnumValue = en, 
                    Selected = ev.PreselectInView && logItem.event_.EventValueCol.Count == 0
                });
            }

            if (logItem.event_.EventValueCol.Count > 0)
            {
                foreach (string s in logItem.event_.EventValueCol)
                {
                    // Stored values that match no enum value are ignored; when values repeat, only
                    // the first matching item is marked.
                    EnumItem eni = EnumValues.Where(x => x.EnumValue == s).FirstOrDefault();
                    if (eni != null)
                    {
                        eni.Selected = true;
                    }
                }
            }
        }

        public bool MultipleSelection
        {
            // Only reports the flag; nothing in this class limits how many items are marked when
            // it is false.
            get { return SourceEvent.EnumEvent.IsValidAllowMultiple && SourceEvent.EnumEvent.AllowMultiple; }
        }

        public List<EnumItem> EnumValues
        {
            get { return _enumValues; }
        }

        public void SetLogItemValues()
        {
            // Clearing first means that deselecting everything leaves the collection empty; values
            // are written in EnumValues order, not in the order they were chosen.
            LogItem.event_.EventValueCol.Clear();
            foreach (EnumItem e in EnumValues)
            {
                if (e.Selected)
                {
                    LogItem.event_.EventValueCol.Add(e.EnumValue);
                }
            }
        }

        public string Unit
        {
            get { return (SourceEvent.EnumEvent.IsValidUnit) ? SourceEvent.EnumEvent.Unit : string.Empty; }
        }

        public string Comment
        {
            get { return LogItem.Comment.Message.PrimitiveValue; }
            set { LogItem.Comment.Message.PrimitiveValue = value; }
        }
    }

    /// <summary>
    /// One bindable row of the enum list: raw value, translated label and selection state, each
    /// raising a change notification when set.
    /// </summary>
    public class EnumItem : Caliburn.Micro.PropertyChangedBase
    {
        string _enumValue;
        string _localizedEnumValue;
        bool _selected;

        public string EnumValue
        {
            get { return _enumValue; }
            set
            {
                _enumValue = value;
                NotifyOfPropertyChange(() => EnumValue);
            }
        }

        public string LocalizedEnumValue
        {
            get { return _localizedEnumValue; }
            set
            {
                _localizedEnumValue = value;
                NotifyOfPropertyChange(() => LocalizedEnumValue);
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                NotifyOfPropertyChange(() => Selected);
            }
        }
    }
}
