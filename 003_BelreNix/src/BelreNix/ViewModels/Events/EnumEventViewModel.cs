/*
 * Edits a choice event. It builds a list of selectable items from the scenario's enum values, each
 * with a translated label and a selection flag, and reflects any values already stored on the log
 * item. Selections made in the view change only these items, and SetLogItemValues must be called
 * to write them back to the log item's value list. EnumItem raises change notifications for each
 * property so the view can bind to the label and the selection.
 */
using System.ComponentModel.Composition;
using LiquidTechnologies.Runtime.Net40;
using Dramevan.Shared;
using System.Collections.Generic;
using System;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using System.Linq;

namespace BelreNix.ViewModels.Events
{

    [Export(typeof(EnumEventViewModel))]
    public class EnumEventViewModel : BaseEventViewModel
    {
        AnyLogItemType LogItem;

        List<EnumItem> _enumValues;

        public EnumEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, Action closeAction)
            : base(viewItem, closeAction, logItem)
        {
            LogItem = logItem;
            _enumValues = new List<EnumItem>();
            
            foreach (EnumValueType enumValue in SourceEvent.EnumEvent.EnumValueCol)
            {
                // The translation key is the alias, or the id when there is no valid alias, joined
                // to the raw value with an underscore. For example, id E and value V give "E_V".
                string localizedEnumValue = ResourcesManager.Instance.TryTranslate((SourceEvent.EnumEvent.IsValidAlias ? SourceEvent.EnumEvent.Alias + "_" + enumValue.PrimitiveValue : SourceEvent.EnumEvent.Id + "_" + enumValue.PrimitiveValue));
                _enumValues.Add(new EnumItem() { EnumValue = enumValue.PrimitiveValue, LocalizedEnumValue =  localizedEnumValue , Selected = enumValue.PreselectInView } );
            }

            // Stored values override the preselection. All flags are cleared first, then only
            // items whose raw value matches a stored entry are selected, and stored values with no
            // matching item are ignored.
            if (logItem.event_.EventValueCol.Count > 0)
            {
                foreach (EnumItem enumValue in _enumValues)
                {
                    enumValue.Selected = false;
                }

                foreach (string item in logItem.event_.EventValueCol)
                {
                    EnumItem enumItem = EnumValues.Where(x => x.EnumValue == item).ToList().FirstOrDefault();
                    if (enumItem != null)
                    {
                        enumItem.Selected = true;
                    }
                }
            }
        }

        public bool MultipleSelection
        {
            get 
            { 
                // Multiple selection needs the flag to be both present and true; an absent flag
                // means single selection.
                return SourceEvent.EnumEvent.IsValidAllowMultiple && SourceEvent.EnumEvent.AllowMultiple;
            }
        }

        public List<EnumItem> EnumValues
        {
            get { return _enumValues; }
        }

        public void SetLogItemValues()
        {
            // The list is rebuilt from scratch in item order. Values no longer selected are
            // dropped, and the stored order follows the scenario, not the order of selection.
            LogItem.event_.EventValueCol.Clear();
            foreach (EnumItem item in EnumValues)
            {
                if (item.Selected)
                {
                    LogItem.event_.EventValueCol.Add(item.EnumValue);
                }
            }
        }

        public string Unit
        {
            get 
            {                
                if (SourceEvent.EnumEvent.IsValidUnit)
                {
                    return SourceEvent.EnumEvent.Unit;
                }
                return string.Empty;
            }
        }

        public string Comment
        {
            get { return LogItem.Comment.Message.PrimitiveValue; }
            set { LogItem.Comment.Message.PrimitiveValue = value; }
        }       
    }

    public class EnumItem : PropertyChangedBase
    {
        private string _enumValue;
        public string EnumValue
        {
            get
            {
                return _enumValue;
            }
            set
            {
                _enumValue = value;
                NotifyOfPropertyChange(() => EnumValue);
            }
        }

        private string _localizedEnumValue;
        public string LocalizedEnumValue
        {
            get
            {
                return _localizedEnumValue;
            }
            set
            {
                _localizedEnumValue = value;
                NotifyOfPropertyChange(() => LocalizedEnumValue);
            }
        }

        private bool _selected;
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                NotifyOfPropertyChange(() => Selected);
            }
        }
    }
}
