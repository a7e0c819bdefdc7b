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
    }
}
