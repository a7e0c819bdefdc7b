// The RQI-T summary report tab (its view model is missing from the first commit): the session's log and simulation,
// the RQI-T timer's run, and the print of the summary through the page's print window, as the HPCPR summary prints.
using System;
using System.Linq;
using System.Windows.Browser;
using Caliburn.Micro;
using PrivoVio.Feed;
using PrivoVio.Model;
using PrivoVio.Report;
using Zalrevel.SimulationLib;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.ViewModels
{
    public class RQITSummaryReportViewModel : Screen
    {
        private readonly IEventAggregator _events;
        private readonly IEventLibrary _eventLibrary;
        private readonly IVideoMapper _mapper;
        private readonly DebriefViewModel _parent;
        private Log _logFile;
        private Simulation _simulationActivityFile;

        public RQITSummaryReportViewModel(IEventAggregator events, IEventLibrary eventLibrary, IVideoMapper mapper, DebriefViewModel parent)
        {
            _events = events;
            _eventLibrary = eventLibrary;
            _mapper = mapper;
            _parent = parent;
        }

        public Log LogFile
        {
            get { return _logFile; }
            set { _logFile = value; NotifyOfPropertyChange(() => LogFile); NotifyOfPropertyChange(() => LogItemCount); }
        }

        public Simulation SimulationActivityFile
        {
            get { return _simulationActivityFile; }
            set { _simulationActivityFile = value; NotifyOfPropertyChange(() => SimulationActivityFile); }
        }

        public int LogItemCount
        {
            get { return _logFile != null && _logFile.LogElements != null ? _logFile.LogElements.LogElementCol.Count : 0; }
        }

        /// <summary>The summary as the page's print window shows it: the session report of the whole log.</summary>
        public string GenerateSummaryHtml()
        {
            var items = _logFile != null && _logFile.LogElements != null ? _logFile.LogElements.LogElementCol.ToList() : new System.Collections.Generic.List<LogElementType>();
            return SimulationReport.GenerateReport(items, _logFile, _simulationActivityFile, LogFilterLevel.Detailed);
        }

        public void RQITSummaryPrint()
        {
            var html = GenerateSummaryHtml();
            if (HtmlPage.Window.GetProperty("showPrintWindowSimView") != null)
                HtmlPage.Window.Invoke("showPrintWindowSimView", html);
        }
    }
}
