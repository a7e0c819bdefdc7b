/*
 * Edits a drug administration entry on a log item, working on the log item's drug record directly
 * instead of through the shared event base. The constructor either adopts an existing drug record
 * or creates one from the scenario's drug definition, choosing a route and dose, and then raises
 * change notifications for the derived values. Dose changes go through DoseValue, which converts
 * the dose with the selected route's factor into the stored ISO dose, and route changes reset the
 * dose to that route's default. Close removes the drug record from the log item before calling the
 * owner's callback.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using Caliburn.Micro;
using Zalrevel.UnifiedLogLib;
using Zalrevel.ScenarioFileLib;
using Dramevan.Shared;

namespace BelreNix.ViewModels.Events
{

    [Export(typeof(DrugEventViewModel))]
    public class DrugEventViewModel : Screen
    {
        public Action CloseAction;
        public AnyLogItemType LogItem;
        public AnyViewItemType SourceEvent;

        public event EventHandler<EventArgs> DosageChanged;

        private string _title;
        private bool _isAdjustable;
        private DrugAdminType _selectedRoute;
        private double _doseValue;

        public DrugEventViewModel(AnyViewItemType viewItem, AnyLogItemType logItem, Action closeAction)
        {
            LogItem = logItem;
            SourceEvent = viewItem;
            CloseAction = closeAction;
            Title = ResourcesManager.Instance.TryTranslateDrugId(viewItem.DrugEvent.Id);
            // An existing drug record means the item is being edited, so its route and dose are
            // read back; otherwise a new record is built.
            if (LogItem.DrugEvent != null)
            {
                SetupDrugEventForEdit();
            }
            else
            {
                SetupNewDrugEvent();
            }
            UpdateUI();
        }

        void SetupNewDrugEvent()
        {
            LogItem.DrugEvent = new Zalrevel.UnifiedLogLib.DrugEventType();
            LogItem.DrugEvent.DrugId = SourceEvent.DrugEvent.Id; 
            
            LogItem.DrugEvent.Reporter = "DEBRIEFVIEWER";
            LogItem.DrugEvent.Role = String.Empty;
            // If several routes are flagged PreselectInView, the last one wins. With none flagged
            // the first route is used, and an empty route list makes that index access throw.
            foreach (DrugAdminType route in this.Routes)
            {
                if (route.PreselectInView)
                {
                    SelectedRoute = route;
                }
            }
            if ( SelectedRoute == null )
            {
                SelectedRoute = this.Routes[0];    
            }
            // SelectedRoute must be set before this line, because the DoseValue setter reads its
            // conversion factor to compute the ISO dose.
            DoseValue = SelectedRoute.DoseOrRate.DefaultValue;
            RouteEnumId = SelectedRoute.RouteEnumId;
            // A route marked StopAdmin records the event as stopped (Started false); any other
            // route records a start.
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
            LogItem.DrugEvent.Role = String.Empty;

            // Falls back to the first route when the stored route id matches none of the drug's
            // routes.
            SelectedRoute = SourceEvent.DrugEvent.DrugAdminCol.Where(x => x.RouteEnumId == LogItem.DrugEvent.RouteEnumId).FirstOrDefault() ?? this.Routes[0];

            if (LogItem.DrugEvent.IsValidDose_ISO)
            {
                if (LogItem.DrugEvent.Dose_ISO != 0)
                {
                    // Converts the stored ISO dose back into the route's unit. For example,
                    // Dose_ISO 0.005 with a factor of 0.001 gives a DoseValue of 5, and the setter
                    // then writes 0.005 back.
                    DoseValue = LogItem.DrugEvent.Dose_ISO / SelectedRoute.DoseOrRate.ConversionFactorToISO;
                }

                if (LogItem.DrugEvent.IsValidNotInScenario
                    && LogItem.DrugEvent.NotInScenario
                    && LogItem.DrugEvent.IsValidDoseAndUnit
                    && LogItem.DrugEvent.DoseAndUnit.Contains(" mg"))
                {
                    double dose;
                    // For entries flagged as not in the scenario, the text before " mg" is parsed
                    // instead, so "5 mg" gives 5. Text that does not parse leaves the converted
                    // value in place.
                    if (Double.TryParse(LogItem.DrugEvent.DoseAndUnit.Substring(0, LogItem.DrugEvent.DoseAndUnit.IndexOf(" mg")), out dose))
                    {
                        DoseValue = dose;
                    }
                }
            }

            // _doseValue starts at 0, so a zero or invalid stored dose with no parsable text falls
            // back to the route's default dose.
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
        /// The properties listed here raise no notification from their own setters, or have no
        /// setters, so the view refreshes them only through this method.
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
        /// Runs after the view changes SelectedRoute. It writes the new route id into the record
        /// and replaces the dose with the route's default, which also recomputes the ISO dose.
        /// </summary>
        public void DrugAdministrationChanged()
        {
            LogItem.DrugEvent.RouteEnumId = this.SelectedRoute.RouteEnumId;
            DoseValue = SelectedRoute.DoseOrRate.DefaultValue;
            UpdateUI();
        }

        public List<DrugAdminType> Routes
        {
            get { return SourceEvent.DrugEvent.DrugAdminCol.ToList(); }
        }

        public DrugAdminType SelectedRoute
        {
            get
            {
                return _selectedRoute;
            }
            set
            {
                _selectedRoute = value;
                // Routes whose id contains infusion, nebulizer or dermal, in any letter case, are
                // marked not adjustable, and every other route is adjustable. The assigned value
                // must not be null, since its id is read here.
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
            // The range spans 0 to ten times the current dose. A DoseValue of 5 gives DoseMax 50
            // and DoseIncrement 0.5.
            get { return 10 * DoseValue; }
        }

        public double DoseMin
        {
            get { return 0; }
        }
        public double DoseIncrement
        {
            get 
            {
                // A dose of zero or below has no positive tenth, so the increment falls back to 1.
                if (DoseValue / 10 > 0)
                {
                    return DoseValue / 10;
                }
                return 1;
            }
        }
        public double DoseValue
        {
            get
            {
                return _doseValue;
            }
            set
            {
                _doseValue = value;
                // Every dose change rewrites the stored ISO dose and then raises DosageChanged for
                // any listeners.
                DoseISO = _doseValue * SelectedRoute.DoseOrRate.ConversionFactorToISO;
                NotifyOfPropertyChange(() => DoseValue);
                if (DosageChanged != null)
                {
                    DosageChanged(this, new EventArgs());
                }
            }
        }

        public string DoseUnit
        {
            get { return SelectedRoute.Concentration.DividendUnit; }
            set 
            { 
                // This writes into the scenario's route concentration object itself, not into the
                // log item.
                SelectedRoute.Concentration.DividendUnit = value;
                NotifyOfPropertyChange(() => DoseUnit);
            }
        }

        public double DoseISO
        {
            get 
            {
                return LogItem.DrugEvent.Dose_ISO; 
            }
            set 
            {
                LogItem.DrugEvent.Dose_ISO = value;
            }
        }

        public string ConcentrationAndUnit
        {
            get 
            {
                if (LogItem.DrugEvent.IsValidConcentrationAndUnit)
                {
                    return LogItem.DrugEvent.ConcentrationAndUnit;
                }
                return string.Empty;
            }
            set 
            {
                // The value is ignored unless the record already flags this field as valid, so
                // this setter cannot fill an empty field.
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
                if (LogItem.DrugEvent.IsValidDoseAndUnit)
                {
                    return LogItem.DrugEvent.DoseAndUnit;
                }
                return string.Empty;
            }
            set 
            {
                if (LogItem.DrugEvent.IsValidDoseAndUnit)
                {
                    LogItem.DrugEvent.DoseAndUnit = value;
                }
            }
        }

        public string RouteEnumId
        {
            get
            {
                return LogItem.DrugEvent.RouteEnumId;
            }
            set
            {
                LogItem.DrugEvent.RouteEnumId = value;
            }
        }

        public bool Started
        {
            get
            {
                return LogItem.DrugEvent.Started;
            }
            set
            {
                LogItem.DrugEvent.Started = value;
            }
        }

        public void Close()
        {
            // Clearing the drug record before the callback means a closed editor leaves the log
            // item without a drug record.
            LogItem.DrugEvent = null;
            if (CloseAction != null)
            {
                CloseAction();
            }
        }

    }
}
