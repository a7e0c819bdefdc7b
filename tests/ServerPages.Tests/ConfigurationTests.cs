using System.IO;
using Smtp;
using Xunit;
using static ServerPages.Tests.Site;

namespace ServerPages.Tests
{
    /// <summary>Configuration pages (ConfigurationController, ParticipantRoleController).</summary>
    public class ConfigurationTests
    {
        [Fact]
        public void ServerSettings_AreSavedAndShown()
        {
            Assert.Equal("true", Json(SaveSettings(PagesServer.Simulations, 21), "Updated"));
            Assert.Equal(new[] { "ward1", "127.0.0.1", PagesServer.Simulations, "True/21" }, (string[])Server.Run("ServerConfig"));
            // the page (behind its licence filter) shows the saved values
            Assert.Equal(new[] { "ward1", "127.0.0.1", PagesServer.Simulations, "True" }, (string[])Server.Run("ServerSettingsPage"));

            var missing = SaveSettings(Path.Combine(PagesServer.Root, "nowhere"));
            Assert.Equal("false", Json(missing, "Updated"));
            Assert.Equal("The working directory does not exist.", Json(missing, "FailureReason"));
            Assert.Equal(PagesServer.Simulations, ((string[])Server.Run("ServerConfig"))[2]);
        }

        [Fact]
        public void ServerSettings_AreNotSavedWithoutALogOn()
        {
            var refused = Server.Post("Configuration/UpdateServerSettings", new Browser(), "ServerName=ward9&WorkingDirectory=" + System.Uri.EscapeDataString(PagesServer.Simulations) +
                "&SmtpServer=127.0.0.1&DeleteDataOlderThan=true&Days=30&EnableComments=true&EnableCuda=false&ProcentFreeSpaceLeftOnDisk=10");
            Assert.StartsWith("/Account/LogOn", refused.Headers["Location"]);
            Assert.NotEqual("ward9", ((string[])Server.Run("ServerConfig") ?? new string[1])[0]);
        }

        [Fact]
        public void ConfigurationPages_StayBehindTheLicence()
        {
            Assert.StartsWith("/License/", Server.Get("Configuration", Admin).Headers["Location"]);
            Assert.StartsWith("/License/", Server.Get("Configuration/ServerSettings", Admin).Headers["Location"]);
            // behind the check: the page with the PTZ camera black list loaded
            Assert.Equal("|", (string)Server.Run("ConfigurationPage"));
        }

        [Fact]
        public void ValidateSmtp_ReadsTheServersGreeting()
        {
            using (new SmtpServer(25))
            {
                var valid = Server.Post("Configuration/ValidateSMTP", Admin, "hostName=127.0.0.1").Text;
                Assert.Equal("true", Json(valid, "ValidSMTP"));
                Assert.Contains("220 localhost", Json(valid, "Message"));
            }
            Assert.Equal("false", Json(Server.Post("Configuration/ValidateSMTP", Admin, "hostName=127.0.0.1").Text, "ValidSMTP"));
        }

        [Fact]
        public void ParticipantRolesPage_ListsTheSeededRoles()
        {
            var page = Server.Get("ParticipantRole", Admin).Text;
            Assert.Contains("<td>Head nurse</td>", page);
            Assert.Contains("<td>Physician</td>", page);
        }
    }
}
