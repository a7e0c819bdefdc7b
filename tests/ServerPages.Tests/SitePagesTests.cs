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
    }
}
