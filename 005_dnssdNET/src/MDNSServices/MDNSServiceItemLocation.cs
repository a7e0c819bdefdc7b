/*
 * Describes one IP address at which a service item was seen, with its network interface, interface
 * index and last-observed time. It is its own equality comparer, treating two locations as equal
 * when their address strings match. Its ordering puts loopback first, then non-wireless
 * interfaces, then Wi-Fi, and breaks ties by comparing address strings.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Generic;

namespace MDNSServices
{
    public class MDNSServiceItemLocation : IEqualityComparer<MDNSServiceItemLocation>, IComparable<MDNSServiceItemLocation>
    {
        public IPAddress IPAddress { get; private set; }

        public NetworkInterface NetworkInterface { get; private set; }

        public int InterfaceIndex { get; private set; }

        /// <summary>
        /// Defaults to the construction time; the setter lets a caller refresh it.
        /// </summary>
        private DateTime lastObserved = DateTime.Now;

        /// <summary>
        /// Only the IPv4 loopback string is compared, so "::1" is not treated as loopback.
        /// </summary>
        private readonly string LoopbackAddress = IPAddress.Loopback.ToString();  // cache this for performance

        public MDNSServiceItemLocation(IPAddress ipAddress, NetworkInterface networkInterface, int interfaceIndex)
        {
            this.IPAddress = ipAddress;
            this.NetworkInterface = networkInterface;
            this.InterfaceIndex = interfaceIndex;
        }

        public DateTime LastObserved
        {
            get { return this.lastObserved; }
            set { this.lastObserved = value; }
        }

        /// <summary>
        /// The index comes from the interface's IPv4 properties. It stays -1 when the interface is
        /// null, lacks IPv4, or returns null properties.
        /// </summary>
        public MDNSServiceItemLocation(IPAddress ipAddress, NetworkInterface networkInterface)
        {
            this.IPAddress = ipAddress;
            this.NetworkInterface = networkInterface;

            this.InterfaceIndex = -1;

            IPInterfaceProperties props;
            IPv4InterfaceProperties ipv4Props;

            if ((this.NetworkInterface != null) && (this.NetworkInterface.Supports(NetworkInterfaceComponent.IPv4)))
            {
                if (((props = this.NetworkInterface.GetIPProperties()) != null)
                    && ((ipv4Props = props.GetIPv4Properties()) != null))
                {
                    this.InterfaceIndex = ipv4Props.Index;
                }
            }
        }

        public override string ToString()
        {
            return this.IPAddress.ToString();
        }

        /// <summary>
        /// Compares string forms of the addresses, so both arguments and their addresses must be
        /// non-null.
        /// </summary>
        public bool Equals(MDNSServiceItemLocation x, MDNSServiceItemLocation y)
        {
            return x.IPAddress.ToString() == y.IPAddress.ToString();
        }

        /// <summary>
        /// Hashes the same string Equals compares, which keeps the two consistent.
        /// </summary>
        public int GetHashCode(MDNSServiceItemLocation a)
        {
            return a.IPAddress.ToString().GetHashCode();
        }

        private static bool IsWireless(NetworkInterface nif)
        {
            // A null interface counts as not wireless, so it sorts with wired ones.
            if (nif == null) return false;
            return nif.NetworkInterfaceType == NetworkInterfaceType.Wireless80211;
        }

        public int CompareTo(MDNSServiceItemLocation other)

        {
            // Cache these computations
            string thisip  = this.IPAddress.ToString();
            string otherip = other.IPAddress.ToString();

            bool thisLoopback = (thisip == this.LoopbackAddress);
            bool otherLoopback = (otherip == this.LoopbackAddress);

            if ((thisLoopback) && (!otherLoopback)) return -1;
            if ((!thisLoopback) && (otherLoopback)) return 1;

            bool thisWireless = IsWireless(this.NetworkInterface);
            bool otherWireless = IsWireless(other.NetworkInterface);
                
            if ((thisWireless) && (!otherWireless)) return 1;
            if ((!thisWireless) && (otherWireless)) return -1;

            return thisip.CompareTo(otherip);
        }
    }
}
