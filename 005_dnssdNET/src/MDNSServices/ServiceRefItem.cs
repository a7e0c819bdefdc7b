/*
 * Wraps a DNS-SD ServiceRef together with its kind, creation time and optional id, and owns it.
 * Dispose releases the ref and sets it to null, so later Dispose calls do nothing.
 */
using System;
using Apple.DNSSD;

namespace MDNSServices
{
    internal class ServiceRefItem : IDisposable
    {
        public ServiceRefType Type { get; private set; }

        public DateTime Created { get; private set; }

        public ServiceRef Ref { get; private set; }

        public string Id { get; private set; }

        public ServiceRefItem(ServiceRefType type, ServiceRef sref, string id = null)
        {
            this.Type = type;
            this.Ref = sref;
            this.Created = DateTime.Now;
            this.Id = id;
        }

        public void Dispose()
        {
            if (this.Ref != null)
            {
                this.Ref.Dispose();
            }
            this.Ref = null;
        }
    }
}
