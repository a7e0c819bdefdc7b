/*
 * Defines the discovery members and event plumbing that Bonjour overrides. Connect returns false,
 * Disconnect does nothing and ServiceList returns an empty dictionary. The protected helpers let
 * subclasses write trace messages under the simulator log filter and raise Changed and
 * SearchCompleted.
 */
using System;
using System.Windows;

using MDNSServices;
using CSharp.Library.Enums;
using CSharp.Library.Log;

using Dramevan.Shared;

namespace Dramevan.Web.Helpers.Discovery
{
    /// <summary>
    /// Base class to MDNS simulator discovery (Bonjour)
    /// </summary>
    class BonjourBase
    {
        public event Action Changed;
        public event Action SearchCompleted;

        public virtual bool Connect() { return false; }
        public virtual void Disconnect() { }

        /// <summary>
        /// Name and info of simluators (name must contain serial number)
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, MDNSServiceItem> ServiceList
        {
            get { return new System.Collections.Generic.Dictionary<string, MDNSServiceItem>(); }
        }

        protected void LogEvent(string message)
        {
            Logger.Instance.LogTrace(LogFilter.Simulator, message);
        }

        /// <summary>
        /// Raising is skipped when no handler is attached. RaisePollingCompleted below raises
        /// SearchCompleted, an event whose name differs from the method's.
        /// </summary>
        protected void RaiseChanged()
        {
            if (Changed != null)
            {
                Changed();
            }
        }

        protected void RaisePollingCompleted()
        {
            if (SearchCompleted != null)
            {
                SearchCompleted();
            }
        }
    }
}
