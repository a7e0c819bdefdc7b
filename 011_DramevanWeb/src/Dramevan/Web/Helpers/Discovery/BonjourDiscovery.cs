/*
 * Keeps two lists of services found over MDNS: servers advertising the TelbeTra service type, and
 * HTTP services whose full name contains PatientMonitor. Start hooks the Bonjour wrapper's events,
 * connects, starts a ten-second timer and refreshes once. Every refresh, whether from the timer or
 * from a Changed event, clears both lists under their locks and rebuilds them from the wrapper's
 * ServiceList. Readers get copies taken under the same locks, and Stop halts the timer, unhooks
 * the events and disconnects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using MDNSServices;
using CSharp.Library.Log;

namespace Dramevan.Web.Helpers.Discovery
{
    public class BonjourDiscovery
    {
        private const int MaxWaitForServerStartupMsec = 45000;
        public const string TelbeTraMDNSServiceName = "_telbetra._tcp";
        public const string HttpMDNSServiceName = "_http._tcp";

        public enum StartActionEnum
        {
            AlreadyStarted,
            StartSimManBabyLinkBox,
            StartSimPadLinkBox,
            SelectVirtual,
            StartVirtual,
        }

        Bonjour bonjourDetection;

        public event Action ServicesChanged;

        public event Action SearchCompleted;

        // notify clients of a change
        private void RaiseSimulatorChanged()
        {
            if (ServicesChanged != null)
            {
                ServicesChanged();
            }
        }

        // notify clients of a completed polling
        private void RaiseSearchCompleted()
        {
            if (SearchCompleted != null)
            {
                SearchCompleted();
            }
        }

        private List<MDNSServiceItem> _services = new List<MDNSServiceItem>();

        private List<MDNSServiceItem> _patientMonitors = new List<MDNSServiceItem>();


        /// <summary>
        /// Returns a copy made while holding the lock, so a caller can enumerate it while the timer
        /// thread rebuilds _services.
        /// </summary>
        public List<MDNSServiceItem> Services
        {
            get
            {
                lock (_services)
                {
                    return new List<MDNSServiceItem>(_services);
                }
            }
        }

        public List<MDNSServiceItem> PatientMonitors
        {
            get
            {
                lock (_patientMonitors)
                {
                    return new List<MDNSServiceItem>(_patientMonitors);
                }
            }
        }

        Timer updateTimer;

        public bool IsStarted { get; set; }

        public BonjourDiscovery()
        {
            updateTimer = new Timer();
            // System.Timers.Timer raises Elapsed on a thread-pool thread every 10000 ms. Update
            // can therefore run at the same time as the list getters, and the locks keep them
            // apart.
            updateTimer.Interval = 10 * 1000;
            updateTimer.Elapsed += (s, e) => Update();

            var serviceNames = new List<string>();
            if (!SiteConfiguration.IsSimViewer)
            {
                // The simulator service is visible on the scenario design site server, but we don't
                // want to list it
                serviceNames.Add(TelbeTraMDNSServiceName);
            }
            serviceNames.Add(HttpMDNSServiceName);

            bonjourDetection = new Bonjour(serviceNames);
        }

        /// <summary>
        /// Start does not read IsStarted. A second call attaches the handlers again, and each
        /// Changed then runs Update once per attachment.
        /// </summary>
        public void Start()
        {
            bonjourDetection.Changed += UpdateBonjour;
            bonjourDetection.SearchCompleted += RaiseSearchCompleted;

            bonjourDetection.Connect();

            updateTimer.Start(); // bonjour does not signal a changes

            // The first refresh runs on the caller's thread, so the lists are filled without
            // waiting ten seconds for the first tick.
            Update();

            IsStarted = true;
        }

        public void Stop()
        {
            // Disabling the timer stops further ticks, but an Elapsed handler already running on
            // another thread can still complete its refresh.
            updateTimer.Enabled = false;

            bonjourDetection.Changed -= UpdateBonjour;
            bonjourDetection.SearchCompleted -= RaiseSearchCompleted;

            bonjourDetection.Disconnect();

            IsStarted = false;
        }

        /// <summary>
        /// Mirrors Start, and StopBonjourOnly mirrors Stop, without touching IsStarted.
        /// </summary>
        private void StartBonjourOnly()
        {
            bonjourDetection.Changed += UpdateBonjour;
            bonjourDetection.SearchCompleted += RaiseSearchCompleted;

            bonjourDetection.Connect();

            updateTimer.Start(); // bonjour does not signal a changes

            Update();
        }

        public void StopBonjourOnly()
        {
            updateTimer.Enabled = false;

            bonjourDetection.Changed -= UpdateBonjour;
            bonjourDetection.SearchCompleted -= RaiseSearchCompleted;

            bonjourDetection.Disconnect();
        }

        private void UpdateBonjour()
        {
            Update();
        }

        private void Update()
        {
            try
            {
                // The locks are always taken in the order _services then _patientMonitors, and
                // each getter takes only one, so these paths cannot deadlock each other. Because
                // readers lock too, they never see the lists in their cleared state.
                lock (_services)
                lock (_patientMonitors)
                {
                    _services.Clear();
                    _patientMonitors.Clear();

                    AddBonjourServers();
                }
            }
            catch (Exception ex)
            {
                // A failed refresh is logged, and the lists keep whatever was added before the
                // failure until the next tick rebuilds them.
                Logger.Instance.LogException(ex, "Simulator discovery update failed");
            }
        }

        private static string StripMDNSServiceName(string name)
        {
            // Picks whichever service type the name contains, then cuts the name just before the
            // dot that precedes it. For example, "Sim1._telbetra._tcp.local" becomes "Sim1". A
            // name containing neither type is returned unchanged.
            var scenarioDesignServiceName = name.Contains(TelbeTraMDNSServiceName) ? TelbeTraMDNSServiceName : HttpMDNSServiceName;

            if (name.Contains(scenarioDesignServiceName))
            {
                return name.Substring(0, name.IndexOf(scenarioDesignServiceName) - 1);
            }
            return name;
        }
        
        private void AddBonjourServers()
        {
            // Two passes over ServiceList, matching keys by substring. TelbeTra entries are added
            // without filtering, while HTTP entries go through the PatientMonitor filter.
            foreach (var current in bonjourDetection.ServiceList)
            {
                if (current.Key.Contains(TelbeTraMDNSServiceName))
                {
                    AddServer(current.Value);
                }
            }

            foreach (var current in bonjourDetection.ServiceList)
            {
                if (current.Key.Contains(HttpMDNSServiceName))
                {
                    AddPatientMonitor(current.Value);
                }
            }
        }

        private void AddServer(MDNSServices.MDNSServiceItem item)
        {
            _services.Add(item);
        }

        private void AddPatientMonitor(MDNSServices.MDNSServiceItem item)
        {
            // The FullName test is case-sensitive. Contains relies on the item's Equals to skip
            // duplicates, a check AddServer does not make.
            if (item.FullName.Contains("PatientMonitor"))
            {
                if (_patientMonitors.Contains(item) == false)
                {
                    _patientMonitors.Add(item);
                }
            }
        }

        enum VersionDifference
        {
            Major,
            Minor,
            None
        }

        private static VersionDifference CheckServerVersion(string clientVersion, string serverVersion, out bool? serverOldest)
        {
            serverOldest = null;
            if (!string.IsNullOrEmpty(serverVersion))
            {
                var client = new Version(clientVersion);
                var server = new Version(serverVersion);

                if (client.Major != server.Major)
                {
                    serverOldest = (server.Major < client.Major);
                    return VersionDifference.Major;
                }

                if (client.Minor != server.Minor)
                {
                    serverOldest = (server.Minor < client.Minor);
                    return VersionDifference.Minor;
                }

                if (client.Build != server.Build)
                {
                    serverOldest = (server.Build < client.Build);
                    return VersionDifference.Minor;
                }

                if (client.Revision != server.Revision)
                {
                    serverOldest = (server.Revision < client.Revision);
                    return VersionDifference.Minor;
                }
            }
            return VersionDifference.None;
        }
    }
}
