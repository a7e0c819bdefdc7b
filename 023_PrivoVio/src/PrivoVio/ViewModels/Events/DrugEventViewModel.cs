/*
 * Edits the drug administration part of a log item: the chosen route, the dose in the route's unit
 * and the dose converted to ISO. The routes offered come from the view item's DrugEvent. The
 * constructor either prepares an existing DrugEvent for editing or builds a new one, then raises
 * notifications through UpdateUI. Every dose write goes through DoseValue, which multiplies by the
 * selected route's conversion factor and stores the result in the log item. SelectedRoute must
 * therefore be set before any DoseValue assignment. Close sets the log item's DrugEvent to null
 * before calling the close action.
 */
namespace PrivoVio.ViewModels.Events
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;
    using Zalrevel.ScenarioFileLib;
    using Zalrevel.UnifiedLogLib;

    [Export(typeof(DrugEventViewModel))]
    public class DrugEventViewModel : Caliburn.Micro.Screen
    {
        private System.Action CloseAction;
        public AnyLogItemType LogItem;
        public AnyViewItemType SourceEvent;
        string _title;
        bool _isAdjustable;

        public DrugEventViewModel(AnyViewItemType viewItem,
            AnyLogItemType logItem, System.Action closeAction)
        {
            LogItem = logItem;
            SourceEvent = viewItem;
            CloseAction = closeAction;

            Title = Dramevan.Shared.ResourcesManager.Instance.TryTranslateDrugId(viewItem.DrugEvent.Id);

            // A DrugEvent already present on the log item means an existing entry is being edited;
            // otherwise a new one is created.
            if (LogItem.DrugEvent != null)
                SetupDrugEventForEdit();
            else
                SetupNewDrugEvent();

            UpdateUI();
        }

        void SetupNewDrugEvent()
        {
            // The DrugEvent must exist before any dose is set, because DoseValue writes into
            // LogItem.DrugEvent.Dose_ISO.
            LogItem.DrugEvent = new Zalrevel.UnifiedLogLib.DrugEventType()
            {
                DrugId = SourceEvent.DrugEvent.Id,
                Reporter = "DEBRIEFVIEWER",
                Role = string.Empty
            };

            // Each route flagged PreselectInView overwrites the previous choice, so the last
            // flagged route wins.
            foreach (DrugAdminType da in Routes)
            {
                if (da.PreselectInView)
                {
                    SelectedRoute = da;
                }
            }

            if (SelectedRoute == null)
            {
                // Routes[0] throws when the view item lists no routes.
                SelectedRoute = Routes[0];
            }

            // This has to follow the route selection, because the DoseValue setter reads the
            // route's conversion factor.
            DoseValue = SelectedRoute.DoseOrRate.DefaultValue;           

            RouteEnumId = SelectedRoute.RouteEnumId;

            // A route that stops administration marks the entry as not started; any other route
            // marks it as started.
            if (SelectedRoute.StopAdmin)
            {
                Started = false;
            }
            else
            {
                Started = true;
            }
        }

        void SetupDrugEventForEdit()
        {
            LogItem.DrugEvent.Reporter = "DEBRIEFVIEWER";
            LogItem.DrugEvent.Role = string.Empty;
            // Looks up the stored route id among the listed routes and falls back to the first
            // route when none matches.
            SelectedRoute = SourceEvent.DrugEvent.DrugAdminCol.Where(x => x.RouteEnumId == LogItem.DrugEvent.RouteEnumId).FirstOrDefault() ?? Routes[0];

            if (LogItem.DrugEvent.IsValidDose_ISO)
            {
                // A stored ISO dose of zero is skipped so the default applies below; otherwise it
                // is divided by the factor, so Dose_ISO 0.005 with a factor of 0.001 gives
                // DoseValue 5.
                if (LogItem.DrugEvent.Dose_ISO != 0)
                {
                    DoseValue = LogItem.DrugEvent.Dose_ISO / SelectedRoute.DoseOrRate.ConversionFactorToISO;
                }

                double parsedDose;
                // For entries marked as not in the scenario, the number before " mg" in
                // DoseAndUnit, parsed in the current culture, replaces the converted dose; for
                // example "2.5 mg" gives 2.5, and Dose_ISO is recomputed from it.
                if (LogItem.DrugEvent.IsValidNotInScenario && LogItem.DrugEvent.NotInScenario &&
                    LogItem.DrugEvent.IsValidDoseAndUnit && LogItem.DrugEvent.DoseAndUnit.Contains(" mg") &&
                    double.TryParse(LogItem.DrugEvent.DoseAndUnit.Substring(0, LogItem.DrugEvent.DoseAndUnit.IndexOf(" mg")), out parsedDose))
                {
                    DoseValue = parsedDose;
                }
            }

            // doseValue starts at 0, so a dose that was never set, or that came out as zero, takes
            // the route's default.
            if (DoseValue == 0)
            {
                DoseValue = SelectedRoute.DoseOrRate.DefaultValue;
            }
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

        public bool IsAdjustable
        {
            get { return _isAdjustable; }
            set
            {
                _isAdjustable = value;
                NotifyOfPropertyChange(() => IsAdjustable);
            }
        }

        /// <summary>
        /// DoseValue notifies only itself, so derived values such as DoseMax and DoseIncrement are
        /// refreshed here.
        /// </summary>
        void UpdateUI()
        {
            NotifyOfPropertyChange(() => SelectedRoute);
            NotifyOfPropertyChange(() => DoseMax);
            NotifyOfPropertyChange(() => DoseMin);
            NotifyOfPropertyChange(() => DoseIncrement);
            NotifyOfPropertyChange(() => Started);
            NotifyOfPropertyChange(() => DoseISO);
            NotifyOfPropertyChange(() => RouteEnumId);
        }

        /// <summary>
        /// A route change stores the new route id, resets the dose to that route's default (which
        /// also recomputes Dose_ISO) and refreshes the view.
        /// </summary>
        public void DrugAdministrationChanged()
        {
            LogItem.DrugEvent.RouteEnumId = SelectedRoute.RouteEnumId;
            DoseValue = SelectedRoute.DoseOrRate.DefaultValue;
            UpdateUI();
        }

        public List<DrugAdminType> Routes
        {
            // Builds a new list on every access, so each call copies the collection.
            get { return SourceEvent.DrugEvent.DrugAdminCol.ToList(); }
        }

        public DrugAdminType SelectedRoute
        {
            get { return drugAdmin; }
            set
            {
                drugAdmin = value;
                // Route ids containing "infusion", "nebulizer" or "dermal", in any letter case,
                // turn off IsAdjustable; every other route turns it on.
                if (SelectedRoute.RouteEnumId.ToLowerInvariant().Contains("infusion") ||
                    SelectedRoute.RouteEnumId.ToLowerInvariant().Contains("nebulizer") ||
                    SelectedRoute.RouteEnumId.ToLowerInvariant().Contains("dermal"))
                {
                    IsAdjustable = false;
                }
                else
                {
                    IsAdjustable = true;
                }
            }
        }

        public double DoseMax
        {
            // The upper limit is ten times the current dose, so a dose of 5 gives a maximum of 50
            // and an increment of 0.5.
            get { return 10.0 * DoseValue; }
        }

        public double DoseMin
        {
            get { return 0.0; }
        }

        public double DoseIncrement
        {
            get
            {
                // A zero or negative dose gives a step of 1.0 instead.
                if (DoseValue / 10.0 > 0.0) return DoseValue / 10.0;
                else return 1.0;
            }
        }

        private DrugAdminType drugAdmin;
        private double doseValue;

        public double DoseValue
        {
            get { return doseValue; }
            set
            {
                doseValue = value;
                // Throws if no route has been selected yet; the ISO dose is written before the
                // change notification goes out.
                DoseISO = doseValue * SelectedRoute.DoseOrRate.ConversionFactorToISO;                
                NotifyOfPropertyChange(() => DoseValue);
            }
        }

        public string DoseUnit
        {
            // The unit is taken from the selected route's concentration.
            get { return SelectedRoute.Concentration.DividendUnit; }
        }

        public double DoseISO
        {
            get { return LogItem.DrugEvent.Dose_ISO; }
            set { LogItem.DrugEvent.Dose_ISO = value; }
        }

        public string ConcentrationAndUnit
        {
            get 
            {
                return (LogItem.DrugEvent.IsValidConcentrationAndUnit) ? LogItem.DrugEvent.ConcentrationAndUnit : string.Empty; 
            }
            set
            {
                // Writes only when the log item already holds a valid value, so this setter cannot
                // add a value that is absent.
                if (LogItem.DrugEvent.IsValidConcentrationAndUnit)
                {
                    LogItem.DrugEvent.ConcentrationAndUnit = value;
                }
            }
        }

        public string DoseAndUnit
        {
            get
            {
                return (LogItem.DrugEvent.IsValidDoseAndUnit) ? LogItem.DrugEvent.DoseAndUnit : string.Empty;
            }
            set
            {
                // As with ConcentrationAndUnit, the write is dropped when the log item holds no
                // valid value.
                if (LogItem.DrugEvent.IsValidDoseAndUnit)
                {
                    LogItem.DrugEvent.DoseAndUnit = value;
                }
            }
        }

        public string RouteEnumId
        {
            get { return LogItem.DrugEvent.RouteEnumId; }
            set { LogItem.DrugEvent.RouteEnumId = value; }
        }

        public bool Started
        {
            get { return LogItem.DrugEvent.Started; }
            set { LogItem.DrugEvent.Started = value; }
        }

        public void Close()
        {
            // Removes the drug event from the log item, so closing discards what was edited on
            // this item.
            LogItem.DrugEvent = null;
            if (CloseAction != null)
                CloseAction();
        }
    }
}
