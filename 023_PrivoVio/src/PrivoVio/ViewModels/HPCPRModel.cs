/*
 * Holds the display state for one HPCPR category step: its shocks, events, performance texts and
 * completion flags, plus a BLS result view model. The Show booleans are computed on read from
 * PerformanceType and PerformanceText. Only IsOrWasActive raises a change notification; the other
 * properties are plain, so they need to be set before the view reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Dramevan.Shared;
using Dramevan.Web;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.Utilities;
using PrivoVio.Views;
using Caliburn.Micro;
using Zalrevel.ScenarioFileLib;

namespace PrivoVio.ViewModels
{
    //HPCPR Category (shock one, shock two and performance or shock one, performance, shock two)
    public class HPCPRCategory : Screen
    {
        #region private fields
        private bool _isOrWasActive;
        #endregion

        #region Properties
        public string CategoryDisplayName { get; set; }

        public int Step { get; set; }
        
        /// <summary>
        /// Setting this raises a notification, so the view can restyle a step when it becomes
        /// active.
        /// </summary>
        public bool IsOrWasActive
        {
            get { return _isOrWasActive; }
            set
            {
                _isOrWasActive = value;
                NotifyOfPropertyChange(() => IsOrWasActive);
            }
        }

        public List<HPCPRShock> Shocks { get; set; }

        public int LongestPause { get; set; }

        public bool ShowPerformanceSummary { get; set; }

        public HPCPRPerformanceType PerformanceType { get; set; }

        public string PerformanceText { get; set; }

        public string PerformanceHeaderText { get; set; }

        public string TargetText { get; set; }

        public string TargetHeaderText { get; set; }

        public string ShowDoNow { get; set; }

        public string DoNowText { get; set; }

        public string DoNowHeaderText { get; set; }

        public List<HPCPREvent> Events { get; set; }

        public bool IsCompleted { get; set; }

        /// <summary>
        /// Inverse of IsCompleted for binding; it raises no notification, so it changes only when
        /// the view reads it again.
        /// </summary>
        public bool IsNotCompleted { get { return !IsCompleted; } }

        public bool ShowPerformanceText { get { return !String.IsNullOrEmpty(PerformanceText); } }

        public bool ShowCompInfoGraphic { get { return PerformanceType == HPCPRPerformanceType.CompInfoGraphic; } }

        public bool ShowVentInfoGraphic { get { return PerformanceType == HPCPRPerformanceType.VentInfoGraphic; } }

        /// <summary>
        /// True for both CCF types, while the shock-time variant below is true only for
        /// CCFInfoGraphicAndShockTimes; for example, CCFInfoGraphicAndShockTimes makes both true
        /// and CCFInfoGraphic makes only this one true.
        /// </summary>
        public bool ShowCCFInfographic { get { return (PerformanceType == HPCPRPerformanceType.CCFInfoGraphic || PerformanceType == HPCPRPerformanceType.CCFInfoGraphicAndShockTimes); } }

        public bool ShowCCFInfographicAndShockTimes { get { return PerformanceType == HPCPRPerformanceType.CCFInfoGraphicAndShockTimes; } }

        public BLSResultViewModel BLSResult { get; set; }
        #endregion
    }
}
