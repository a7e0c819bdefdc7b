using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MDNSServices;
using Xunit;

namespace NetworkDevices.Tests
{
    // MDNSServices (005) browsing services that mDNSPublisher announces, through the in-process Bonjour registry
    public class BonjourTests
    {
        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }

        [Fact]
        public void Finds_a_published_patient_monitor_with_address_port_and_text_record()
        {
            var monitor = new mDNSPublisher("PatientMonitor 7", "_http._tcp", new Dictionary<string, string> { { "serial", "PM-0007" } }, 8087);
            var service = MDNSServiceFactory.CreateService(new List<string> { "_http._tcp" });
            var added = new List<string>();
            service.AddedService += (s, e) => added.Add(e.Name);
            try
            {
                monitor.Publish();
                Assert.True(WaitFor(() => service.ServiceList.Values.Any(i => i.FullName.StartsWith("PatientMonitor 7") && i.Addresses.Count > 0)));

                var item = service.ServiceList["PatientMonitor 7._http._tcp.local."];
                Assert.Equal("127.0.0.1", item.Addresses[0].IPAddress.ToString());
                Assert.Equal(8087, item.Port);
                Assert.Equal(System.Net.Dns.GetHostName(), item.HostNameWithoutDomain);
                Assert.Equal("PM-0007", item.GetDictionaryValue("serial"));
                Assert.Contains("PatientMonitor 7._http._tcp.local.", added);
            }
            finally
            {
                monitor.UnPublish();
                service.Disconnect();
            }
        }

        [Fact]
        public void A_withdrawn_service_is_reported_removed()
        {
            var monitor = new mDNSPublisher("PatientMonitor 8", "_http._tcp", null, 8088);
            var service = MDNSServiceFactory.CreateService(new List<string> { "_http._tcp" });
            var removed = new List<string>();
            service.RemovedService += (s, name) => removed.Add(name);
            try
            {
                monitor.Publish();
                Assert.True(WaitFor(() => service.ServiceList.ContainsKey("PatientMonitor 8._http._tcp.local.")));

                monitor.UnPublish();
                Assert.True(WaitFor(() => !service.ServiceList.ContainsKey("PatientMonitor 8._http._tcp.local.")));
                Assert.Equal(new[] { "PatientMonitor 8._http._tcp.local." }, removed);
            }
            finally
            {
                service.Disconnect();
            }
        }

        [Fact]
        public void Other_service_types_are_not_browsed()
        {
            var simulator = new mDNSPublisher("Simulator", "_telbetra._tcp", null, 9000);
            var service = MDNSServiceFactory.CreateService(new List<string> { "_http._tcp" });
            try
            {
                simulator.Publish();
                Thread.Sleep(500);
                Assert.DoesNotContain(service.ServiceList.Keys, k => k.Contains("_telbetra"));
            }
            finally
            {
                simulator.UnPublish();
                service.Disconnect();
            }
        }
    }
}
