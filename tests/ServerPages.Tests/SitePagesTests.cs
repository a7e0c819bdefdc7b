using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using Xunit;
using static ServerPages.Tests.Site;

namespace ServerPages.Tests
{
    /// <summary>The account pages' script, the SimViewer page's address and the share link, through the site.</summary>
    public class SitePagesTests
    {
        [Fact]
        public void AccountPages_LoadAccountJsOnce()
        {
            // the server's /js bundle holds it, so the pages do not load it again (every handler would be bound twice)
            Assert.Contains("Scripts/Account/Account.js", Server.Get("js", null).Text);
            foreach (var page in new[] { "Account/LogOn", "Account/CreateUser", "Account", "Account/Edit?username=admin" })
            {
                var parts = page.Split('?');
                Assert.DoesNotContain("Scripts/Account/Account.js", Server.Get(parts[0], Admin, parts.Length > 1 ? parts[1] : "").Text);
            }
        }

        [Fact]
        public void ManualActivation_WithoutAKey_ShowsItsForm()
        {
            // its licence key refused (LicenseHelper.Validate: none given), not a null licence read
            var page = Server.Get("License/ManualActivation", Admin);
            Assert.Equal(200, page.Status);
            Assert.Contains("name=\"ActivationResult\"", page.Text);
        }

        [Fact]
        public void SimViewerPage_IsTheControllersAsTheSiteRunsFromItsFolder()
        {
            // the site runs from 011_DramevanWeb: a folder of it named as a controller would take that controller's address
            var source = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../011_DramevanWeb/"));
            foreach (var folder in Directory.GetDirectories(source))
                Directory.CreateDirectory(Path.Combine(PagesServer.Site, Path.GetFileName(folder)));
            // SimViewerController.Index answers through its licence filter
            var answer = Server.Get("SimViewer", Admin);
            Assert.Equal(302, answer.Status);
            Assert.StartsWith("/License/", answer.Headers["Location"]);
        }

        [Fact]
        public void ShareLink_LogsTheLoggedOffVisitorOnWithItsToken()
        {
            var id = ((List<Guid>)Server.Run("AddSimulations", new[] { 1.0 }, new[] { true }, new[] { false }))[0];
            // the Details page's link: its address with the token GetSimulationShortcut gives
            var shortcut = Server.Get("Simulation/GetSimulationShortcut/" + id, Admin).Text;
            var link = new Uri(Json(shortcut, "host") + "/Simulation/Details/" + id + Json(shortcut, "token"));
            var visitor = new Browser();
            var logOn = Server.Get(link.AbsolutePath.TrimStart('/'), visitor, link.Query.TrimStart('?')).Headers["Location"];
            Assert.StartsWith("/Account/LogOn?", logOn);
            var returnUrl = HttpUtility.ParseQueryString(logOn.Substring(logOn.IndexOf('?')))["ReturnUrl"];
            Assert.EndsWith(id + link.Query, returnUrl);

            // the log-on page logs on with the token (as its script does), then opens the simulation
            var page = Server.Get("Account/LogOn", visitor, "ReturnUrl=" + Uri.EscapeDataString(returnUrl)).Text;
            Assert.Contains("var returnUrl = \"" + returnUrl + "\";", page);
            Assert.Contains("$.getJSON('/Account/LogOnWithToken', { returnUrl: returnUrl }", page);
            Assert.Equal("true", Json(Server.Get("Account/LogOnWithToken", visitor, "returnUrl=" + Uri.EscapeDataString(returnUrl)).Text, "LoggedOff"));
            // the token's user may see the simulation: past the log on, the page waits only behind the licence filter
            Assert.StartsWith("/License/", Server.Get(link.AbsolutePath.TrimStart('/'), visitor, link.Query.TrimStart('?')).Headers["Location"]);
        }
    }
}
