using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static ServerPages.Tests.Site;

namespace ServerPages.Tests
{
    /// <summary>Devices added, edited and removed through the device pages (DeviceController).</summary>
    public class DeviceTests
    {
        /// <summary>The fields that the page's form posts (checked boxes only), with the given values changed.</summary>
        private static string Form(string page, Dictionary<string, string> changes)
        {
            var fields = new List<string>();
            foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
            {
                var tag = input.Value;
                var name = Regex.Match(tag, "name=\"([^\"]*)\"").Groups[1].Value;
                var value = System.Net.WebUtility.HtmlDecode(Regex.Match(tag, "value=\"([^\"]*)\"").Groups[1].Value);
                if (name == "" || tag.Contains("type=\"checkbox\"") && !tag.Contains("checked"))
                    continue;
                string changed;
                if (changes.TryGetValue(name, out changed))
                    value = changed;
                fields.Add(name + "=" + Uri.EscapeDataString(value));
            }
            return string.Join("&", fields);
        }

        [Fact]
        public void AddEditAndRemoveADevice()
        {
            var added = Server.Post("Device/Create", Admin, "DeviceType=patientmonitor&IpAddress=127.0.0.1&Port=8095&ModelName=PM");
            Assert.Equal(302, added.Status);
            var device = ((List<string>)Server.Run("Devices")).Single(d => d.Contains("|Patient Monitor|"));
            Assert.EndsWith("|True|127.0.0.1", device);
            var id = device.Split('|')[0];

            var page = Server.Get("Device", Admin).Text;
            Assert.Contains("value=\"Patient Monitor\"", page);
            int index = Regex.Matches(page, "name=\"Device\\[(\\d+)\\]\\.Id\"[^>]*value=\"(\\d+)\"").Cast<Match>()
                .Where(m => m.Groups[2].Value == id).Select(m => int.Parse(m.Groups[1].Value)).Single();
            var ip = Regex.Match(page, "name=\"(Device\\[" + index + "\\]\\.DeviceProperties\\[\\d+\\])\\.Tag\"[^>]*value=\"ip\"").Groups[1].Value;
            var saved = Server.Post("Device/Update", Admin, Form(page, new Dictionary<string, string>
            {
                { "Device[" + index + "].Name", "Bed 3 monitor" }, { ip + ".Value", "127.0.0.2" }
            })).Text;
            Assert.Equal("true", Json(saved, "success"));
            Assert.Contains(id + "|Bed 3 monitor|True|127.0.0.2", (List<string>)Server.Run("Devices"));

            Server.Post("Device/Delete/" + id, Admin, "");
            Assert.DoesNotContain((List<string>)Server.Run("Devices"), d => d.StartsWith(id + "|"));
            Assert.DoesNotContain("Bed 3 monitor", Server.Get("Device", Admin).Text);
        }

        [Fact]
        public void DevicePage_ForAdministratorsAndInstructorsOnly()
        {
            Assert.Equal("/", Server.Get("Device", null).Headers["Location"]);
            Assert.Equal("/", Server.Get("Device", User("ulf", "User")).Headers["Location"]);
            Assert.Equal(200, Server.Get("Device", User("ines", "Instructor")).Status);
        }

        [Fact]
        public void DeviceChanges_NotForVisitors()
        {
            var camera = (int)Server.Run("AddCamera");
            var devices = (List<string>)Server.Run("Devices");
            Server.Post("Device/Create", null, "DeviceType=patientmonitor&IpAddress=127.0.0.1&Port=8096&ModelName=PM");
            Assert.Equal("/", Server.Get("SimulationManager/DeActivatedAllDevices", null).Headers["Location"]);
            // a link (GET) removes no device, not even an administrator's
            Server.Get("Device/Delete/" + camera, Admin);
            Assert.Equal(devices, (List<string>)Server.Run("Devices"));
        }
    }
}
