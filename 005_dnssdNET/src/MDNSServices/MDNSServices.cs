using System;
using System.Collections.Generic;

namespace MDNSServices
{
	/// <summary>
	/// Raised once, the first time a full name is stored.
	/// </summary>
	public delegate void AddedService (object sender, MDNSServiceArgs args);
   
    public delegate void ChangedService(object sender, MDNSServiceArgs args);
    public delegate void PollingCompleted(object sender, EventArgs args);
    /// <summary>
    /// Carries only the dictionary key of the removed service.
    /// </summary>
    public delegate void RemovedService(object sender, string name);
    /// <summary>
    /// Events fire on native callback or timer threads, not on the caller's thread.
    /// </summary>
    public interface IMDNSService
    {
        // Logging
        event Action<string> LogEvent;
        
        // Handling the list of added or changed types
        event ChangedService ChangedService;
        event AddedService AddedService;

        // Handling the remove of types
        event RemovedService RemovedService;

        // Called after polling of Browse and Resolve is done
        event PollingCompleted PollingCompleted;

        // Contains all the services
        Dictionary<string, MDNSServiceItem> ServiceList { get; }

        // Disconnect from the network
        void Disconnect();
    }
}
