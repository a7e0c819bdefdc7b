/*
 * Extension helpers over the scenario file's event-view model. They locate and normalize the
 * "Correct treatment" and "Related events" view-item groups inside a category, and they work out
 * which concrete event a view item holds so its id or alias can be read or overwritten. They also
 * flatten a scenario's event views into plain item lists or named category buckets. The validity
 * checks are not read-only: they may rename a group's display name at a fixed position. The
 * getters and SetCorrectTreatment call those checks first, so the lookup by name that follows can
 * find the renamed group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dramevan.Shared;
using Zalrevel.DrugFileLib;
using Zalrevel.ScenarioFileLib;

namespace PrivoVio.Model {
    /// <summary>
    /// Named bucket of view items built by FilterScenarioCategories; CustomEvents starts empty and
    /// is filled by the caller.
    /// </summary>
    public class CustomEventCategory {
        public CustomEventCategory(string name) {
            Name = name;
            CustomEvents = new List<AnyViewItemType>();
        }
        public string Name { get; set; }
        public List<AnyViewItemType> CustomEvents { get; set; }
    }

    public static class Extensions {
        public const string DEFAULT_REPORTER_VALUE = "DEBRIEFVIEWER";
        public const string SERVER_REPORTER_VALUE = "SIMVIEWSERVER";
        /// <summary>
        /// Group names are compared with ordinal, case-sensitive string equality against
        /// DisplayName.PrimitiveValue.
        /// </summary>
        public const string CORRECT_TREATMENT_NAME = "Correct treatment";
        public const string RELATED_EVENTS_NAME = "Related events";
        /// <summary>
        /// Fallback positions used when no group carries the expected name: the first group is
        /// taken as correct treatment, the second as related events.
        /// </summary>
        private const int CORRECT_TREATMENT_INDEX = 0;
        private const int RELATED_EVENTS_INDEX = 1;

        /// <summary>
        /// Returns true if a group is already named "Correct treatment". Otherwise it claims the
        /// first group, unless that group is named "Related events", and renames it as a side
        /// effect. Example: groups ["Vitals", "Labs"] become ["Correct treatment", "Labs"] and the
        /// method returns true. Groups ["Related events"], an empty list or a null list give false
        /// and change nothing.
        /// </summary>
        public static bool IsValidCorrectTreatment(this CategoryType category) {
            if (category.ViewItemsCol != null) {
                if (category.ViewItemsCol.Any(col => col.DisplayName != null && col.DisplayName.PrimitiveValue == CORRECT_TREATMENT_NAME)) {
                    return true;
                }

                if (category.ViewItemsCol.Count > 0 && (category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName == null || (category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName != null && category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName.PrimitiveValue != RELATED_EVENTS_NAME))) {
                    if (category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName == null) {
                        category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(CORRECT_TREATMENT_NAME);
                    }
                    else {
                        category.ViewItemsCol[CORRECT_TREATMENT_INDEX].DisplayName.PrimitiveValue = CORRECT_TREATMENT_NAME;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the mutating check first, so First always finds a match when the check returns
        /// true, including the group it has just renamed. Otherwise the result is null.
        /// </summary>
        public static ViewItemsType CorrectTreatment(this CategoryType category) {
            return IsValidCorrectTreatment(category) ? category.ViewItemsCol.First(col => col.DisplayName != null && col.DisplayName.PrimitiveValue == CORRECT_TREATMENT_NAME) : null;
        }

        /// <summary>
        /// True only for an item whose value event has an unset event that hides the main event
        /// (ShowMainEvent false). A null item gives false through HasUnsetEvent's guard.
        /// </summary>
        public static bool IsUnsetEvent(this AnyViewItemType c) {
            return HasUnsetEvent(c) && !UnsetEvent(c).ShowMainEvent;
        }

        public static bool HasUnsetEvent(this AnyViewItemType c) {
            return c == null ? false : UnsetEvent(c) != null;
        }

        /// <summary>
        /// ValueEvent dereferences its argument, so this method expects a non-null item;
        /// HasUnsetEvent is the null-safe entry point.
        /// </summary>
        public static UnsetEventType UnsetEvent(this AnyViewItemType c) {
            var ce = ValueEvent(c);
            if (ce != null) {
                return ce.UnsetEvent;
            }

            return null;
        }

        /// <summary>
        /// The first non-null slot wins, in this order: Bool, Int, Double, Enum, String. Composite,
        /// drug and generic events give null here.
        /// </summary>
        public static IValueEventType ValueEvent(this AnyViewItemType v) {
            if (v.BoolEvent != null) return v.BoolEvent;
            if (v.IntEvent != null) return v.IntEvent;
            if (v.DoubleEvent != null) return v.DoubleEvent;
            if (v.EnumEvent != null) return v.EnumEvent;
            if (v.StringEvent != null) return v.StringEvent;
            return null;
        }

        /// <summary>
        /// Reads an item's id, or writes it first when id is non-empty; null or "" means read only.
        /// The value-event path is tried first, then composite, generic event and drug event. An
        /// item with none of these throws and names its ChoiceSelectedElement. A null item returns
        /// an empty string.
        /// </summary>
        public static string EventId(this AnyViewItemType c, string id = null) {
            if (c == null) {
                return string.Empty;
            }

            var setId = !string.IsNullOrEmpty(id);

            var vie = c.ValueEvent();
            if (vie != null) {
                // A hidden unset event stands in for the main event, so its id is read or written
                // in place of the value event's own.
                if (vie.UnsetEvent != null && !vie.UnsetEvent.ShowMainEvent) {
                    if (setId) {
                        vie.UnsetEvent.Id = id;
                    }

                    return vie.UnsetEvent.Id;
                }

                if (setId) {
                    vie.Id = id;
                }

                return vie.Id;
            }

            if (c.CompositeViewItem != null) {
                if (setId) {
                    c.CompositeViewItem.Id = id;
                }

                return c.CompositeViewItem.Id;
            }

            if (c.StringEvent != null) {
                if (setId) {
                    c.StringEvent.Id = id;
                }

                return c.StringEvent.Id;
            }

            if (c.@event_ != null) {
                if (setId) {
                    c.@event_.Id = id;
                }

                return c.@event_.Id;
            }

            if (c.DrugEvent != null) {
                if (setId) {
                    c.DrugEvent.Id = id;
                }

                return c.DrugEvent.Id;
            }

            throw new Exception("Unexpected view item type: " + c.ChoiceSelectedElement);
        }

        /// <summary>
        /// Follows the same resolution order and optional id write as EventId. It returns the alias
        /// when that event reports IsValidAlias, otherwise the id. Example: for an item whose alias
        /// is not valid and whose id is "e1", "e1" is returned.
        /// </summary>
        public static string EventAlias(this AnyViewItemType c, string id = null) {
            if (c == null) {
                return string.Empty;
            }

            var setId = !string.IsNullOrEmpty(id);

            var vie = c.ValueEvent();
            if (vie != null) {
                if (vie.UnsetEvent != null && !vie.UnsetEvent.ShowMainEvent) {
                    if (setId) {
                        vie.UnsetEvent.Id = id;
                    }

                    return vie.UnsetEvent.IsValidAlias ? vie.UnsetEvent.Alias : vie.UnsetEvent.Id;
                }

                if (setId) {
                    vie.Id = id;
                }

                return vie.IsValidAlias ? vie.Alias : vie.Id;
            }

            if (c.CompositeViewItem != null) {
                if (setId) {
                    c.CompositeViewItem.Id = id;
                }

                return c.CompositeViewItem.IsValidAlias ? c.CompositeViewItem.Alias : c.CompositeViewItem.Id;
            }

            if (c.StringEvent != null) {
                if (setId) {
                    c.StringEvent.Id = id;
                }

                return c.StringEvent.IsValidAlias ? c.StringEvent.Alias : c.StringEvent.Id;
            }

            if (c.@event_ != null) {
                if (setId) {
                    c.@event_.Id = id;
                }

                return c.@event_.IsValidAlias ? c.@event_.Alias : c.@event_.Id;
            }

            if (c.DrugEvent != null) {
                if (setId) {
                    c.DrugEvent.Id = id;
                }

                return c.DrugEvent.IsValidAlias ? c.DrugEvent.Alias : c.DrugEvent.Id;
            }

            throw new Exception("Unexpected view item type: " + c.ChoiceSelectedElement);
        }

        /// <summary>
        /// Despite the name, a non-empty id argument is still written to the resolved event before
        /// its alias validity is reported. A null item gives false rather than throwing.
        /// </summary>
        public static bool IsValidAlias(this AnyViewItemType c, string id = null) {
            if (c == null) {
                return false;
            }

            var setId = !string.IsNullOrEmpty(id);

            var vie = c.ValueEvent();
            if (vie != null) {
                if (vie.UnsetEvent != null && !vie.UnsetEvent.ShowMainEvent) {
                    if (setId) {
                        vie.UnsetEvent.Id = id;
                    }

                    return vie.UnsetEvent.IsValidAlias;
                }

                if (setId) {
                    vie.Id = id;
                }

                return vie.IsValidAlias;
            }

            if (c.CompositeViewItem != null) {
                if (setId) {
                    c.CompositeViewItem.Id = id;
                }

                return c.CompositeViewItem.IsValidAlias;
            }

            if (c.StringEvent != null) {
                if (setId) {
                    c.StringEvent.Id = id;
                }

                return c.StringEvent.IsValidAlias;
            }

            if (c.@event_ != null) {
                if (setId) {
                    c.@event_.Id = id;
                }

                return c.@event_.IsValidAlias;
            }

            if (c.DrugEvent != null) {
                if (setId) {
                    c.DrugEvent.Id = id;
                }

                return c.DrugEvent.IsValidAlias;
            }

            throw new Exception("Unexpected view item type: " + c.ChoiceSelectedElement);
        }

        /// <summary>
        /// Dispatches on the ChoiceSelectedElement string rather than on null checks, so it can
        /// disagree with ValueEvent if the string and the populated slot differ. CompositeViewItem,
        /// or any other value, throws NotSupportedException.
        /// </summary>
        public static IEventType GetChoiceSelectedEvent(this AnyViewItemType c) {
            switch (c.ChoiceSelectedElement) {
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
                    return c.@event_;
                default:
                    throw new NotSupportedException(c.ChoiceSelectedElement + " is not supported.");
            }
        }

        /// <summary>
        /// Mirror of IsValidCorrectTreatment for the second position. It needs at least two groups
        /// and won't claim one already named "Correct treatment". Example: ["Correct treatment",
        /// "Labs"] renames "Labs" to "Related events" and returns true.
        /// </summary>
        public static bool IsValidRelatedEvents(this CategoryType category) {
            if (category.ViewItemsCol != null) {
                if (category.ViewItemsCol.Any(col => col.DisplayName != null && col.DisplayName.PrimitiveValue == RELATED_EVENTS_NAME)) {
                    return true;
                }

                if (category.ViewItemsCol.Count > RELATED_EVENTS_INDEX && (category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName == null || (category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName != null && category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName.PrimitiveValue != CORRECT_TREATMENT_NAME))) {
                    if (category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName == null) {
                        category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(RELATED_EVENTS_NAME);
                    }
                    else {
                        category.ViewItemsCol[RELATED_EVENTS_INDEX].DisplayName.PrimitiveValue = RELATED_EVENTS_NAME;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Like CorrectTreatment, it depends on the check's possible rename so that First succeeds;
        /// otherwise it returns null.
        /// </summary>
        public static ViewItemsType RelatedEvents(this CategoryType category) {
            return IsValidRelatedEvents(category) ? category.ViewItemsCol.First(col => col.DisplayName != null && col.DisplayName.PrimitiveValue == RELATED_EVENTS_NAME) : null;
        }

        public static bool IsComposite(this AnyViewItemType item) {
            return item != null && item.CompositeViewItem != null;
        }

        /// <summary>
        /// Returns items from all event views and categories, in document order. With a non-empty
        /// filter, only groups whose own display name equals it are kept, whatever the category is
        /// called; null or "" keeps every group. A category with a null group list counts as empty.
        /// Drug events and hidden unset events are then dropped by FilterSupported.
        /// </summary>
        public static List<AnyViewItemType> FilterScenarioEvents(this ScenarioFile scenarioFile, string categorytypestring) {
            var retval = new List<AnyViewItemType>();
            if (scenarioFile.EventViews != null) {
                foreach (EventViewType eventViewType in scenarioFile.EventViews.EventViewCol) {
                    if (eventViewType.Categories != null) {
                        foreach (CategoryType category3 in eventViewType.Categories.CategoryCol) {
                            if (!string.IsNullOrEmpty(categorytypestring)) {
                                retval.AddRange(FilterSupported((category3.ViewItemsCol ?? Enumerable.Empty<ViewItemsType>()).Where((x) => x.DisplayName != null && x.DisplayName.PrimitiveValue == categorytypestring).SelectMany((x) => x.ViewItemCol)));
                            } else {
                                retval.AddRange(FilterSupported((category3.ViewItemsCol ?? Enumerable.Empty<ViewItemsType>()).SelectMany((x) => x.ViewItemCol)));
                            }
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Unlike FilterScenarioEvents, this method keeps drug and unset events and groups its
        /// output by category. With a filter, both the category name and the group name must equal
        /// it, so a matching category whose groups are named differently yields an empty bucket.
        /// </summary>
        public static List<CustomEventCategory> FilterScenarioCategories(this ScenarioFile scenarioFile, string categorytypestring) {
            var retval = new List<CustomEventCategory>();
            if (scenarioFile.EventViews != null) {
                foreach (EventViewType eventViewType in scenarioFile.EventViews.EventViewCol) {
                    if (eventViewType.Categories != null) {
                        foreach (CategoryType category3 in eventViewType.Categories.CategoryCol) {
                            if (!string.IsNullOrEmpty(categorytypestring)) {

                                if (category3.DisplayName != null && category3.DisplayName.PrimitiveValue == categorytypestring) {
                                    CustomEventCategory newCategory = new CustomEventCategory(category3.DisplayName.PrimitiveValue);
                                    foreach (
                                        ViewItemsType V in category3.ViewItemsCol) {
                                        if (V.DisplayName != null && V.DisplayName.PrimitiveValue == categorytypestring) {
                                            foreach (AnyViewItemType x in V.ViewItemCol) {
                                                newCategory.CustomEvents.Add(x);
                                            }
                                        }
                                    }
                                    retval.Add(newCategory);
                                }
                            }
                            else
                            {
                                CustomEventCategory newCategory = new CustomEventCategory(category3.DisplayName.PrimitiveValue);
                                foreach (ViewItemsType V in category3.ViewItemsCol) {
                                    foreach (AnyViewItemType x in V.ViewItemCol) {
                                        newCategory.CustomEvents.Add(x);
                                    }
                                }
                                retval.Add(newCategory);
                            }

                        }
                    }
                }
            }

            return retval;
        }
        /// <summary>
        /// Excludes any item holding a drug event, and any item whose hidden unset event replaces
        /// its main event.
        /// </summary>
        private static IEnumerable<AnyViewItemType> FilterSupported(IEnumerable<AnyViewItemType> iEnumerable) {
            return iEnumerable.Where(x => x.DrugEvent == null).Where(x => !x.IsUnsetEvent());
        }

        /// <summary>
        /// Replaces, removes or adds the category's correct-treatment group. ct is renamed first so
        /// that later lookups by name find it.
        /// </summary>
        public static void SetCorrectTreatment(this CategoryType category, ViewItemsType ct) {
            if (ct != null) {
                if (ct.DisplayName == null) {
                    ct.DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(CORRECT_TREATMENT_NAME);
                }
                else {
                    ct.DisplayName.PrimitiveValue = CORRECT_TREATMENT_NAME;
                }
            }

            // This check may rename the first group. Example: with groups ["Vitals"] and a
            // non-null ct, "Vitals" is claimed and then overwritten, leaving [ct]; with a null ct
            // it is removed instead.
            if (category.IsValidCorrectTreatment()) {
                var index = category.ViewItemsCol.IndexOf(category.CorrectTreatment());
                if (ct != null) {
                    category.ViewItemsCol[index] = ct;
                }
                else {
                    category.ViewItemsCol.RemoveAt(index);
                }
            }
            else if (ct != null) {
                category.ViewItemsCol.Add(ct);
            }
        }

        /// <summary>
        /// Parses the route id with the drug library's converter. It is true for fluid and
        /// medicine-infusion routes, and false for other routes or a null administration.
        /// </summary>
        public static bool IsInfusion(this DrugAdminType a) {
            if (a != null) {
                var route = Zalrevel.DrugFileLib.Enumerations.AdminTypeEnumFromString(a.RouteEnumId);
                return route == Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum.FLUID || route == Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum.MEDICINE_INFUSION;
            }
            return false;
        }
    }
}
