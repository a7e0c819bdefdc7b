/*
 * Event arguments that pair a name with an MDNSServiceItem, both set once by the constructor.
 */
using System;
using System.Net.NetworkInformation;

namespace MDNSServices
{
    public class MDNSServiceArgs : EventArgs
    {
        public MDNSServiceArgs(string name, MDNSServiceItem item)
        {
            this.Name = name;
            this.Item = item;
        }

        public string Name { get; private set; }

        public MDNSServiceItem Item { get; private set; }
    }
}
