/*
 * Contract for a DNS-SD browser that starts a search, exposes the services found and raises
 * SearchCompleted.
 */
using System;
using System.Collections.Generic;
using Dramevan.Web.Model;

namespace Dramevan.Web.Service.Interfaces
{
    public interface IDNSSDService
    {
        IEnumerable<DNSSDServiceItem> Services { get; }
        void Search();
        event EventHandler SearchCompleted;
    }
}
