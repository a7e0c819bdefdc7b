// Stand-in for ManagedUPnP's Discovery (a UPnP device search over the Windows UPnP COM API, SSDP on the LAN).
// The network is this machine: the description URLs that devices announce are files in <temp>/ManagedUPnP, one per
// announcement, named after the announcing process (Announce stands for a device's SSDP NOTIFY; nothing is
// multicast); the announcements of a process that has ended are gone. A search fetches each announced description
// document over HTTP and reports the devices that answer (modelName, description URL), then completes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace ManagedUPnP
{
    [Flags]
    public enum AddressFamilyFlags
    {
        IPv4 = 1,
        IPv6 = 2,
        IPvBoth = IPv4 | IPv6
    }

    public class Device
    {
        public string ModelName { get; internal set; }
        public string DocumentURL { get; internal set; }
    }

    public class DeviceAddedEventArgs : EventArgs
    {
        public Device Device { get; internal set; }
    }

    public class SearchCompleteEventArgs : EventArgs
    {
    }

    public class Discovery : IDisposable
    {
        static readonly XNamespace Upnp = "urn:schemas-upnp-org:device-1-0";
        static readonly List<string> announced = new List<string>();
        static readonly MachineRegistry Machine = new MachineRegistry("ManagedUPnP");

        readonly AddressFamilyFlags addressFamily;
        volatile bool stopped;

        public event EventHandler<DeviceAddedEventArgs> DeviceAdded;
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        // A device on this machine announces its description document
        public static void Announce(string descriptionUrl)
        {
            lock (announced)
                if (!announced.Contains(descriptionUrl))
                {
                    announced.Add(descriptionUrl);
                    Machine.Save(Machine.NewFile(), descriptionUrl);
                }
        }

        // The description URLs announced by the processes on this machine that still run
        static List<string> Announced()
        {
            return Machine.Read(true).Select(lines => lines[0]).Distinct().ToList();
        }

        public Discovery(string searchUSN, AddressFamilyFlags addressFamily, bool autoStart)
        {
            this.addressFamily = addressFamily;
            if (autoStart)
                Start();
        }

        public void Start()
        {
            stopped = false;
            var locations = Announced();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                foreach (var location in locations.Where(l => (addressFamily & Family(l)) != 0))
                {
                    if (stopped)
                        return;
                    try
                    {
                        string description;
                        using (var client = new WebClient())
                            description = client.DownloadString(location);
                        var model = XDocument.Parse(description).Descendants(Upnp + "modelName").First().Value;
                        var added = DeviceAdded;
                        if (added != null)
                            added(this, new DeviceAddedEventArgs { Device = new Device { ModelName = model, DocumentURL = location } });
                    }
                    catch (Exception)
                    {
                        // the device is gone or does not answer: not found
                    }
                }
                var complete = SearchComplete;
                if (!stopped && complete != null)
                    complete(this, new SearchCompleteEventArgs());
            });
        }

        public void Stop()
        {
            stopped = true;
        }

        public void Dispose()
        {
            Stop();
        }

        static AddressFamilyFlags Family(string location)
        {
            return new Uri(location).HostNameType == UriHostNameType.IPv6 ? AddressFamilyFlags.IPv6 : AddressFamilyFlags.IPv4;
        }
    }
}
