using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
    /// <summary>Pages of the site that need no database, requested through MvcApplication's routes and MVC.</summary>
    public class SiteTests
    {
        private static readonly SiteHost Site = SiteHost.Site;

        [Theory]
        [InlineData("License/ReInstall", "The hardware id of this computer could not be read.")]
        [InlineData("License/InvalidLicense", "is not valid on this computer.")]
        [InlineData("License/UnInstall", "You have declined the license agreement.")]
        public void LicenceInfoPages_Render(string page, string text)
        {
            var response = Site.Get(page);
            Assert.Equal(200, response.Status);
            Assert.Contains(text, response.Body);
            // in the shared layout, with the licence stylesheet bundle
            Assert.Contains("<title>", response.Body);
            Assert.Contains("/licenseCss?v=", response.Body);
        }

        [Fact]
        public void TestPage_SendsAnonymousServerUsersHome()
        {
            var response = Site.Get("Test");
            Assert.Equal(302, response.Status);
            Assert.Equal("/", response.Headers["Location"]);
        }

        [Fact]
        public void UnknownPage_GetsTheNotFoundPage()
        {
            var response = Site.Get("No/Such/Page");
            Assert.Equal(404, response.Status);
            Assert.Contains("The page you asked for was not found.", response.Body);
        }

        [Fact]
        public void Bundles_JoinTheirFilesInOrder()
        {
            var js = Site.Get("js");
            Assert.Equal(200, js.Status);
            Assert.StartsWith("text/javascript", js.Headers["Content-Type"]);
            int jquery = js.Body.IndexOf("jQuery JavaScript Library v1.7"), signalR = js.Body.IndexOf("ASP.NET SignalR JavaScript Library");
            Assert.True(jquery >= 0 && signalR > jquery);

            var css = Site.Get("css");
            Assert.StartsWith("text/css", css.Headers["Content-Type"]);
            Assert.Contains("#main {", css.Body);
            // the jQuery UI theme's images travel inside the bundle
            Assert.Matches(new Regex(@"url\(data:image/png;base64,[A-Za-z0-9+/=]+\)"), css.Body);
        }
    }
}
