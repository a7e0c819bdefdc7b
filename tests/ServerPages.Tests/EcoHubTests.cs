using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using EcoHub;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using static ServerPages.Tests.Site;

namespace ServerPages.Tests
{
    /// <summary>
    /// A session's upload to the EcoHub cloud and its course's users, through the debrief service's EcoHub calls, against the
    /// EcoHub stand-in that the session's Manager/ecohub.xml names (the client offers the upload within 48 hours of the start).
    /// </summary>
    public class EcoHubTests
    {
        [Fact]
        public void Upload_SendsTheSessionWithoutNames_AndFindsItInTheCatalog()
        {
            SaveSettings(PagesServer.Simulations);
            var users = new Dictionary<string, string> { { "u1", "Anna Berg" }, { "u2", "Carl Dahl" } };
            using (var ecoHub = new EcoHubServer(18091, users))
            {
                var session = Guid.NewGuid().ToString();
                var folder = Path.Combine(PagesServer.Simulations, session);
                var ssx = Session(folder, ecoHub);

                var result = (string[])Server.Run("EcoHubUpload", ssx, session);
                Assert.Equal("none", result[0]);
                Assert.Equal("True", result[1]);
                Assert.StartsWith("json|" + ecoHub.Address + "blob/", result[2]);

                Assert.Equal(new[] { "json", "ssx" }, ecoHub.Uploads.Select(u => u.Tag));
                Assert.All(ecoHub.Uploads, u => Assert.Equal(new[] { "u1" }, u.Users));
                var json = Encoding.UTF8.GetString(ecoHub.Uploads[0].Data);
                Assert.Contains("\"EventLog.xml\":", json);
                Assert.Contains("Fluids started", json);
                Assert.DoesNotContain("Otto Berg", json);
                Assert.DoesNotContain("Anna Berg", json);
                var zip = Encoding.ASCII.GetString(ecoHub.Uploads[1].Data);
                Assert.Contains("application/zip", zip);
                Assert.DoesNotContain("camera.dramevan", zip);
                // the working copy is gone, the session stays
                Assert.False(Directory.Exists(Path.Combine(PagesServer.Simulations, "_" + session)));
                Assert.True(File.Exists(Path.Combine(folder, "Recordings", "camera.dramevan")));
            }
        }

        [Fact]
        public void Upload_WithASavedScoreCard_Succeeds()
        {
            SaveSettings(PagesServer.Simulations);
            var uploads = Path.Combine(PagesServer.Site, "uploads");
            Directory.CreateDirectory(uploads);
            File.WriteAllText(Path.Combine(uploads, "ScoreCard.html"), "<td id=\"tdStudent\">Anna Berg</td>");
            try
            {
                using (var ecoHub = new EcoHubServer(18094, new Dictionary<string, string> { { "u1", "Anna Berg" } }))
                {
                    var session = Guid.NewGuid().ToString();
                    var ssx = Session(Path.Combine(PagesServer.Simulations, session), ecoHub);
                    Assert.Equal("True", ((string[])Server.Run("EcoHubUpload", ssx, session))[1]);
                }
            }
            finally { File.Delete(Path.Combine(uploads, "ScoreCard.html")); }
        }

        /// <summary>A session started an hour ago in the folder, with its ecohub.xml naming the stand-in; its SSX.</summary>
        private static string Session(string folder, EcoHubServer ecoHub)
        {
            var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            Directory.CreateDirectory(Path.Combine(folder, "Manager"));
            Directory.CreateDirectory(Path.Combine(folder, "Recordings"));
            File.Copy(Path.Combine(data, "EventLog.xml"), Path.Combine(folder, "EventLog.xml"));
            File.WriteAllText(Path.Combine(folder, "Manager", "ecohub.xml"), File.ReadAllText(Path.Combine(data, "ecohub.xml"))
                .Replace("{started}", DateTime.UtcNow.AddHours(-1).ToString("o")).Replace("{ecohub}", ecoHub.Address));
            File.WriteAllText(Path.Combine(folder, "Recordings", "camera.dramevan"), "frames");
            var ssx = Path.Combine(PagesServer.Root, Path.GetFileName(folder) + ".ssx");
            new FastZip().CreateZip(ssx, folder, true, null);
            return ssx;
        }

        [Fact]
        public void UsersCatalogueUploadsAndDataCall_AllAnswer_InOneLifeOfTheSite()
        {
            Assert.NotNull(Server);
            SaveSettings(PagesServer.Simulations);
            // the debrief client's REST service, at the address it calls (DebriefViewerService/..., rewritten to its .svc file)
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_DramevanWeb/DebriefViewerService.svc"),
                Path.Combine(PagesServer.Site, "DebriefViewerService.svc"), true);
            using (var ecoHub = new EcoHubServer(18093, new Dictionary<string, string> { { "u1", "Anna Berg" } }))
            {
                var session = Guid.NewGuid().ToString();
                var ssx = Uri.EscapeDataString(Session(Path.Combine(PagesServer.Simulations, session), ecoHub));
                Func<string, string, string> call = (operation, query) =>
                {
                    var response = Server.Post("DebriefViewerService/" + operation, null, "", query);
                    Assert.True(response.Status == 200, operation + ": " + response.Text);
                    return response.Text;
                };
                // the debrief client's calls, in order; the host's connections are few: each call must give its own back
                Assert.Contains("Anna Berg", call("getecohubusers", "usersurl=" + Uri.EscapeDataString(ecoHub.Address + "users")));
                Assert.Equal("null", call("isssxuploadedtoecohub", "filepath=" + ssx));
                Assert.Equal("true", call("uploadssxtoecohub", "filepath=&sessionid=" + session + "&overwrite=False"));
                Assert.Contains("\"Tag\":\"json\"", call("isssxuploadedtoecohub", "filepath=" + ssx));
                Assert.Equal("true", call("uploadssxtoecohub", "filepath=&sessionid=" + session + "&overwrite=True"));
                Assert.Equal("true", call("updatedatacalltoecohub", "passed=True&sessionTime=600"));

                // the overwrite replaced the upload that the catalogue check found
                Assert.Equal(new[] { "ssx", "ssx", "json" }, ecoHub.Uploads.Select(u => u.Tag));
                Assert.Contains("application/zip", Encoding.ASCII.GetString(ecoHub.Uploads[0].Data));
                Assert.Equal(600, (int)ecoHub.ResultData.Values.Single()["_elapsed"]);
            }
        }

        [Fact]
        public void CourseUsers_AreListed()
        {
            Assert.NotNull(Server);
            using (var ecoHub = new EcoHubServer(18092, new Dictionary<string, string> { { "u1", "Anna Berg" }, { "u2", "Carl Dahl" } }))
                Assert.Equal(new[] { "u1=Anna Berg", "u2=Carl Dahl" }, (List<string>)Server.Run("EcoHubUsers", ecoHub.Address + "users"));
        }
    }
}
