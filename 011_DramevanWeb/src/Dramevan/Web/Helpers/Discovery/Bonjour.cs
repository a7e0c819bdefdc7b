/*
 * Connects to the local MDNS service for the given service types and forwards its events to the
 * events of BonjourBase. Connect first checks whether the service is stopped or not installed and
 * offers, through message boxes, to start or install it. It then creates the service object and
 * wires its log, add, change, remove and polling-completed events. ServiceList exposes the current
 * results, and Disconnect unhooks the handlers and disconnects.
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
    /// MDNS simulator discovery (Bonjour)
    /// </summary>
    class Bonjour : BonjourBase
    {
        /// <summary>
        /// Null until Connect reaches CreateService. ServiceList and Disconnect both test for null,
        /// so they can be called before Connect or after a failed Connect.
        /// </summary>
        IMDNSService service;

        /// <summary>
        /// The service types to browse. They are fixed at construction and passed to the factory on
        /// each Connect.
        /// </summary>
        System.Collections.Generic.List<string> serviceNames;

        public Bonjour(System.Collections.Generic.List<string> serviceNames)
        {
            this.serviceNames = serviceNames;
        }

        public override bool Connect()
        {
            try
            {
                // Check if we have the MDNS service (Bonjour) installed and running
                var status = MDNSServices.HandleService.getStatus;
                // Any status other than Stopped or NotInstalled skips both prompts and goes
                // straight to creating the service.
                switch (status)
                {
                    case HandleService.ServiceStatus_t.Stopped:
                        // Declining the prompt and a start that returns null both fall through to
                        // creating the service. Only a start that returns error text makes Connect
                        // return false.
                        if (MessageBox.Show(AppResources.BonjourIsStopped, AppResources.BonjourService, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                        {
                            // also start bonjour service
                            System.String errstr = MDNSServices.HandleService.startService();
                            if (errstr != null)
                            {
                                MessageBox.Show(AppResources.BonjourFailedToStart + String.Format(": {0}", errstr), AppResources.BonjourService, MessageBoxButton.OK);
                                return false;
                            }
                        }
                        break;

                    case HandleService.ServiceStatus_t.NotInstalled:
                        // The install call's outcome is not examined, and either answer continues
                        // to service creation.
                        if (MessageBox.Show(AppResources.BonjourNotInstalled, AppResources.BonjourService, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                        {
                            // also install bonjour service
                            MDNSServices.HandleService.installService();
                        }
                        break;
                }

                // Each Connect creates a new service object and overwrites the field.
                service = MDNSServiceFactory.CreateService(serviceNames);
                service.LogEvent += LogEvent;
                service.AddedService += AddedService;
                service.ChangedService += ChangedService;
                service.RemovedService += RemovedService;
                service.PollingCompleted += PollingCompleted;

                return true;
            }
            catch (Exception ex)
            {
                // An exception from the status check, start, install or factory is logged and
                // shown in a message box, and Connect then returns false.
                Logger.Instance.LogException(ex, AppResources.BonjourException);

                MessageBox.Show(AppResources.BonjourException + String.Format(": {0}", ex), AppResources.BonjourService, MessageBoxButton.OK);
            }

            return false;
        }

        /// <summary>
        /// Added, changed and removed notifications all become the same argument-less Changed
        /// event, so listeners have to re-read ServiceList to learn what differs.
        /// </summary>
        private void RemovedService(object sender, string name)
        {
            RaiseChanged();
        }

        private void ChangedService(object sender, MDNSServiceArgs eventArgs)
        {
            RaiseChanged();
        }

        private void AddedService(object sender, MDNSServiceArgs eventArgs)
        {
            RaiseChanged();
        }

        private void PollingCompleted(object sender, EventArgs args)
        {
            RaisePollingCompleted();
        }

        public override void Disconnect()
        {
            try
            {
                // The add, change, remove and polling handlers are detached before the service is
                // disconnected. Any exception is logged and not rethrown.
                if (service != null)
                {
                    service.AddedService -= AddedService;
                    service.ChangedService -= ChangedService;
                    service.RemovedService -= RemovedService;
                    service.PollingCompleted -= PollingCompleted;

                    service.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // log error
                Logger.Instance.LogException(ex, "Disconnecting from Bonjour failed");
            }
        }

        /// <summary>
        /// Name and info of simluators (name must contain serial number)
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, MDNSServiceItem> ServiceList
        {
            get
            {
                // Before a successful Connect, callers get a new empty dictionary instead of null.
                if (service != null)
                {
                    return service.ServiceList;
                }

                return new System.Collections.Generic.Dictionary<string, MDNSServiceItem>();
            }
        }
    }
}
