namespace BelreNix.Model
{
    using DrugLib;
    using static Zalrevel.DrugFileLib.Enumerations;
    using Zalrevel.ScenarioFileLib;
    using static Zalrevel.ScenarioFileLib.Enumerations;
    using SimDesigner.DataModels;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Linq;
    using Dramevan.Shared;

    /// <summary>
    /// The default event library supplied by Zalrevel (standard) as well as the available drug events
    /// </summary>
    public class EventLibrary : IEventLibrary
    {
        public enum FindArg
        {
            /// <summary>
            /// Finds correct-treatment
            /// </summary>
            View,

            /// <summary>
            /// Finds related events
            /// </summary>
            Related,

            /// <summary>
            /// Find both - View | Related
            /// </summary>
            All,
        }

        /// <summary>
        /// Stores the .Xml scenario file
        /// </summary>
        private ScenarioFile eventLibraryFileStandardEvents;

        /// <summary>
        /// Holds all the standard events as styled in the library .Xml file
        /// </summary>
        private EventViewType StandardEvents { get; set; }

        /// <summary>
        /// Holds all standard events as a flat list
        /// </summary>
        public List<AnyViewItemType> EventsList { get; private set; }

        /// <summary>
        /// Holds all drug events as a flat list
        /// </summary>
        public List<AnyViewItemType> DrugsList { get; private set; }

        /// <summary>
        /// Context used for loading xml files
        /// </summary>
        private LiquidTechnologies.Runtime.Net40.XmlSerializationContext _scenarioFileContext = new LiquidTechnologies.Runtime.Net40.XmlSerializationContext();

        /// <summary>
        /// Initializes a new instance of the <see cref="EventLibrary"/> class
        /// </summary>
        public EventLibrary()
        {
            LoadEvents();
            LoadAllEvents();
            LoadDrugEvents();
        }

        /// <summary>
        /// Loads the default event file to set up the event library.
        /// </summary>
        private void LoadEvents()
        {
            var useEmbedded = true;

            eventLibraryFileStandardEvents = new ScenarioFile();
            
            if (useEmbedded)
            {
                eventLibraryFileStandardEvents.FromXmlStream(Assembly.GetCallingAssembly().GetManifestResourceStream("BelreNix.Resources.Events.ZalrevelStandardEventLibrary.xml"), _scenarioFileContext);
            }

            StandardEvents = AddUnsetEvents(eventLibraryFileStandardEvents.EventViews.EventViewCol[0]);
            var compositeList = EnumerateEvents(StandardEvents, FindArg.View).Where(e => e.IsComposite());
            foreach (var composite in compositeList)
            {
                if (!composite.CompositeViewItem.ViewItems.ViewItemCol.Any(v => v.IsValidIncludeInView && v.IncludeInView))
                {
                    composite.CompositeViewItem.ShowAsSimple = true;
                }
            }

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
        /// Load a list with all the events
        /// </summary>
        private void LoadAllEvents()
        {
            EventsList = new List<AnyViewItemType>();
            foreach(var category in StandardEvents.Categories.CategoryCol)
            {
                foreach(var viewGroup in category.ViewItemsCol)
                {
                    EventsList.AddRange(viewGroup.ViewItemCol);
                }
            }
        }

        /// <summary>
        /// Corrects the standard events.
        /// </summary>
        /// <param name="events">All teh events from the standard event-library.</param>
        /// <returns>The correct-treatment</returns>
        private EventViewType AddUnsetEvents(EventViewType events)
        {
            if (events.Categories == null)
            {
                return events;
            }

            EventViewType fixedStandardEvents = CreateEventView("");
            foreach (var category in events.Categories.CategoryCol)
            {
                //init fixedStandardEvents
                var displayName = category.DisplayName != null ? (TranslatableStringType)category.DisplayName.Clone() : ResourcesManager.Instance.CreateDefaultTranslatableStringType("Correct treatment");
                var fixedCategory = new CategoryType { DisplayName = displayName };
                fixedCategory.ViewItemsCol.Add(CreateViewItems("Correct treatment"));
                // if category has correct-treatment, steal it and clone it
                if (category.IsValidCorrectTreatment())
                {
                    foreach (var item in category.CorrectTreatment().ViewItemCol)
                    {
                        fixedCategory.CorrectTreatment().ViewItemCol.Add(item);
                        if (item.HasUnsetEvent())
                        {
                            bool isNew = false;
                            var unsetItem = (AnyViewItemType)item.Clone();
                            unsetItem.UnsetEvent().ShowMainEvent = false;
                            foreach (var current in fixedCategory.CorrectTreatment().ViewItemCol)
                            {
                                if (unsetItem.EventId() == current.EventId())
                                {
                                    isNew = true;
                                }
                            }
                            
                            if (!isNew)
                            {
                                fixedCategory.CorrectTreatment().ViewItemCol.Add(unsetItem);
                            }
                        }
                    }
                }

                if (fixedStandardEvents.Categories == null)
                {
                    fixedStandardEvents.Categories = new CategoriesType();
                }

                // finalize
                fixedStandardEvents.Categories.CategoryCol.Add(fixedCategory);
            }

            return fixedStandardEvents;
        }

        /// <summary>
        /// Create all the drug-events that is avalible via drugs.smdrg
        /// </summary>
        private void LoadDrugEvents()
        {
            EventViewType temp = CreateEventView("");
            temp.Categories = new CategoriesType();
            foreach (var drugCat in DrugList.get().getCategoryNames())
            {
                var cat = new CategoryType();
                cat.DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(drugCat.Value);
                cat.SetCorrectTreatment(CreateViewItems(""));
                temp.Categories.CategoryCol.Add(cat);
                foreach (var drug in DrugList.get().getDrugsByCategory(drugCat.Key))
                {
                    var drugEvent = new AnyViewItemType();
                    drugEvent.DrugEvent = new DrugEventType();
                    drugEvent.DrugEvent.Id = IdPrefix.ZalrevelDrug + drug.getId().ToString(); 
                    InitializeDrugAdmins(drugEvent.DrugEvent);
                    cat.CorrectTreatment().ViewItemCol.Add(drugEvent);
                }
            }
            DrugsList = GetEventTypeList(temp);
        }

        public static void InitializeDrugAdmins(DrugEventType drugEvent)
        {
            if (drugEvent != null)
            {
                UnitValue prevPatientWeight = DrugAdminInfo.getPatientWeight();
                // Drug week used in closed loop simulator 
                UnitValue patientWeight = new UnitValue(1.0, new Unit(new UnitElement(UnitEnum.UNIT_G, UnitPrefixEnum.KILO, 1)));
                Drug drug = FindDrug(drugEvent.Id);
                if (drug != null)
                {
                    var routes = drug.getAdminRoutes().Distinct().Where(r => (int)r >= 0).ToList();
                    foreach (AdminTypeEnum route in routes)
                    {
                        var admin = drugEvent.DrugAdminCol.AsEnumerable().FirstOrDefault(
                            da => da.RouteEnumId == Zalrevel.DrugFileLib.Enumerations.AdminTypeEnumToString(route));
                        if (admin == null)
                        {
                            admin = new DrugAdminType();
                            if ((int)route < 0)
                            {
                                admin.RouteEnumId = "";
                            }
                            else
                            {
                                admin.RouteEnumId = AdminTypeEnumToString(route);
                            }

                            admin.IncludeInView = admin.PreselectInView = drug.getDefaultConcentration()?.getRoute() == route;
                            if (IdPrefix.IsDrugInfusionStopEvent(drugEvent.Id))
                            {
                                // We want to make sure Ivpb is always displayed when dealing with stops events.
                                if(route == AdminTypeEnum.MEDICINE_INFUSION)
                                {
                                    admin.IncludeInView = admin.PreselectInView = true;
                                    admin.StopAdmin = true;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            
                            var conc = drug.getConcentrations().FirstOrDefault(co => co.getRoute() == Zalrevel.DrugFileLib.Enumerations.AdminTypeEnumFromString(admin.RouteEnumId));
                            if (conc == null)
                            {
                                conc = drug.getDefaultConcentration();
                                if (conc == null)
                                {
                                    continue;
                                }
                            }
                            
                            InitializeDrugSliders(ref admin, conc); // fixes the problem with the Maximum Dose

                            admin.Concentration = InitializeDrugConcentration(conc);
                            admin.DoseOrRate = InitializeDoseOrRate(conc, admin.IsInfusion());
                            admin.VSIITmpDisplayName = InitializeDrugVitalSimData(admin, ResourcesManager.Instance.TryTranslateDrugId(drugEvent.Id), Tools.Translate(route));
    
                            DrugAdminInfo.setPatientWeight(patientWeight);
                            admin.DoseOrRate.ConversionFactorToISO = InitializeDrugConversionFactor(admin, conc);

                            // Reset patient weight in DrugAdminInfo to what it was before if this is not the only Admin Route.  
                            if (prevPatientWeight != null)
                            {
                                DrugAdminInfo.setPatientWeight(prevPatientWeight);
                            }
                            
                            var i = routes.IndexOf(route); // For sorting - make sure the drugadmin alway list new admin at the same place, as to what is avalible
                            if (i > drugEvent.DrugAdminCol.Count)
                            {
                                drugEvent.DrugAdminCol.Add(admin);
                            }
                            else
                            {
                                drugEvent.DrugAdminCol.Insert(i, admin);
                            }
                        }
                    }
                }
            }
        }

        public static Drug FindDrug(string drugName)
        {
            if (drugName.StartsWith(IdPrefix.ZalrevelDrug))
            {
                drugName = drugName.Substring(IdPrefix.ZalrevelDrug.Length);
            }
            else if (drugName.StartsWith(IdPrefix.ZalrevelInfusionStopDrug))
            {
                drugName = drugName.Substring(IdPrefix.ZalrevelInfusionStopDrug.Length);
            }
            else
            {
                return null;
            }

            return DrugList.get().getDrugFromDrugEnumString(drugName);
        }

        public static void InitializeDrugSliders(ref DrugAdminType admin, Concentration conc)
        {
            var sliders = new List<DoseAdjustEnum>();

            // Is values  dividend related or share low-level related?
            if (conc.getDefaultValueIsRelativeWeight())
            {
                if (conc.getDefaultAdjustDividend())
                {
                    sliders.Add(DoseAdjustEnum.ADJUST_DIVIDEND_PER_PATIENT_WEIGHT);
                }
                else
                {
                    sliders.Add(DoseAdjustEnum.ADJUST_DIVISOR_PER_PATIENT_WEIGHT);
                }

                admin.ShowPatientWeight = true;
            }

            if (conc.getDefaultAdjustDividend())
            {
                sliders.Add(DoseAdjustEnum.ADJUST_DIVIDEND);
                sliders.Add(DoseAdjustEnum.ADJUST_DIVISOR);
            }
            else
            {
                sliders.Add(DoseAdjustEnum.ADJUST_DIVISOR);
                sliders.Add(DoseAdjustEnum.ADJUST_DIVIDEND);
            }
            // Add sliders to adminSettings
          
            if (sliders.Count > 0)
            {
                if (admin.IsInfusion())
                {
                    // If it's an infusion ad the one corresponding to the defaultDropValueUnitIndex (display the others when the slider is visible)
                    admin.AllowAdjustingCol.Add(sliders.First());
                }
                else
                {
                    // If it's a bolus, add all sliders to adminSettings object
                    foreach (var s in sliders)
                    {
                        admin.AllowAdjustingCol.Add(s);
                    }
                }
            }        
        }

        private static DrugConcentrationType InitializeDrugConcentration(Concentration conc)
        {
            var drugConc = new DrugConcentrationType();
            drugConc.ConcentrationValue = conc.getValue();
            drugConc.DividendUnit = conc.getConcentrationUnitDividend();
            drugConc.DivisorUnit = conc.getConcentrationUnitDivisor();

            if (string.IsNullOrEmpty(drugConc.DivisorUnit))
            {
                drugConc.DivisorUnit = AppResources.DrugEventAppearanceViewModel_dose;
            }

            return drugConc;
        }

        private static DrugDoseOrRateType InitializeDoseOrRate(Concentration conc, bool isInfusion)
        {
            var doseOrRate = new DrugDoseOrRateType();
            doseOrRate.DefaultValue = conc.getDefaultDose();
            doseOrRate.DisplayDecimals = conc.getDoseDecimals();
            doseOrRate.MinValue = conc.getDoseIncrement();
            doseOrRate.MaxValue = conc.getMaxDose();
            doseOrRate.IsRelativePatientWeight = conc.getDefaultValueIsRelativeWeight();
            if (isInfusion)
            {
                doseOrRate.InfusionRateUnit = conc.getRateTimeUnitName();
            }
            
            return doseOrRate;
        }

        private static string InitializeDrugVitalSimData(DrugAdminType admin, string drugName, string routeName)
        {
            var vsIITmpDisplayName = string.Format("{0}, {1}", drugName, routeName);
            if (admin.IsValidStopAdmin && admin.StopAdmin)
            {
                return vsIITmpDisplayName;
            }

            vsIITmpDisplayName += string.Format(", {0} {1}", admin.DoseOrRate.DefaultValue, admin.Concentration.DividendUnit);
            if (admin.IsInfusion())
            {
                vsIITmpDisplayName += string.Format("/{0}", admin.DoseOrRate.InfusionRateUnit);
            }
            
            return vsIITmpDisplayName;
        }

        private static double InitializeDrugConversionFactor(DrugAdminType admin, Concentration conc)
        {
            var uv = new UnitValue(admin.DoseOrRate.DefaultValue, conc.getUnitFromString(admin.IsInfusion() ? conc.getRateUnit().toString() : conc.getDoseUnitName())); // Gets the default setting set in the drug library
            uv = conc.normalizeUnit(uv); // normalize to ISO u
            return uv.value / admin.DoseOrRate.DefaultValue;
        }

        /// <summary>
        /// Enumerates the events related to an <see cref="EventViewType"/>.
        /// </summary>
        /// <param name="eventView">The <see cref="EventViewType"/> in question.</param>
        /// <param name="arg">Determines what events to retrieve. View only, related only or both. Default value is All.</param>
        /// <returns>An enumerable of view items.</returns>
        public static IEnumerable<AnyViewItemType> EnumerateEvents(EventViewType eventView, FindArg arg = FindArg.All)
        {
            IEnumerable<AnyViewItemType> viewItems = Enumerable.Empty<AnyViewItemType>();
            if (eventView == null || eventView.Categories == null)
            {
                return viewItems;
            }

            if (arg == FindArg.All || arg == FindArg.View)
            {
                viewItems = eventView.Categories.CategoryCol.SelectMany(v => v.IsValidCorrectTreatment() ? v.CorrectTreatment().ViewItemCol : Enumerable.Empty<AnyViewItemType>());
            }

            if (arg == FindArg.All || arg == FindArg.Related)
            {
                viewItems = viewItems.Union(eventView.Categories.CategoryCol.SelectMany(v => v.IsValidRelatedEvents() ? v.RelatedEvents().ViewItemCol : Enumerable.Empty<AnyViewItemType>()));
            }

            return viewItems;
        }

        public static EventViewType CreateEventView(string name)
        {
            return new EventViewType
            {
                DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(name),
            };
        }

        public static ViewItemsType CreateViewItems(string name = null)
        {
            var viewItems = new ViewItemsType();
            if (name != null)
            {
                viewItems.DisplayName = ResourcesManager.Instance.CreateDefaultTranslatableStringType(name);
            }

            return viewItems;
        }

        /// <summary>
        /// Converts an event view to a list of event items (says what events should be in the menu)
        /// </summary>
        /// <param name="eventView">the event view we want to compile into a list</param>
        /// <returns></returns>
        private List<AnyViewItemType> GetEventTypeList(EventViewType eventView)
        {
            var events = new List<AnyViewItemType>();

            if (eventView == null || eventView.Categories == null)
            {
                return events;
            }

            foreach (var cat in eventView.Categories.CategoryCol)
            {
                if (cat.IsValidCorrectTreatment())
                {
                    foreach (var item in cat.CorrectTreatment().ViewItemCol)
                    {
                        events.Add(item);
                    }
                }
            }

            return events;
        }
    }
}
