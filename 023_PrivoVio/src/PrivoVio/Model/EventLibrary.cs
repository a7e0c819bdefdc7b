/*
 * Builds two in-memory event catalogues when constructed. The standard event library is read from
 * an XML resource embedded in the assembly, and its first event view is rebuilt so that each
 * category's correct-treatment list also carries a hidden-main-event copy of every item that has
 * an unset event. That rebuilt view is then flattened into EventsList. A second view is built from
 * the drug list, with one category per drug category and one drug event per drug, and flattened
 * into DrugsList. The static helpers fill each drug event with one administration entry per route,
 * taking sliders, concentration, dose range, display text and a unit conversion factor from the
 * drug's concentration.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFileLib;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using Dramevan.Shared;
using SimDesigner.DataModels;
using DoseAdjustEnum = Zalrevel.ScenarioFileLib.Enumerations.DoseAdjustEnum;

namespace PrivoVio.Model
{
    /// <summary>
    /// Here resides all the class that configured the different event present in the simulation
    /// 
    /// </summary>
    public class EventLibrary : IEventLibrary
    {

        /// <summary>
        /// LoadAllEvents reads StandardEvents, so it must run after LoadEvents; any error while
        /// parsing the resource leaves the constructor through the rethrow in LoadEvents.
        /// </summary>
        public EventLibrary()
        {
            LoadEvents();
            LoadAllEvents();
            LoadDrugEvents();
        }

        /// <summary>
        /// Load the V2 event library xml file
        /// Creates view based on the categories
        /// add events to the correct treatment section if the event are set to wanted or related event section if the event are set to missed
        /// Populate the eventList. thoses event can be sequenced in the timeline
        /// </summary>
        private void LoadEvents()
        {
            int dummy = 1;
            eventLibraryFileStandardEvents = new ScenarioFile();

            MemoryStream ms = new MemoryStream();

            if (dummy != 0)

                try
                {
                    // Parsing uses the serialization context field, whose initializer has already
                    // run before the constructor body; parse errors reach the caller unchanged.
                    eventLibraryFileStandardEvents.FromXmlStream(typeof(EventLibrary).Assembly.GetManifestResourceStream("PrivoVio.Resources.Events.ZalrevelStandardEventLibrary.xml"), _scenarioFileContext);
                }
                catch
                {
                    throw;
                }

            // Only the first event view of the file is used; AddUnsetEvents returns a rebuilt
            // view, or the same view when it has no categories.
            StandardEvents = AddUnsetEvents(eventLibraryFileStandardEvents.EventViews.EventViewCol[0]);
            // Only correct-treatment items are scanned here; a composite whose sub-items all lack
            // a valid, true IncludeInView is switched to show as a simple item.
            foreach (AnyViewItemType eventType in EnumerateEvents(StandardEvents, FindArg.View).Where(e => e.IsComposite()))
            {
                if (!eventType.CompositeViewItem.ViewItems.ViewItemCol.Any(v => v.IsValidIncludeInView && v.IncludeInView))
                {
                    eventType.CompositeViewItem.ShowAsSimple = true;
                }
            }
            // Writing the rebuilt view back makes the scenario file and StandardEvents refer to
            // the same view object.
            if (StandardEvents != null)
            {
                eventLibraryFileStandardEvents.EventViews.EventViewCol[0] = StandardEvents;
            }
            else
            {
                eventLibraryFileStandardEvents.EventViews = null;
            }
        }

        /// <summary>
        /// Load all the events in the Librarys
        /// </summary>
        private void LoadAllEvents()
        {
            // Every ViewItems list of every category is flattened, not only correct treatment; the
            // items are the same instances held in StandardEvents.
            EventsList = new List<AnyViewItemType>();

            foreach (CategoryType typ in StandardEvents.Categories.CategoryCol)
            {
                foreach (ViewItemsType viewItemType in typ.ViewItemsCol)
                    EventsList.AddRange(viewItemType.ViewItemCol);
            }
        }

        /// <summary>
        /// This method will add to the end of each category an right displayed or related event with an event that is not sep to have been done
        /// </summary>
        /// <param name="events"></param>
        /// <returns></returns>
        private EventViewType AddUnsetEvents(EventViewType events)
        {
            // A view without categories is returned untouched, so no unset copies are added to it.
            if (events.Categories == null)
                return events;

            // The rebuilt view has an empty display name, and only each source category's
            // correct-treatment items are carried into it.
            EventViewType newView = CreateEventView("");

            foreach (CategoryType cat1 in events.Categories.CategoryCol)
            {
                CategoryType cat2 = new CategoryType();
                // The display name is cloned so the new category does not share the source's
                // object; a missing name falls back to the default "Correct treatment" text.
                if (cat1.DisplayName != null)
                {
                    cat2.DisplayName = (TranslatableStringType)cat1.DisplayName.Clone();
                }
                else
                {
                    cat2.DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType("Correct treatment");
                }
                // Each new category starts with one list named "Correct treatment", and the items
                // below are added through CorrectTreatment().
                cat2.ViewItemsCol.Add(CreateViewItems("Correct treatment"));
                if (cat1.IsValidCorrectTreatment())
                {
                    foreach (AnyViewItemType item1 in cat1.CorrectTreatment().ViewItemCol)
                    {
                        // The source item itself is added, not a copy.
                        cat2.CorrectTreatment().ViewItemCol.Add(item1);

                        // Any item with an unset event gets a clone, with ShowMainEvent turned off
                        // on its unset event, placed right after it. For example, source [A, B],
                        // where A has an unset event, becomes [A, A', B]. The copy is skipped when
                        // some item already in the new list, including A itself, has the same
                        // EventId(null).
                        if (item1.HasUnsetEvent())
                        {
                            bool found = false;
                            AnyViewItemType item2 = (AnyViewItemType)item1.Clone();
                            item2.UnsetEvent().ShowMainEvent = false;
                            foreach (AnyViewItemType item3 in cat2.CorrectTreatment().ViewItemCol)
                            {
                                if (item2.EventId(null) == item3.EventId(null))
                                    found = true;
                            }
                            if (!found)
                                cat2.CorrectTreatment().ViewItemCol.Add(item2);
                        }
                    }
                }
                // The categories container is created on the first category, so a source with zero
                // categories yields a view whose Categories is null.
                if (newView.Categories == null)
                    newView.Categories = new CategoriesType();
                newView.Categories.CategoryCol.Add(cat2);
            }
            return newView;
        }

        private void LoadDrugEvents()
        {
            // Each entry from getCategoryNames supplies a display name (Value) and the key used to
            // fetch that category's drugs.
            EventViewType eventView = CreateEventView("");
            eventView.Categories = new CategoriesType();

            foreach (var catKV in DrugLib.DrugList.get().getCategoryNames())
            {
                CategoryType category = new CategoryType();
                category.DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(catKV.Value);

                // Drugs are placed only in the correct-treatment list, which is the only list
                // GetEventTypeList reads into DrugsList.
                category.SetCorrectTreatment(CreateViewItems(""));
                eventView.Categories.CategoryCol.Add(category);

                foreach (DrugLib.Drug drug in DrugLib.DrugList.get().getDrugsByCategory(catKV.Key))
                {
                    AnyViewItemType eventItem = new AnyViewItemType();
                    eventItem.DrugEvent = new DrugEventType();
                    // The id is the drug prefix followed by the drug id; FindDrug strips this
                    // prefix to look the drug up again.
                    eventItem.DrugEvent.Id = IdPrefix.ZalrevelDrug + drug.getId().ToString();

                    InitializeDrugAdmins(eventItem.DrugEvent);
                    category.CorrectTreatment().ViewItemCol.Add(eventItem);
                }
            }

            this.DrugsList = GetEventTypeList(eventView);
        }

        /// <summary>
        /// Does nothing when the event is null or its id does not resolve to a drug. It adds one
        /// administration per distinct route that has no entry yet, matched by route string, and
        /// leaves existing entries unchanged.
        /// </summary>
        public static void InitializeDrugAdmins(DrugEventType drugEvent)
        {
            if (drugEvent != null)
            {
                // The global patient weight is saved here, set to 1 kg while the conversion factor
                // is computed, and then restored; if nothing was saved, 1 kg remains set.
                DrugLib.UnitValue savedWeight = DrugLib.DrugAdminInfo.getPatientWeight();
                DrugLib.UnitValue weight = new DrugLib.UnitValue(1.0, new DrugLib.Unit(new DrugLib.UnitElement(Zalrevel.DrugFileLib.Enumerations.UnitEnum.UNIT_G, Zalrevel.DrugFileLib.Enumerations.UnitPrefixEnum.KILO, 1)));

                DrugLib.Drug drug = FindDrug(drugEvent.Id);
                if (drug != null)
                {
                    // Routes are de-duplicated and negative values are dropped; the resulting
                    // order sets where each new entry is inserted.
                    List<Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum> routes = drug.getAdminRoutes().Distinct().Where(r => r >= (Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum)0).ToList();

                    foreach (var route in routes)
                    {
                        DrugAdminType admin = drugEvent.DrugAdminCol.AsEnumerable().FirstOrDefault(da => da.RouteEnumId == Zalrevel.DrugFileLib.Enumerations.AdminTypeEnumToString(route));
                        if (admin == null)
                        {
                            admin = new DrugAdminType();
                            if (route < (Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum)0)
                                admin.RouteEnumId = "";
                            else
                                admin.RouteEnumId = Zalrevel.DrugFileLib.Enumerations.AdminTypeEnumToString(route);

                            // Only the route of the drug's default concentration starts included
                            // and preselected.
                            admin.IncludeInView = admin.PreselectInView = drug.getDefaultConcentration().getRoute() == route;

                            // Infusion-stop events get an entry only for the infusion route,
                            // always included, preselected and marked StopAdmin; every other route
                            // is skipped.
                            if (IdPrefix.IsDrugInfusionStopEvent(drugEvent.Id))
                            {
                                if (route != Zalrevel.DrugFileLib.Enumerations.AdminTypeEnum.MEDICINE_INFUSION) continue;
                                admin.IncludeInView = admin.PreselectInView = true;
                                admin.StopAdmin = true;
                            }

                            // The first concentration matching the route is used, with the drug's
                            // default as fallback; if neither exists, the route gets no entry.
                            DrugLib.Concentration conc = drug.getConcentrations().FirstOrDefault(co => co.getRoute() == Zalrevel.DrugFileLib.Enumerations.AdminTypeEnumFromString(admin.RouteEnumId));
                            if (conc == null)
                            {
                                conc = drug.getDefaultConcentration();
                                if (conc == null)
                                    continue;
                            }

                            // Sliders are set first because InitializeDrugVitalSimData and
                            // InitializeDrugConversionFactor read DoseOrRate and Concentration,
                            // which are filled in the next two lines.
                            InitializeDrugSliders(ref admin, conc);
                            admin.Concentration = InitializeDrugConcentration(conc);
                            admin.DoseOrRate = InitializeDoseOrRate(conc, admin.IsInfusion());
                            admin.VSIITmpDisplayName = InitializeDrugVitalSimData(admin, ResourcesManager.Instance.TryTranslateDrugId(drugEvent.Id), DrugLib.Tools.Translate(route));

                            DrugLib.DrugAdminInfo.setPatientWeight(weight);
                            admin.DoseOrRate.ConversionFactorToISO = InitializeDrugConversionFactor(admin, conc);
                            if (savedWeight != null) DrugLib.DrugAdminInfo.setPatientWeight(savedWeight);

                            // Entries are placed at the route's position in routes. For example,
                            // with routes [R0, R1, R2] and an empty collection, the index equals
                            // Count each time (0, 1, 2), so each is inserted at the end and the
                            // order matches routes.
                            int index = routes.IndexOf(route);
                            if (index > drugEvent.DrugAdminCol.Count)
                                drugEvent.DrugAdminCol.Add(admin);
                            else
                                drugEvent.DrugAdminCol.Insert(index, admin);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts ids carrying either the drug prefix or the infusion-stop prefix; any other id
        /// returns null without a lookup.
        /// </summary>
        public static DrugLib.Drug FindDrug(string drugName)
        {
            if (drugName.StartsWith(IdPrefix.ZalrevelDrug))
                drugName = drugName.Substring(IdPrefix.ZalrevelDrug.Length);
            else if (drugName.StartsWith(IdPrefix.ZalrevelInfusionStopDrug))
                drugName = drugName.Substring(IdPrefix.ZalrevelInfusionStopDrug.Length);
            else            // not a built-in drug.
                return null;

            return DrugLib.DrugList.get().getDrugFromDrugEnumString(drugName);
        }

        /// <summary>
        /// Builds the adjustable-slider list. With a relative-weight default, a per-patient-weight
        /// slider comes first and the weight is shown. Then dividend and divisor follow in the
        /// order set by getDefaultAdjustDividend. For example, relative weight plus adjust-dividend
        /// gives [DIVIDEND_PER_PATIENT_WEIGHT, DIVIDEND, DIVISOR]; an infusion keeps only the first
        /// of these, while other routes get all three.
        /// </summary>
        public static void InitializeDrugSliders(ref DrugAdminType admin, DrugLib.Concentration conc)
        {
            var sliderDisplays = new List<DoseAdjustEnum>();

            if (conc.getDefaultValueIsRelativeWeight())
            {
                if (conc.getDefaultAdjustDividend())
                    sliderDisplays.Add(DoseAdjustEnum.ADJUST_DIVIDEND_PER_PATIENT_WEIGHT);
                else
                    sliderDisplays.Add(DoseAdjustEnum.ADJUST_DIVISOR_PER_PATIENT_WEIGHT);

                admin.ShowPatientWeight = true;
            }

            if (conc.getDefaultAdjustDividend())
            {
                sliderDisplays.Add(DoseAdjustEnum.ADJUST_DIVIDEND);
                sliderDisplays.Add(DoseAdjustEnum.ADJUST_DIVISOR);
            }
            else
            {
                sliderDisplays.Add(DoseAdjustEnum.ADJUST_DIVISOR);
                sliderDisplays.Add(DoseAdjustEnum.ADJUST_DIVIDEND);
            }

            if (sliderDisplays.Count > 0)
            {
                if (admin.IsInfusion())
                    admin.AllowAdjustingCol.Add(sliderDisplays.First());
                else
                {
                    foreach (var slider in sliderDisplays)
                        admin.AllowAdjustingCol.Add(slider);
                }
            }
        }

        /// <summary>
        /// Copies the value and units from the concentration; an empty or null divisor unit becomes
        /// the localized "dose" text.
        /// </summary>
        private static DrugConcentrationType InitializeDrugConcentration(DrugLib.Concentration conc)
        {
            DrugConcentrationType drugConc = new DrugConcentrationType();
            drugConc.ConcentrationValue = conc.getValue();
            drugConc.DividendUnit = conc.getConcentrationUnitDividend();
            drugConc.DivisorUnit = conc.getConcentrationUnitDivisor();
            if (string.IsNullOrEmpty(drugConc.DivisorUnit))
            {
                drugConc.DivisorUnit = AppResources.DrugEventAppearanceViewModel_dose;
            }
            return drugConc;
        }

        /// <summary>
        /// MinValue takes the concentration's dose increment, and the rate time unit is filled only
        /// for infusions.
        /// </summary>
        private static DrugDoseOrRateType InitializeDoseOrRate(DrugLib.Concentration conc, bool isInfusion)
        {
            DrugDoseOrRateType doseOrRate = new DrugDoseOrRateType();
            doseOrRate.DefaultValue = conc.getDefaultDose();
            doseOrRate.DisplayDecimals = conc.getDoseDecimals();
            doseOrRate.MinValue = conc.getDoseIncrement();
            doseOrRate.MaxValue = conc.getMaxDose();
            doseOrRate.IsRelativePatientWeight = conc.getDefaultValueIsRelativeWeight();
            if (isInfusion)
                doseOrRate.InfusionRateUnit = conc.getRateTimeUnitName();

            return doseOrRate;
        }

        /// <summary>
        /// Stop administrations show just "drug, route". Others append the default value and
        /// dividend unit, and infusions add "/rate unit", giving for example "name, route, 5
        /// mg/min".
        /// </summary>
        private static string InitializeDrugVitalSimData(DrugAdminType admin, string drugName, string routeName)
        {
            string name = string.Format("{0}, {1}", drugName, routeName);
            if (admin.IsValidStopAdmin && admin.StopAdmin) return name;
            name += string.Format(", {0} {1}", admin.DoseOrRate.DefaultValue, admin.Concentration.DividendUnit);//dose unit
            if (admin.IsInfusion())
                name += string.Format("/{0}", admin.DoseOrRate.InfusionRateUnit);              // rate unit
            return name;
        }

        /// <summary>
        /// The default value is paired with the rate unit for infusions or the dose unit otherwise,
        /// then normalized. The factor is normalized value over default value, so a default of 5
        /// that normalizes to 0.005 gives 0.001.
        /// </summary>
        private static double InitializeDrugConversionFactor(DrugAdminType admin, DrugLib.Concentration conc)
        {
            DrugLib.UnitValue doseValue = new DrugLib.UnitValue(admin.DoseOrRate.DefaultValue, conc.getUnitFromString(admin.IsInfusion() ? conc.getRateUnit().toString() : conc.getDoseUnitName()));
            doseValue = conc.normalizeUnit(doseValue);
            return doseValue.value / admin.DoseOrRate.DefaultValue;
        }

        /// <summary>
        /// Picks which lists EnumerateEvents reads: View is correct treatment, Related is related
        /// events, All is both.
        /// </summary>
        public enum FindArg
        {
            View,
            Related,
            All,
        }

        /// <summary>
        /// Evaluation is deferred, so results reflect the collections at enumeration time. A null
        /// view or null Categories yields an empty sequence. With All, Union drops related items
        /// equal, by the type's default equality, to ones already yielded.
        /// </summary>
        public static IEnumerable<AnyViewItemType> EnumerateEvents(EventViewType eventView, FindArg arg = FindArg.All)
        {
            IEnumerable<AnyViewItemType> all = Enumerable.Empty<AnyViewItemType>();
            if (eventView != null && eventView.Categories != null)
            {
                if (arg == FindArg.All || arg == FindArg.View)
                {
                    all = eventView.Categories.CategoryCol.SelectMany(v => v.IsValidCorrectTreatment() ? v.CorrectTreatment().ViewItemCol : Enumerable.Empty<AnyViewItemType>());
                }
                if (arg == FindArg.All || arg == FindArg.Related)
                {
                    all = all.Union(eventView.Categories.CategoryCol.SelectMany(v => v.IsValidRelatedEvents() ? v.RelatedEvents().ViewItemCol : Enumerable.Empty<AnyViewItemType>()));
                }
            }

            return all;
        }

        public static EventViewType CreateEventView(string name)
        {
            // The name always becomes a translatable string, so an empty name still sets a
            // DisplayName.
            return new EventViewType() { DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(name) };
        }

        /// <summary>
        /// Passing null leaves DisplayName unset, whereas an empty string sets a default
        /// translatable string.
        /// </summary>
        public static ViewItemsType CreateViewItems(string name = null)
        {
            ViewItemsType viewItems = new ViewItemsType();

            if (name != null)
                viewItems.DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(name);

            return viewItems;
        }

        /// <summary>
        /// Collects only correct-treatment items, as the same instances; a null view or missing
        /// categories gives an empty list.
        /// </summary>
        private List<AnyViewItemType> GetEventTypeList(EventViewType eventView)
        {
            List<AnyViewItemType> list = new List<AnyViewItemType>();

            if (eventView == null || eventView.Categories == null)
                return list;

            foreach (CategoryType cat in eventView.Categories.CategoryCol)
                if (cat.IsValidCorrectTreatment())
                    foreach (AnyViewItemType item in cat.CorrectTreatment().ViewItemCol)
                        list.Add(item);

            return list;
        }

        /// <summary>
        /// The state monitor event library
        /// </summary>
        ScenarioFile eventLibraryFileStandardEvents;

        /// <summary>
        /// Contains the class that have been configured automatically by the app
        /// This is the event lib
        /// </summary>
        private EventViewType StandardEvents { get; set; }

        /// <summary>
        /// list of all event present in the library
        /// </summary>
        public List<AnyViewItemType> EventsList { get; private set; }

        /// <summary>
        /// list of all drugs that are availible to user
        /// </summary>
        public List<AnyViewItemType> DrugsList { get; private set; }

        /// <summary>
        /// ScenarioFile Context variable
        /// </summary>
        XmlSerializationContext _scenarioFileContext = new XmlSerializationContext();
    }
}
