/*
 * Extension helpers for scenario-file event data. Two groups in a category, "Correct treatment"
 * and "Related events", are found by display name, with a fallback to fixed positions 0 and 1.
 * When the fallback is used, the group at that position is renamed in place, so the validity
 * checks also write to the category. Each view item holds one populated event; the id and alias
 * helpers pick it in one shared order and can overwrite its Id. The scenario filters walk every
 * event view and category and flatten their view items, optionally keeping only those whose group
 * or category name matches a given string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dramevan.Shared;
using Zalrevel.DrugFileLib;
using Zalrevel.ScenarioFileLib;

namespace PrivoVio.Model
{
    public static class Extensions
    {
        public const string DEFAULT_REPORTER_VALUE = "DEBRIEFVIEWER";
        public const string SERVER_REPORTER_VALUE = "SIMVIEWSERVER";
        public const string CORRECT_TREATMENT_NAME = "Correct treatment";
        public const string RELATED_EVENTS_NAME = "Related events";
        /// <summary>
        /// Fallback positions used when no group carries the expected display name: index 0 is
        /// taken as the correct-treatment group and index 1 as the related-events group.
        /// </summary>
        private const int CORRECT_TREATMENT_INDEX = 0;
        private const int RELATED_EVENTS_INDEX = 1;

        /// <summary>
        /// Returns true when some group is named "Correct treatment". Otherwise the group at index
        /// 0 is renamed to that name unless it is named "Related events". Example: groups
        /// ["Vitals", "Related events"] have no match, "Vitals" is renamed and the method returns
        /// true. A null or empty group list returns false, and so does one whose first group is
        /// "Related events".
        /// </summary>
        public static bool IsValidCorrectTreatment(this CategoryType category)
        {
            // If its not set match on the name to be backwards compatible
            if (category.ViewItemsCol != null)
            {
                if (category.ViewItemsCol.Any(col => col.DisplayName?.PrimitiveValue == CORRECT_TREATMENT_NAME))
                    return true;

                // Backup just in case the correct treatment displayname was accidentally overwritten
                if(category.ViewItemsCol.Count > CORRECT_TREATMENT_INDEX)
                    if (category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName == null || (category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName != null && category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName.PrimitiveValue != RELATED_EVENTS_NAME))
                    {
                        if(category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName == null)
                            category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(CORRECT_TREATMENT_NAME);
                        else
                            category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName.PrimitiveValue = CORRECT_TREATMENT_NAME;
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Once the check succeeds, a group with the exact name exists, either found or just
        /// renamed, so First cannot fail here. If several groups share the name, the earliest one
        /// is returned.
        /// </summary>
        public static ViewItemsType CorrectTreatment(this CategoryType category)
        {
            if (IsValidCorrectTreatment(category))
                return category.ViewItemsCol.First(col => col.DisplayName?.PrimitiveValue == CORRECT_TREATMENT_NAME);
            return null;
        }

        /// <summary>
        /// True only for an item whose value event has an unset event that hides the main event
        /// (ShowMainEvent false). HasUnsetEvent runs first, so a null item yields false instead of
        /// throwing.
        /// </summary>
        public static bool IsUnsetEvent(this AnyViewItemType c)
        {
            return c.HasUnsetEvent() && c.UnsetEvent().ShowMainEvent == false;
        }

        public static bool HasUnsetEvent(this AnyViewItemType c)
        {
            return c != null && c.UnsetEvent() != null;
        }

        /// <summary>
        /// Returns null when the item holds no value event or its value event has no unset event.
        /// Expects a non-null item, because ValueEvent reads its members directly.
        /// </summary>
        public static UnsetEventType UnsetEvent(this AnyViewItemType c)
        {
            IValueEventType valueEvent = c.ValueEvent();
            return valueEvent?.UnsetEvent;
        }

        /// <summary>
        /// Checks the populated event in a fixed priority order: bool, int, double, enum, then
        /// string. It returns the first one found, so if an item had more than one populated, later
        /// kinds would be ignored. Composite, drug and plain events are not value events and give
        /// null.
        /// </summary>
        public static IValueEventType ValueEvent(this AnyViewItemType v)
        {
            if (v.BoolEvent != null)
                return v.BoolEvent;
            if (v.IntEvent != null)
                return v.IntEvent;
            if (v.DoubleEvent != null)
                return v.DoubleEvent;
            if (v.EnumEvent != null)
                return v.EnumEvent;
            if (v.StringEvent != null)
                return v.StringEvent;
            return null;
        }

        /// <summary>
        /// Resolves the item's identifying id, and also sets it when a non-empty id is passed. A
        /// value event whose unset event hides the main event reports the unset event's Id;
        /// otherwise the value event's own Id is used. Then composite, string, plain and drug
        /// events follow in that order. A null item gives an empty string, and an item with none of
        /// these throws.
        /// </summary>
        public static string EventId(this AnyViewItemType c, string id = null)
        {
            if(c == null)
                return string.Empty;
            bool overrideValue = !string.IsNullOrEmpty(id);
            IValueEventType valueEvent = c.ValueEvent();
            if (valueEvent != null)
            {
                if (valueEvent.UnsetEvent != null && valueEvent.UnsetEvent.ShowMainEvent == false)
                {
                    if (overrideValue)
                        valueEvent.UnsetEvent.Id = id;
                    return valueEvent.UnsetEvent.Id;
                }
                if (overrideValue)
                    valueEvent.Id = id;
                return valueEvent.Id;
            }
            if (c.CompositeViewItem != null)
            {
                if (overrideValue)
                    c.CompositeViewItem.Id = id;
                return c.CompositeViewItem.Id;
            }
            if (c.StringEvent != null)
            {
                if (overrideValue)
                    c.StringEvent.Id = id;
                return c.StringEvent.Id;
            }
            if (c.event_ != null)
            {
                if (overrideValue)
                    c.event_.Id = id;
                return c.event_.Id;
            }
            if (c.DrugEvent != null)
            {
                if (overrideValue)
                    c.DrugEvent.Id = id;
                return c.DrugEvent.Id;
            }
            throw new Exception("Unexpected view item type: " + c.ChoiceSelectedElement);
        }

        /// <summary>
        /// Uses the same selection order as EventId. For the chosen element it returns Alias when
        /// IsValidAlias is set and Id otherwise. A non-empty id argument overwrites the element's
        /// Id, not its Alias, before the value is read.
        /// </summary>
        public static string EventAlias(this AnyViewItemType c, string id = null)
        {
            if(c == null)
                return string.Empty;
            bool overrideValue = string.IsNullOrEmpty(id) == false;
            IValueEventType valueEvent = c.ValueEvent();
            if (valueEvent != null)
            {
                if (valueEvent.UnsetEvent != null && valueEvent.UnsetEvent.ShowMainEvent == false)
                {
                    if (overrideValue)
                        valueEvent.UnsetEvent.Id = id;
                    return valueEvent.UnsetEvent.IsValidAlias ? valueEvent.UnsetEvent.Alias : valueEvent.UnsetEvent.Id;
                }
                if (overrideValue)
                    valueEvent.Id = id;
                return valueEvent.IsValidAlias ? valueEvent.Alias : valueEvent.Id;
            }
            if (c.CompositeViewItem != null)
            {
                if (overrideValue)
                    c.CompositeViewItem.Id = id;
                return c.CompositeViewItem.IsValidAlias ? c.CompositeViewItem.Alias : c.CompositeViewItem.Id;
            }
            if (c.StringEvent != null)
            {
                if (overrideValue)
                    c.StringEvent.Id = id;
                return c.StringEvent.IsValidAlias ? c.StringEvent.Alias : c.StringEvent.Id;
            }
            if (c.event_ != null)
            {
                if (overrideValue)
                    c.event_.Id = id;
                return c.event_.IsValidAlias ? c.event_.Alias : c.event_.Id;
            }
            if (c.DrugEvent != null)
            {
                if (overrideValue)
                    c.DrugEvent.Id = id;
                return c.DrugEvent.IsValidAlias ? c.DrugEvent.Alias : c.DrugEvent.Id;
            }
            throw new Exception("Unexpected view item type: " + c.ChoiceSelectedElement);
        }

        /// <summary>
        /// Reports only the IsValidAlias flag of the element that EventId and EventAlias would
        /// choose. A null item gives false, and a passed id is written to that element's Id first.
        /// </summary>
        public static bool IsValidAlias(this AnyViewItemType c, string id = null)
        {
            if(c == null)
                return false;
            bool overrideValue = string.IsNullOrEmpty(id) == false;
            var valueEvent = c.ValueEvent();
            if (valueEvent != null)
            {
                if (valueEvent.UnsetEvent != null && valueEvent.UnsetEvent.ShowMainEvent == false)
                {
                    if (overrideValue)
                        valueEvent.UnsetEvent.Id = id;
                    return valueEvent.UnsetEvent.IsValidAlias;
                }
                if (overrideValue)
                    valueEvent.Id = id;
                return valueEvent.IsValidAlias;
            }
            if (c.CompositeViewItem != null)
            {
                if (overrideValue)
                    c.CompositeViewItem.Id = id;
                return c.CompositeViewItem.IsValidAlias;
            }
            if (c.StringEvent != null)
            {
                if (overrideValue)
                    c.StringEvent.Id = id;
                return c.StringEvent.IsValidAlias;
            }
            if (c.event_ != null)
            {
                if (overrideValue)
                    c.event_.Id = id;
                return c.event_.IsValidAlias;
            }
            if (c.DrugEvent != null)
            {
                if (overrideValue)
                    c.DrugEvent.Id = id;
                return c.DrugEvent.IsValidAlias;
            }
            throw new Exception("Unexpected view item type: " + c.ChoiceSelectedElement);
        }

        /// <summary>
        /// Selects the event by the item's ChoiceSelectedElement name instead of by null checks, so
        /// it can return null if the named member is empty. Composite items and any name not listed
        /// throw NotSupportedException.
        /// </summary>
        public static IEventType GetChoiceSelectedEvent(this AnyViewItemType c)
        {
            switch (c.ChoiceSelectedElement)
            {
                case "BoolEvent":
                    return c.BoolEvent;
                case "IntEvent":
                    return c.IntEvent;
                case "DoubleEvent":
                    return c.DoubleEvent;
                case "DrugEvent":
                    return c.DrugEvent;
                case "EnumEvent":
                    return c.EnumEvent;
                case "StringEvent":
                    return c.StringEvent;
                case "event_":
                    return c.event_;
                default:
                    throw new NotSupportedException(c.ChoiceSelectedElement + " is not supported.");
            }
        }

        /// <summary>
        /// Mirrors IsValidCorrectTreatment at index 1 and also renames in place. Example: groups
        /// ["Correct treatment", "Notes"] have no "Related events", so "Notes" is renamed and the
        /// method returns true. Fewer than two groups, or a second group named "Correct treatment",
        /// gives false.
        /// </summary>
        public static bool IsValidRelatedEvents(this CategoryType category)
        {
            // If its not set match on the name to be backwards compatible
            if (category.ViewItemsCol != null)
            {
                if (category.ViewItemsCol.Any(col => col.DisplayName?.PrimitiveValue == RELATED_EVENTS_NAME))
                    return true;

                // Backup just in case the related events displayname was accidentally overwritten
                if(category.ViewItemsCol.Count > RELATED_EVENTS_INDEX)
                    if (category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName == null || (category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName != null && category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName.PrimitiveValue != CORRECT_TREATMENT_NAME))
                    {
                        if(category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName == null)
                            category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(RELATED_EVENTS_NAME);
                        else
                            category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName.PrimitiveValue = RELATED_EVENTS_NAME;
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// After a successful check a group with the exact name exists, so First finds it.
        /// </summary>
        public static ViewItemsType RelatedEvents(this CategoryType category)
        {
            if (IsValidRelatedEvents(category))
                return category.ViewItemsCol.First(col => col.DisplayName?.PrimitiveValue == RELATED_EVENTS_NAME);
            return null;
        }

        public static bool IsComposite(this AnyViewItemType item)
        {
            return item != null && item.CompositeViewItem != null;
        }
        #region ScenarioFile
        /// <summary>
        /// Collects view items from every category of every event view. An empty or null filter
        /// takes all groups; otherwise only groups whose own display name equals the filter are
        /// used, and the category name is not compared. A missing EventViews or Categories gives
        /// fewer or no items rather than an error.
        /// </summary>
        public static List<AnyViewItemType> FilterScenarioEvents(this ScenarioFile scenarioFile, string categorytypestring)
        {
            var events = new List<AnyViewItemType>();
            if (scenarioFile.EventViews != null)
            {
                foreach (EventViewType eventview in scenarioFile.EventViews.EventViewCol)
                {
                    if (eventview.Categories != null)
                    {
                        foreach (CategoryType category in eventview.Categories.CategoryCol)
                        {
                            if (!string.IsNullOrEmpty(categorytypestring))
                                events.AddRange(FilterSupported(category.ViewItemsCol.Where(x => x.DisplayName?.PrimitiveValue == categorytypestring)
                                .SelectMany(x => x.ViewItemCol)));
                            else
                                events.AddRange(FilterSupported(category.ViewItemsCol.SelectMany(x => x.ViewItemCol)));
                        }
                    }
                }
            }

            return events;
        }

        /// <summary>
        /// Builds one CustomEventCategory per category. With a filter, the category's display name
        /// must equal it, and so must each group whose items are copied. A matching category with
        /// no matching group is still added, just empty. Unlike FilterScenarioEvents, drug events
        /// and hidden unset events are kept.
        /// </summary>
        public static List<CustomEventCategory> FilterScenarioCategories(this ScenarioFile scenarioFile, string categorytypestring)
        {
            var categories = new List<CustomEventCategory>();
            if (scenarioFile.EventViews != null)
            {
                foreach (EventViewType eventview in scenarioFile.EventViews.EventViewCol)
                {
                    if (eventview.Categories != null)
                    {
                        foreach (CategoryType category in eventview.Categories.CategoryCol)
                        {
                            if (!string.IsNullOrEmpty(categorytypestring))
                            {
                                if (category.DisplayName.PrimitiveValue == categorytypestring)
                                {
                                    var cat = new CustomEventCategory(category.DisplayName.PrimitiveValue);
                                    foreach (var col in category.ViewItemsCol)
                                    {
                                        if (col.DisplayName?.PrimitiveValue == categorytypestring)
                                        {
                                            foreach (var item in col.ViewItemCol)
                                            {
                                                    cat.CustomEvents.Add(item);
                                            }
                                        }
                                    }
                                    categories.Add(cat);
                                }
                            }
                            else
                            {
                                var cat = new CustomEventCategory(category.DisplayName.PrimitiveValue);
                                foreach (var col in category.ViewItemsCol)
                                {
                                    foreach (var item in col.ViewItemCol)
                                    {
                                            cat.CustomEvents.Add(item);
                                    }
                                }
                                categories.Add(cat);
                            }
                        }
                    }
                }
            }
            
            return categories;
        }

        /// <summary>
        /// Drops drug events and items whose unset event hides the main event. The filter is
        /// deferred and is evaluated when the caller enumerates the result, which here happens in
        /// AddRange.
        /// </summary>
        private static IEnumerable<AnyViewItemType> FilterSupported(IEnumerable<AnyViewItemType> iEnumerable)
        {
            return iEnumerable.Where(x => x.DrugEvent == null).Where(x => x.IsUnsetEvent() == false);
        }

        /// <summary>
        /// Stamps the new group with the correct-treatment name first, then replaces the existing
        /// correct-treatment group at its position, or removes it when ct is null. If none exists,
        /// ct is appended. The validity check can rename index 0 before it is replaced. Example: ct
        /// null with groups ["A", "B"] renames "A", then removes it, leaving ["B"].
        /// </summary>
        public static void SetCorrectTreatment(this CategoryType category, ViewItemsType ct)
        {
            if (ct != null)
            {
                if (ct.DisplayName == null)
                    ct.DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(CORRECT_TREATMENT_NAME);
                else
                    ct.DisplayName.PrimitiveValue = CORRECT_TREATMENT_NAME;
            }

            if (category.IsValidCorrectTreatment())
            {
                // IndexOf matches by reference, and the object comes from the same list, so the
                // index is valid.
                var index = category.ViewItemsCol.IndexOf(category.CorrectTreatment());
                if (ct != null)
                    category.ViewItemsCol[index] = ct;
                else
                    category.ViewItemsCol.RemoveAt(index);
            }
            else if (ct != null)
                category.ViewItemsCol.Add(ct);
        }
        #endregion
        /// <summary>
        /// Converts the route id to the library's admin-type enum and treats FLUID and
        /// MEDICINE_INFUSION as infusions. A null admin entry gives false.
        /// </summary>
        public static bool IsInfusion(this DrugAdminType a)
        {
            if (a != null)
            {
                var adminType = Zalrevel.DrugFileLib.Enumerations.AdminTypeEnumFromString(a.RouteEnumId);
                return adminType == Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum.FLUID ||
                       adminType == Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum.MEDICINE_INFUSION;
            }
            return false;
        }
    }
}
