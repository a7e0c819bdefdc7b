using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.Linq;
using SimViewBeacon;
using Xunit;

namespace Simulations.Tests
{
    public class SimManagerBeaconTests
    {
        private static readonly SimulationsServer Server = Made.Server;

        [Fact]
        public void SimManagerExport_AnnouncesThisServerToTheBeacon()
        {
            var id = Made.Create("Shock", "Nils Noak");
            // the beacon at the site's SimViewBeaconLink (Web.config)
            using (var beacon = new BeaconServer(8092))
            {
                Assert.Equal(200, Server.Request("GET", "SimManager/Export/" + id).Status);
                // the viewer under SimMan asks for the ServerId of the simulation's SimulationActivity.xml (none without a hardware id)
                var activity = ((KeyValuePair<DateTime, string>)Server.Run("ReadFile", id, "SimulationActivity.xml")).Value;
                var serverId = (string)XDocument.Parse(activity.TrimStart('\uFEFF')).Root.Element("ServerId") ?? "";
                using (var client = new WebClient())
                    Assert.Equal("http://127.0.0.1/", client.DownloadString(beacon.Link + "?ServerId=" + serverId));
            }
        }
    }
}
