/*
 * Finds HTTP services on the local network with DNS-SD in three chained stages: browse, then
 * resolve, then address query. Search clears earlier results, starts the browse and starts the
 * timeout timer. Browse replies collect items until a reply arrives without MoreComing, and that
 * reply resolves every item. Resolve replies fill in the port, host and TXT pairs, and once every
 * item has a resolve reply the A-record queries begin. SearchCompleted is raised when the queried
 * count matches the item count, or when the timer elapses first.
 */
using Apple.DNSSD;
using Dramevan.Web.Model;
using CSharp.Library.Log;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Timers;

namespace Dramevan.Web.Helpers
{
    public class Bonjour : Service.Interfaces.IDNSSDService, IDisposable
    {
        /// <summary>
        /// Taken by Search and by the resolve and query callbacks, all of which change the list and
        /// the counters.
        /// </summary>
        private object _locker = new object();
        private string _serviceType = "_http._tcp";
        /// <summary>
        /// Acts as a backstop: if the chain of replies stalls, Elapsed raises SearchCompleted with
        /// whatever has been gathered so far.
        /// </summary>
        private Timer _timeoutTimer;

        /// <summary>
        /// Holds the number of browsed items, and QueryServices lowers it for items without a host
        /// name. The resolved and queried counts are compared against it to tell when each stage is
        /// done.
        /// </summary>
        public int _servicesCount;
        public int _servicesResolved;
        public int _servicesQueried;
        /// <summary>
        /// Several resolve replies can each see equal counts, so this flag makes sure the query
        /// stage starts once per search.
        /// </summary>
        public bool _queryServicesCalled = false;

        public event EventHandler SearchCompleted;

        /// <summary>
        /// Browse replies append items, and the resolve and query replies update those same items
        /// in place.
        /// </summary>
        private List<DNSSDServiceItem> _services;

        /// <summary>
        /// Creates a new bonjour search
        /// </summary>
        /// <param name="timeoutMilliseconds">How long to wait before we timout</param>
        public Bonjour(int timeoutMilliseconds = 15 * 1000)
        {
            _services = new List<DNSSDServiceItem>();

            // The timer is created stopped and only starts in Search.
            _timeoutTimer = new Timer(timeoutMilliseconds);
            _timeoutTimer.Elapsed += _timeoutTimer_Elapsed;
        }

        /// <summary>
        /// The services we have found
        /// </summary>
        public IEnumerable<DNSSDServiceItem> Services
        {
            get { return _services; }
        }

        /// <summary>
        /// Searches for the designated services. If there are already search results they are cleared.
        /// When the search is done the SearchCompleted event will be fired. 
        /// </summary>
        public void Search()
        {
            lock (_locker)
            {
                try
                {
                    // The counters are reset because the completion checks in the callbacks
                    // compare them against each other.
                    _servicesCount = 0;
                    _servicesQueried = 0;
                    _servicesResolved = 0;
                    _queryServicesCalled = false;
                    _services.Clear();
                    // Flags 0 and interface index 0 ask DNS-SD to browse on every interface, and a
                    // null domain means the default domains.
                    DNSService.Browse(0, 0, _serviceType, null, onBrowseReply);
                    _timeoutTimer.Start();
                }
                catch (Exception e)
                {
                    Logger.Instance.LogException(e, "Bonjour Search Exception:");
                    _timeoutTimer.Stop();
                }
            }
        }

        private void onBrowseReply(ServiceRef sref, ServiceFlags flags, int interfaceindex, ErrorCode errorCode, string name, string type, string domain)
        {
            bool disposeServiceRef = false;
            try
            {
                // MoreComing means more replies are queued. The first reply without it ends the
                // batch. For example, if three services arrive and the first two carry MoreComing,
                // the third reply triggers resolution of all three.
                if (!flags.HasFlag(ServiceFlags.MoreComing))
                {
                    disposeServiceRef = true;
                }
                if (errorCode == ErrorCode.NoError)
                {
                    DNSSDServiceItem newservices = new DNSSDServiceItem();
                    newservices.Domain = domain;
                    newservices.Name = name;
                    newservices.Type = type;
                    _services.Add(newservices);
                    _servicesCount++;
                }
                // Resolution is started for the whole list before the browse reference is
                // disposed, which ends browsing.
                if (disposeServiceRef)
                {
                    ResolveServices();
                    sref.Dispose();
                }
            }
            catch (Exception e)
            {
                Logger.Instance.LogException(e, "onBrowseReply Exception:");
                if (disposeServiceRef) sref.Dispose();
            }
        }

        private void onResolveReply(ServiceRef sref, ServiceFlags flags, int interfaceindex, ErrorCode errorcode, string fullName, string hostName, int port, byte[] txtRecord)
        {
            try
            {
                if (errorcode == ErrorCode.NoError)
                {
                    lock (_locker)
                    {
                        int temp = 0, st = 0;
                        Encoding encoding = System.Text.Encoding.UTF8;
                        var escapedFullName = FixEscaping(fullName);

                        // Escapes are undone first, so a name such as
                        // "My\032Printer._http._tcp.local." becomes "My
                        // Printer._http._tcp.local.". That result is then matched by
                        // case-insensitive prefix against the browsed names, and the first match
                        // in list order wins.
                        DNSSDServiceItem servicesItem = _services.Where(x => x.Name != null && escapedFullName.StartsWith(x.Name, true, CultureInfo.InvariantCulture)).FirstOrDefault();
                        if (servicesItem != null)
                        {
                            servicesItem.Port = port;
                            servicesItem.HostName = hostName;
                            servicesItem.FullName = fullName;

                            if (txtRecord != null)
                            {
                                var messages = new Dictionary<string, string>();
                                // TXT data is a series of strings, each preceded by its length
                                // byte. For example, the bytes [3,'a','=','b',2,'x','y'] give
                                // "a=b" and then "xy", with temp advancing by 4 and then by 3.
                                while (temp < txtRecord.Length)
                                {
                                    st = txtRecord[temp];
                                    var message = FixEscaping(encoding.GetString(txtRecord, temp + 1, st));
                                    var twopart = false;
                                    var stoken = string.Empty;
                                    // The '=' separator takes precedence over "://".
                                    if (message.Contains('='))
                                    {
                                        twopart = true;
                                        stoken = "=";
                                    }
                                    else if (message.Contains("://"))
                                    {
                                        twopart = true;
                                        stoken = "://";
                                    }
                                    if (twopart)
                                    {
                                        var parts = message.Split(stoken.ToArray(), StringSplitOptions.RemoveEmptyEntries);
                                        var key = string.Empty;
                                        var value = string.Empty;
                                        if (parts.Length > 0 && parts[0] != null) key = parts[0];
                                        if (parts.Length > 1 && parts[1] != null) value = parts[1];
                                        if (!string.IsNullOrEmpty(key))
                                        {
                                            // A repeated key makes Add throw, which lands in the
                                            // catch below.
                                            messages.Add(key, value);
                                        }
                                    }
                                    else
                                    {
                                        // An entry with no separator is stored as both its own key
                                        // and its own value.
                                        messages.Add(message, message);
                                    }

                                    temp += st + 1;
                                }

                                servicesItem.Message = messages;
                            }
                            servicesItem.IsResolved = true;
                        }
                        // The counter also rises when no item matched, so the completion check can
                        // still be reached.
                        _servicesResolved++;
                    }
                }
                lock (_locker)
                {
                    // Once the number of successful resolve replies equals the number of browsed
                    // items, the query stage begins.
                    if ((_servicesCount == _servicesResolved) && !_queryServicesCalled)
                    {
                        QueryServices();
                        _queryServicesCalled = true;
                    }
                    sref.Dispose();
                }
            }
            catch (Exception e)
            {
                sref.Dispose();
                Logger.Instance.LogException(e, String.Format("Bonjour onResolveReply Exception:"));
            }
        }

        private void onQueryRecordReply(ServiceRef sdRef, ServiceFlags flags, int interfaceIndex, ErrorCode errorCode, string fullName, int rrtype, int rrclass, byte[] rdata, int ttl)
        {
            try
            {
                if (errorCode == ErrorCode.NoError)
                {
                    lock (_locker)
                    {
                        var escapedFullName = FixEscaping(fullName);

                        // Items are matched where the stored host name starts with the queried
                        // name, ignoring case.
                        DNSSDServiceItem servicesItem = _services.Where(x => x.HostName != null && x.HostName.StartsWith(escapedFullName, true, CultureInfo.InvariantCulture)).FirstOrDefault();
                        if (servicesItem != null)
                        {
                            // An A record's data is four address bytes. On a little-endian machine
                            // the bytes 192,168,1,5 are read as 0x0501A8C0, and IPAddress turns
                            // that value back into 192.168.1.5.
                            var ip = BitConverter.ToUInt32(rdata, 0);
                            var address = new IPAddress(ip);
                            servicesItem.Ip = address;
                            servicesItem.IsQueryResolved = true;
                        }
                        _servicesQueried++;
                    }
                }
                lock (_locker)
                {
                    // The comparison uses the count after QueryServices has dropped unresolved
                    // items.
                    if (_servicesCount == _servicesQueried)
                    {

                        _timeoutTimer.Stop();
                        SearchCompleted(this, new EventArgs());
                    }
                    sdRef.Dispose();
                }
            }
            catch (Exception e)
            {
                sdRef.Dispose();
                Logger.Instance.LogException(e, String.Format("Bonjour onQueryRecordReply Exception:"));
            }
        }

        private void ResolveServices()
        {
            try
            {
                foreach (DNSSDServiceItem item in _services)
                {
                    DNSService.Resolve(0, 0, item.Name, item.Type, item.Domain, onResolveReply);
                }
            }
            catch (DNSServiceException e)
            {
                Logger.Instance.LogException(e, "Error in Bonjour ResolveServices: ");
            }
        }

        private void QueryServices()
        {
            // Items that never received a host name are removed, and the count is lowered so that
            // the query-stage check matches the number of queries actually sent. For example, four
            // browsed items with one host name missing leave a count of three and three
            // QueryRecord calls.
            var servicesToRemove = _services.Where((DNSSDServiceItem item) => string.IsNullOrEmpty(item.HostName)).ToList();
            foreach (var item in servicesToRemove)
            {
                _services.Remove(item);
                _servicesCount--;
            }
            foreach(var item in _services)
            {
                // Record type 1 is A and class 1 is IN, so each query asks for the host's IPv4
                // address.
                DNSService.QueryRecord(ServiceFlags.None, 0, item.HostName, 1, 1, onQueryRecordReply);
            }
        }
        private void _timeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped first because System.Timers.Timer keeps firing by default.
            _timeoutTimer.Stop();
            SearchCompleted(this, new EventArgs());
        }

        private String FixEscaping(String input)
        {
            // Only two DNS-SD escapes are undone: the decimal escape "\032" becomes a space, and
            // "\." becomes a literal dot.
            return input.Replace("\\032", " ").Replace("\\.", ".");
        }

        public void Dispose()
        {
            // The handler is unhooked before disposal so that a pending tick cannot raise
            // SearchCompleted afterwards.
            _timeoutTimer.Elapsed -= _timeoutTimer_Elapsed;
            _timeoutTimer.Dispose();
        }
    }
}
