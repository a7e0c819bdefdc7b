/*
 * Holds one discovered DNS-SD service: its unescaped full name, host, port, raw TXT record and the
 * observed addresses. The TXT record is parsed into strings or key/value pairs on each read. The
 * address list is updated and aged under a lock on the list, and the resolve merge copies every
 * field except addresses.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace MDNSServices
{
    /// <summary>
    /// Handling of DNS Service Discovery item
    /// Resolver That stores hostName, port, txtArray and addresses
    /// </summary>
	public class MDNSServiceItem
	{
        #region Members
        private string fullName;
        private string hostName;
        private int	port;
        private byte[] txtRecord;
        private List<MDNSServiceItemLocation> addresses = new List<MDNSServiceItemLocation>();
        #endregion

        // String containing all information
        public override string ToString()
        {
            // Copies the addresses to an array first, so formatting works on a snapshot rather
            // than the live list.
            MDNSServiceItemLocation[] safeAddresses = addresses.ToArray();
            return string.Format("{0},{1},{2},{3},{4}", new object[] {
                fullName, 
                hostName, 
                port, 
                string.Join(";", TxtArray.AsReadOnly().ToArray()), 
                safeAddresses.Length == 0 ? "<no ip>" : string.Join(",", Array.ConvertAll(safeAddresses, o => o.ToString()))
            });
        }
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        /// <param name="fullName">Service type and name with domain</param>
		/// <param name="hostName">Host name for the service</param>
		/// <param name="interfaceIndex">Network interface index of the machine offering the service</param>
		/// <param name="port">Exposed service port</param>
  		/// <param name="txtRecord">Information about the service</param>
		public MDNSServiceItem(string fullName, string hostName, int interfaceIndex, int port, byte[] txtRecord)
		{
			this.FullName = fullName;
			this.hostName = hostName;
			this.port = port;
			TxtRecord = txtRecord;
		}

        #region Locations
 
        /// <summary>
        /// Holds the raw length-prefixed TXT bytes; TxtArray and TxtDictionary parse them again on
        /// every read.
        /// </summary>
        public byte[] TxtRecord
        {
            get { return txtRecord; }
            set { txtRecord = value; }
        }

        /// <summary>
        /// Formats txtRecord into string[]
        /// </summary>
        public List<string> TxtArray
        {
            get
            {
                var start = 0;
                var len = 0;
                var result = new List<string>();
                if(txtRecord == null)
                    return result;

                // Each TXT string is one length byte followed by that many bytes. Example:
                // 3,'a','=','1',0,2,'b','c' yields "a=1", skips the empty string and yields "bc".
                // Parsing stops at a length that runs past the end.
                while (start < txtRecord.Length)
                {
                    len = (int)(txtRecord[start]);
                    if (len > txtRecord.Length - start - 1)
                        break;
                    string item = RemoveEscaping(Encoding.UTF8.GetString(txtRecord, start + 1, len));
                    if (!String.IsNullOrEmpty(item))
                        result.Add(item);
                    start += (len + 1);
                }

                return result;

            }
        }

        /// <summary>
        /// Formats txtRecord into Dictionary<string,string>
        /// </summary>
        public Dictionary<string, string> TxtDictionary
        {
            get
            {
                List<string> items = TxtArray;
                Dictionary<string, string> result = new Dictionary<string, string>();
                foreach (var item in items)
                {
                    // Splits at the first '=', so "path=/a=b" gives key "path" and value "/a=b"; a
                    // repeated key keeps the last value, and entries without '=' are dropped.
                    if (item.Contains('='))
                    {
                        int iof = item.IndexOf('=');
                        result[item.Substring(0, iof)] = item.Substring(iof + 1);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Parses the whole TXT record on each call and returns an empty string rather than null
        /// for a missing key.
        /// </summary>
        public string GetDictionaryValue(string key)
        {
            string value;
            if (TxtDictionary.TryGetValue(key, out value))
                return value;
            return "";
        }
        

        /// <summary>
        /// Service type with name and domain
        /// </summary>
        public string FullName
        {
			get { return fullName; }
			// Stored unescaped, so a name passed in with escapes matches the keys that
			// MDNSServiceImpl builds.
			set { fullName = RemoveEscaping(value); }
        }
		
		/// <summary>
		/// Port that the service is offered at
		/// </summary>
		public int Port
        {
			get { return port; }
            set { port = value; }
        }
        

		
		/// <summary>
		/// Service provider's addresses
		/// </summary>
        public List<MDNSServiceItemLocation> Addresses
        {
            get { return addresses; }
        }
        /// <summary>
        /// An entry counts as already present when its IP address text equals the new location's
        /// ToString(); it then only takes the new LastObserved and false is returned. Otherwise the
        /// location is appended, the list re-sorted and true returned, which callers turn into
        /// ChangedService.
        /// </summary>
        public bool AddOrUpdateAddress(MDNSServiceItemLocation address)
        {
            lock (addresses)
            {
                foreach (var scan in addresses)
                {
                    if (scan.IPAddress.ToString() == address.ToString())
                    {
                        scan.LastObserved = address.LastObserved;
                        return false;
                    }
                }
                addresses.Add(address);
                addresses.Sort();
                return true;
            }
        }

        /// <summary>
        /// Collects first and removes afterwards so the list is not changed during enumeration.
        /// Example: with maxAge 50000, an address last observed 60 s ago is removed and true is
        /// returned.
        /// </summary>
        internal bool RemoveAddressesOlderThan(double maxAge)
        {
            lock (addresses)
            {
                bool removedSome = false;

                DateTime now = DateTime.Now;
                List<MDNSServiceItemLocation> removeList = new List<MDNSServiceItemLocation>();
                foreach (var item in addresses)
                {
                    if (now.Subtract(item.LastObserved).TotalMilliseconds > maxAge)
                    {
                        removeList.Add(item);
                        removedSome = true;
                    }
                }
                foreach (var item in removeList)
                    addresses.Remove(item);

                return removedSome;
            }
        }
        
        /// <summary>
        /// Service provider's host name
        /// </summary>
		public string HostName
        {
            get { return hostName; }
            set { hostName = value; }
        }
        
        public string HostNameWithoutDomain
        {
            // Returns the text before the first dot, e.g. "box.local." gives "box"; a host name
            // without a dot makes Substring throw ArgumentOutOfRangeException.
            get { return hostName.Substring(0, hostName.IndexOf(".")); }
        }

        internal static string RemoveEscaping(string input)
        {
            // Handles only two DNS-SD escapes: "\032" becomes a space and "\." a dot, so
            // "My\032Printer" becomes "My Printer"; other escape sequences stay as they are.
            return input.Replace("\\032", " ").Replace("\\.", ".");
        }
  
        /// <summary>
        /// Copies host name, full name, port and TXT record from other, reporting whether any of
        /// them differed; addresses are left alone so earlier A-record results survive a new
        /// resolve.
        /// </summary>
        internal bool CopyFrom_ExceptAddresses(MDNSServiceItem other)
        {
            bool changed = false;
            if (hostName != other.hostName)
            {
                hostName = other.HostName;
                changed = true;
            }
            if (fullName != other.fullName)
            {
                fullName = other.fullName;
                changed = true;
            }
            if (port != other.port)
            {
                port = other.port;
                changed = true;
            }
            // Copy text record safely
            if (other.txtRecord == null)
            {
                if (txtRecord != null)
                {
                    changed = true;
                    txtRecord = null;
                }
            }
            else if (txtRecord == null || !Enumerable.SequenceEqual(txtRecord, other.txtRecord))
            {
                // The TXT bytes are copied into a new array, so later changes to other's array do
                // not reach this item.
                var length = other.txtRecord.Length;
                txtRecord = new byte[length];
                other.txtRecord.CopyTo(txtRecord, 0);
                changed = true;
            }
            return changed;
        }
        #endregion
    }

}
