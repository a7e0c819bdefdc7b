/*
 * Tracks DNS-SD services of the configured types by chaining Apple DNSSD calls. Browse replies
 * start one resolve per service name. Resolve replies store or update an MDNSServiceItem and start
 * an IPv4 A-record query, and query replies attach the address to every item with that host name.
 * All live DNSService handles sit in serviceRefList, tagged with a ServiceRefType and an id, and
 * discovered items sit in serviceList; each collection is locked on itself because the timer's
 * Elapsed handler runs on a thread pool thread. A polling timer ages out stale handles and
 * addresses, replays known services to refresh their resolves, and periodically rebuilds all
 * browsers.
 */
using Apple.DNSSD;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Timers;

namespace MDNSServices
{
    // Wrapper class providing easier access to the Apple DNSService mDNS wrapper
    // To ensure compatibility with the Apple wrapper, this implementation uses all the same APIs
    internal class MDNSServiceImpl : IMDNSService
    {
        /// <summary>
        /// In PollingTick, once more than this many milliseconds have passed since lastBrowseReset,
        /// every handle, browsers included, is disposed and browsing restarts; with the default
        /// 10000 ms tick this happens on the first tick past the 50 s mark.
        /// </summary>
        private const double ResetBrowseInterval = 50000; // Each x amount of milliseconds we reset the browse to ensure we get all services we need
        /// <summary>
        /// RemoveServiceRefItems applies this age only to resolver and query handles, so an
        /// unanswered resolve or query is dropped and can be started again later; browsers are
        /// replaced only by the browse reset.
        /// </summary>
        private const double MaxServiceRefItemAge = 5000; // Maximum miliseconds a service ref item may survive
        #region Members

        /// <summary>
        /// Ids depend on the type: a browser uses its service type, a resolver the unescaped full
        /// service name, and a query the full name with the interface index appended;
        /// FindServiceRefItem matches on type and id together.
        /// </summary>
        private List<ServiceRefItem> serviceRefList = new List<ServiceRefItem>();
        /// <summary>
        /// Each entry is passed to DNSService.Browse in StartBrowse, both at construction and on
        /// every browse reset.
        /// </summary>
        private List<string> serviceTypeList;


        /// <summary>
        /// Keyed by the unescaped full service name as built in OnResolveReply; the dictionary is
        /// also the lock object for all access to it.
        /// </summary>
        private Dictionary<string, MDNSServiceItem> serviceList = new Dictionary<string, MDNSServiceItem>();
        private const double DefaultPollingTimerInterval = 10000; // Time in miliseconds between query/resolve calls to ensure MDNSServices opperate at peak performance

        private System.Timers.Timer pollingTimer; //Only used to set Enabled to false as a start/stop timer

        /// <summary>
        /// Written by every DNSService callback, including error replies, and read by PollingTick
        /// to decide whether to skip a tick.
        /// </summary>
        private DateTime lastResponse = DateTime.Now; // The last time we recieved a response from anything mDNS related
        private DateTime lastBrowseReset = DateTime.Now; // The last time that we reset the browse ref countersss
        #endregion

        #region Properties / Events
        // Displaying diagnostics log messages
        public event Action<string> LogEvent;

        public event AddedService AddedService;
        public event ChangedService ChangedService;
        public event RemovedService RemovedService;
        public event PollingCompleted PollingCompleted;

        /// <summary>
        /// Handlers are invoked synchronously on the calling thread; with no subscriber the message
        /// is dropped.
        /// </summary>
        private void Log(string message)
        {
            if (LogEvent != null)
            {
                LogEvent(message);
            }
        }
        private void Log(Exception ex, string message)
        {
            Log(string.Format("{0}: {1}", message, ex));
        }

        /// <summary>
        /// Each Raise helper checks for subscribers first and calls them on the current thread, so
        /// handlers run before the caller continues.
        /// </summary>
        private void RaiseAddedService(string name, MDNSServiceItem item)
        {
            if (AddedService != null)
                AddedService(this, new MDNSServiceArgs(name, item));
        }
        private void RaiseChangedService(string name, MDNSServiceItem item)
        {
            if (ChangedService != null)
                ChangedService(this, new MDNSServiceArgs(name, item));
        }
        private void RaiseRemovedService(string name)
        {
            if (RemovedService != null)
                RemovedService(this, name);
        }
        private void RaisePollingCompleted()
        {
            if (PollingCompleted != null)
                PollingCompleted(this, new EventArgs());
        }

        #region ServiceRef operations

        /// <summary>
        /// Linear search under the serviceRefList lock; returns the first item whose type and id
        /// both match, or null.
        /// </summary>
        private ServiceRefItem FindServiceRefItem(string id, ServiceRefType type)
        {
            lock (serviceRefList)
            {
                foreach (var item in serviceRefList)
                    if (item.Type == type && item.Id == id)
                        return item;
            }
            return null;
        }
        /// <summary>
        /// Removes the given item or every item holding the given ref, and also, on every call, any
        /// resolver or query older than MaxServiceRefItemAge. Passing null for both, as PollingTick
        /// does, therefore only ages out handles. Example: a resolver created 6000 ms ago exceeds
        /// 5000 and is disposed.
        /// </summary>
        private void RemoveServiceRefItems(ServiceRefItem searchItem, ServiceRef searchRef)
        {
            lock (serviceRefList)
            {
                DateTime now = DateTime.Now;

                List<ServiceRefItem> removeList = new List<ServiceRefItem>();
                foreach (var item in serviceRefList)
                {
                    if ((searchItem != null && searchItem == item) || (searchRef != null && searchRef == item.Ref))
                        removeList.Add(item);
                    else if (item.Type != ServiceRefType.Browser)
                        if (now.Subtract(item.Created).TotalMilliseconds > MaxServiceRefItemAge)
                            removeList.Add(item);
                }
                // Removal runs in a second loop because a List cannot be changed while it is being
                // enumerated.
                foreach (var item in removeList)
                {
                    item.Dispose();
                    serviceRefList.Remove(item);
                }

            }
        }

        #endregion

        /// <summary>
        /// Returns a new dictionary so callers can enumerate without holding the lock; the
        /// MDNSServiceItem values are the same instances the service keeps updating.
        /// </summary>
        public Dictionary<string, MDNSServiceItem> ServiceList
        {
            get {
                lock (serviceList)
                {
                    return new Dictionary<string, MDNSServiceItem>(serviceList);
                }
            }
        }
        #endregion

        /// <summary>
        /// Removes only the first entry whose FullName starts with the given name, and reports it
        /// under its dictionary key.
        /// </summary>
        private void RemoveServiceItem(string fullName)
        {
            string key = null;
            lock (serviceList)
            {
                foreach (var kv in serviceList)
                {
                    if (kv.Value.FullName.StartsWith(fullName))
                    {
                        key = kv.Key;
                        break;
                    }
                }
                if (key != null)
                {
                    serviceList.Remove(key);
                }
            }
            // The event is raised after the lock is released, so handlers do not run while
            // serviceList is held.
            if (key != null)
            {
                RaiseRemovedService(key);
            }
        }

        /// <summary>
        /// The interface map is filled before browsing starts so later query replies can look up
        /// their interface; the timer is started last, with the default 10000 ms interval.
        /// </summary>
        public MDNSServiceImpl(List<string> serviceTypeList)
        {
            this.serviceTypeList = new List<string>(serviceTypeList);
            UpdateNetworkIndexMap();
            StartBrowse();

            pollingTimer = new System.Timers.Timer();
            pollingTimer.Elapsed += PollingTick;
            pollingTimer.Interval = DefaultPollingTimerInterval;
            pollingTimer.Start();
        }
        /// <summary>
        /// Starts one browse per configured type with flags 0, interface index 0 and a null domain,
        /// which in the DNS-SD API mean all interfaces and the default domains. A null handle is
        /// not recorded.
        /// </summary>
        private void StartBrowse()
        {
            lock (serviceRefList)
            {
                foreach (var type in serviceTypeList)
                {
                    ServiceRef browseRef = DNSService.Browse(0, 0, type, null, OnBrowseReply);
                    if (browseRef != null)
                    {
                        serviceRefList.Add(new ServiceRefItem(ServiceRefType.Browser, browseRef, type));
                    }
                }
            }
        }
        /// <summary>
        /// Disposes every handle of every kind and empties the list, so any pending resolve or
        /// query is dropped along with the browsers.
        /// </summary>
        private void DisposeServiceRefs()
        {
            lock (serviceRefList)
            {
                foreach (var item in serviceRefList)
                {
                    item.Dispose();
                }
                serviceRefList.Clear();
            }
        }

        // Disconnects the MDNS wrapper from the network-service and clears any cached data
        public void Disconnect()
        {
            try
            {
                Log("MDNS.Disconnect()");
                pollingTimer.Stop();
                DisposeServiceRefs();
            }
            catch (Exception ex) { Log(ex, "MDNS.Disconnect"); }
        }
        /// <summary>
        /// Builds a "|"-joined list of every enum member whose bits are all set in flags, or
        /// "NoFlags" when none match.
        /// </summary>
        private static string ToString(ServiceFlags flags)
        {
            List<string> result = new List<string>();
            foreach (ServiceFlags enumVal in Enum.GetValues(typeof(ServiceFlags)))
            {
                if ((flags & enumVal) == enumVal)
                    result.Add(enumVal.ToString());
            }
            if (result.Count == 0)
                return "NoFlags";
            else
                return string.Join("|", result.ToArray());
        }
        /// <summary>
        /// The interval is assigned only when it differs from the current value.
        /// </summary>
        public double PollingTimerInterval
        {
            get { return pollingTimer.Interval; }
            set
            {
                if (pollingTimer.Interval != value)
                    pollingTimer.Interval = value;
            }
        }

        /// <summary>
        /// Together with MaxServiceRefItemAge in the check below, the smaller of the two limits
        /// decides: a tick is skipped only when the last reply came less than 5000 ms ago.
        /// </summary>
        private const double maxPollingTickPostpone = 12000;
        /// <summary>
        /// Addresses not re-observed within this many milliseconds are removed from their service
        /// in PollingTick, which then raises ChangedService for that service.
        /// </summary>
        private const double maxAddressAge = 50000;
        /// <summary>
        /// On each tick this refreshes the interface map. It then either rebuilds all browsers or
        /// replays every known service through OnBrowseReply to restart its resolve, ages out stale
        /// addresses and handles, and reports services whose addresses changed.
        /// </summary>
        private void PollingTick(Object sender, ElapsedEventArgs e)
        {
            double msSinceLastResponse = DateTime.Now.Subtract(lastResponse).TotalMilliseconds;
            double msSinceLastBrowseReset = DateTime.Now.Subtract(lastBrowseReset).TotalMilliseconds;
            
            // Postpone polling if we recently have recieved a response
            if (msSinceLastResponse < maxPollingTickPostpone && msSinceLastResponse < MaxServiceRefItemAge)
            {
                Log("Skipping polling this time because request/response has recently occurred");
                return;
            }

            // Disable the polling timer
            if (pollingTimer != null)
                pollingTimer.Enabled = false;
            try
            {
                // Update the network index map to find our current ip-addresses
                UpdateNetworkIndexMap();

                // If if time to reset the browse, re-create the browsers
                if (msSinceLastBrowseReset > ResetBrowseInterval)
                {
                    lastBrowseReset = DateTime.Now;
                    DisposeServiceRefs();
                    StartBrowse();
                }
                else
                {
                    List<MDNSServiceItem> changedServiceItem = new List<MDNSServiceItem>();
                    lock (serviceList)
                    {
                        foreach (var kv in serviceList)
                        {
                            MDNSServiceItem item = kv.Value;
                            // Changed items are only collected here; their events are raised after
                            // the serviceList lock is released.
                            if (item.RemoveAddressesOlderThan(maxAddressAge))
                            {
                                changedServiceItem.Add(item);
                            }

                            // Example: "Printer._ipp._tcp.local." splits into "Printer", "_ipp",
                            // "_tcp", "local" and a trailing empty part, which is five components.
                            // A name that still contains a dot after unescaping gives more parts
                            // and is skipped.
                            string[] components = item.FullName.Split('.');
                            if (components.Length != 5)
                            {
                                Log(string.Format("MDNS.PollingTick: {0} does not contain five dots: name._type1._type2.local.", item.FullName));
                                continue;
                            }
                            string name = components[0];
                            string type = components[1];
                            string kind = components[2];
                            string domain = components[3] + ".";
                            string browseType = type + "." + kind + ".";

                            // Call OnBrowseReply as if it were called by DNSService.Browse
                            OnBrowseReply(null, ServiceFlags.Add, 0, Apple.DNSSD.ErrorCode.NoError, name, browseType, domain);

                        }
                    }
                    // Ages out resolvers and queries, including the ones just started only when
                    // they are already old, so fresh resolves survive until the next tick.
                    RemoveServiceRefItems(null, null);
                    foreach (var item in changedServiceItem)
                    {
                        RaiseChangedService(item.FullName, item);
                    }
                }
            }
            catch (Exception ex) { Log(ex, "PollingTick"); }
            finally
            {
                // Runs even when the tick threw, so subscribers always get PollingCompleted and
                // the timer always restarts after a tick that was not skipped.
                RaisePollingCompleted();
                if (pollingTimer != null)
                {
                    pollingTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Handles browse results, both from DNSService and from the replay in PollingTick, which
        /// passes a null ref. A reply without the Add flag removes the service and its resolvers.
        /// Otherwise a resolve is started unless one for that name is already pending.
        /// </summary>
        private void OnBrowseReply(ServiceRef browseRef, ServiceFlags flags, int interfaceIndex, ErrorCode errorCode,
                                   string name, string type, string domain)
        {
            try
            {
                lastResponse = DateTime.Now;
                if (errorCode != ErrorCode.NoError)
                {
                    return;
                }

                // Type and domain arrive with trailing dots, so only one dot is inserted. Example:
                // "My\032Printer", "_ipp._tcp." and "local." give "My Printer._ipp._tcp.local.".
                string fullName = MDNSServiceItem.RemoveEscaping(name + "." + type + domain);
                // Only None and MoreComing alone count as removal; Add combined with MoreComing
                // takes the resolve branch.
                if (flags == ServiceFlags.None || flags == ServiceFlags.MoreComing)
                {
                    // Remove service item as Bonjour doesn't always report the removed service
                    ServiceRefItem found;
                    // Loops until no resolver with this id is left, disposing each one under the
                    // list lock.
                    while ((found = FindServiceRefItem(fullName, ServiceRefType.Resolver)) != null)
                    {
                        lock (serviceRefList)
                        {
                            found.Dispose();
                            serviceRefList.Remove(found);
                        }
                    }
                    RemoveServiceItem(fullName);
                }
                else if (FindServiceRefItem(fullName, ServiceRefType.Resolver) == null)
                {
                    lock (serviceRefList)
                    {
                        ServiceRef resolveRef = DNSService.Resolve(0, 0, name, type, domain, OnResolveReply);
                        serviceRefList.Add(new ServiceRefItem(ServiceRefType.Resolver, resolveRef, fullName));
                    }
                }
            }
            catch (Exception ex) { Log(ex, "MDNS.OnBrowseReply"); }
        }

        /// <summary>
        /// Accepts indexes 1 through 999; anything else, except the local-host value checked first,
        /// is logged and the reply is dropped.
        /// </summary>
        private static bool IsValidInterfaceIndex(int interfaceIndex)
        {
            return interfaceIndex > 0 && interfaceIndex < 1000;
        }
        /// <summary>
        /// Replies with this interface index get the loopback address directly and never start an
        /// A-record query.
        /// </summary>
        const int LocalHostInterfaceIndex = 10000001;

        /// <summary>
        /// The standard DNS class and record type numbers for Internet A records, passed to
        /// QueryRecord and checked again in OnQueryRecordReply.
        /// </summary>
        const int kDNSServiceClass_IN = 1;     // Standard DNS Internet Class

        const int kDNSServiceType_A = 1;

        /// <summary>
        /// Turns a resolve result into a stored MDNSServiceItem. A new name is added and an
        /// existing entry is updated without touching its addresses, then Added or Changed is
        /// raised. An A-record query is started for the host on the reporting interface unless one
        /// is pending or the reply is local-host.
        /// </summary>
        private void OnResolveReply(ServiceRef resolveRef, ServiceFlags flags, int interfaceIndex, ErrorCode errorCode, string fullNameEscaped, string hostName, int port, byte[] txtRecord)
        {
            try
            {
                // Sets the invariant culture on the callback thread, which affects later
                // culture-sensitive formatting there, such as interfaceIndex.ToString() in the
                // query id.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                lastResponse = DateTime.Now;
                var encoding = System.Text.Encoding.ASCII;
                if (txtRecord != null)
                    encoding.GetString(txtRecord);

                if (errorCode != ErrorCode.NoError)
                {
                    return;
                }
                string fullName = MDNSServiceItem.RemoveEscaping(fullNameEscaped);

                // A reply with no flags disposes the resolver for this name; the result is still
                // stored below.
                if (flags == ServiceFlags.None)
                {
                    // Ensure to remove resolver for the service
                    string id = fullName;
                    ServiceRefItem found;

                    if ((found = FindServiceRefItem(id, ServiceRefType.Resolver)) != null)
                    {
                        lock (serviceRefList)
                        {
                            found.Dispose();
                            serviceRefList.Remove(found);
                        }
                    }

                }

                // A temporary item used only to add a new entry or to compare against and update
                // the stored one.
                MDNSServiceItem service = new MDNSServiceItem(fullName, hostName, 0, port, txtRecord);
                bool newService = false;
                bool changedService = false;
                bool resolveAddress = true;
                lock (serviceList)
                {
                    MDNSServiceItem scan;
                    // CopyFrom_ExceptAddresses reports true only when host name, full name, port
                    // or TXT bytes differ, so an identical repeat resolve raises no event.
                    if (!serviceList.TryGetValue(fullName, out scan))
                    {
                        serviceList.Add(fullName, service);
                        newService = true;
                    }
                    else if (scan.CopyFrom_ExceptAddresses(service))
                    {
                        changedService = true;
                    }
                    // From here on, service refers to the stored instance, so the address added
                    // below lands in serviceList.
                    service = serviceList[fullName];
                }


                // Local host
                if (interfaceIndex == LocalHostInterfaceIndex)
                {
                    // A new loopback entry counts as a change only for a service that already
                    // existed; a new service is reported once as added.
                    if (service.AddOrUpdateAddress(new MDNSServiceItemLocation(IPAddress.Loopback, null, LocalHostInterfaceIndex)))
                        if (!newService)
                            changedService = true;
                    resolveAddress = false;
                }
                else if (!IsValidInterfaceIndex(interfaceIndex))
                {
                    Log(string.Format("MDNS.OnResolveReply: Interface index {0} is not valid for service {1} on host {2}",
                                      interfaceIndex, fullNameEscaped, hostName));
                    return;
                }


                if (newService)
                    RaiseAddedService(service.FullName, service);
                if (changedService)
                    RaiseChangedService(service.FullName, service);

                // Resolve the IPv4 address
                if (resolveAddress)
                {
                    // Example: "My Printer._ipp._tcp.local." on interface 4 gives the id "My
                    // Printer._ipp._tcp.local.4", the same id OnQueryRecordReply builds to dispose
                    // the query.
                    var id = fullName + interfaceIndex.ToString();
                    // No query already exists, start up a new query
                    if (FindServiceRefItem(id, ServiceRefType.Query) == null)
                    {
                        lock (serviceRefList)
                        {
                            // Asks for the A record of the resolved host name only on the
                            // interface that reported the service.
                            ServiceRef queryRef = DNSService.QueryRecord(
                                ServiceFlags.None, interfaceIndex, hostName,
                                kDNSServiceType_A, kDNSServiceClass_IN,
                                OnQueryRecordReply
                                );
                            serviceRefList.Add(new ServiceRefItem(ServiceRefType.Query, queryRef, id));
                        }
                    }
                }
            }
            catch (Exception ex) { Log(ex, "MDNS.OnResolveReply"); }
        }
        /// <summary>
        /// Receives A records for a resolved host. It attaches the IPv4 address and its interface
        /// to every stored service with that exact host name, raises ChangedService for each one
        /// that gained the address, and disposes each such service's pending query.
        /// </summary>
        private void OnQueryRecordReply(ServiceRef sref, ServiceFlags flags, int ifindex, ErrorCode errorCode, String hostName, int rrType, int rrClass, byte[] rrData, int ttl)
        {

            try
            {
                lastResponse = DateTime.Now;
                // Ensure type and class are correct
                if (rrType != kDNSServiceType_A || rrClass != kDNSServiceClass_IN)
                {
                    Log(string.Format("MDNS.OnQueryRecordReply: unexpected type {0} or class {1}",
                                         rrType, rrClass));
                    return;
                }

                // Get the address
                IPAddress address = new IPAddress(rrData);
                if (address == null || address.AddressFamily != AddressFamily.InterNetwork)
                {
                    Log(string.Format("MDNS.OnQueryRecordReply: address was not IPv4 {0} for hostname {1}", address,
                                         hostName));
                    return;
                }

                List<MDNSServiceItem> found = new List<MDNSServiceItem>();

                lock (serviceList)
                {
                    // Matching is by exact host name, so several services on the same host all
                    // receive the address.
                    foreach (var kv in serviceList)
                    {
                        var item = kv.Value;
                        if (item.HostName != hostName)
                            continue;

                        found.Add(item);
                    }
                }
                if (found.Count == 0)
                {
                    Log(string.Format("MDNS.OnQueryRecordReply: unable to find already existing service item for hostname {0}", hostName));
                    return;
                }

                // Network interface for address
                NetworkInterface ip = GetIPv4NetworkInterface(ifindex);
                foreach (var item in found)
                {
                    if (item.AddOrUpdateAddress(new MDNSServiceItemLocation(address, ip, ifindex)))
                        RaiseChangedService(item.FullName, item);

                    // Remove the service ref from the list
                    string id = item.FullName + ifindex.ToString();

                    ServiceRefItem found2;
                    if ((found2 = FindServiceRefItem(id, ServiceRefType.Query)) != null)
                    {
                        lock (serviceRefList)
                        {
                            found2.Dispose();
                            serviceRefList.Remove(found2);
                        }
                    }
                }
            }
            catch (Exception ex) { Log(ex, "MDNS.OnQueryRecordReply"); }
        }

        /// <summary>
        /// Maps IPv4 interface indexes to interfaces that are up; rebuilt on construction and on
        /// every polling tick, and locked on itself.
        /// </summary>
        private Dictionary<int, NetworkInterface> networkIndexMap = new Dictionary<int, NetworkInterface>();

        /// <summary>
        /// Clears and refills the map from the interfaces that are up and support IPv4, keyed by
        /// their IPv4 index. An interface whose IPv4 properties cannot be read is logged and
        /// skipped.
        /// </summary>
        private void UpdateNetworkIndexMap()
        {
            try
            {
                lock (networkIndexMap)
                {
                    networkIndexMap.Clear();
                    foreach (var item in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (item.OperationalStatus == OperationalStatus.Up)
                        {
                            if (item.Supports(NetworkInterfaceComponent.IPv4))
                            {
                                try
                                {
                                    IPInterfaceProperties ipProps = item.GetIPProperties();
                                    if (ipProps == null)
                                        continue;
                                    IPv4InterfaceProperties ipv4 = ipProps.GetIPv4Properties();
                                    if (ipv4 == null)
                                        continue;
                                    networkIndexMap.Add(ipv4.Index, item);
                                }
                                catch (NetworkInformationException nie)
                                {
                                    // Network interfaces like 'isatap' cannot determine IPv4 address because IPv4 is not enabled.
                                    Log(string.Format("MDNS.UpdateNetworkIndexMap GetIPv4Properties: Exception {0}", nie));
                                }
                            }
                        }
                    }
                }
            }
            catch (NetworkInformationException nie)
            {
                Log(string.Format("MDNS.UpdateNetworkIndexMap GetAllNetworkInterfaces: Exception {0}", nie));
            }
        }

        // Gets the Network Interface for the index. Returns null if it cannot be found.
        private NetworkInterface GetIPv4NetworkInterface(int index)
        {
            lock (networkIndexMap)
            {
                NetworkInterface result;
                if (networkIndexMap.TryGetValue(index, out result))
                    return result;
                else
                    return null;
            }
        }
    }
}
