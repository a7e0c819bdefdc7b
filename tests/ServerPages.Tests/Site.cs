using System;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServerPages.Tests
{
    /// <summary>The site, its first administrator (created through the first-run page) and that administrator's browser.</summary>
    public static class Site
    {
        public static readonly PagesServer Server = PagesServer.Server;
        public static readonly string AccountCreatedBefore = Server.Get("Account/AccountCreated", null).Text;
        public static readonly Browser Admin = new Browser();
        public static readonly string AdminCreated =
            Server.Post("Account/CreateUser", Admin, "UserName=admin&Password=admin1&Email=admin%40localhost&Role=Administrator", "loginAfterCreation=true").Text;

        /// <summary>A new user made by the administrator; a browser logged on as that user.</summary>
        public static Browser User(string name, string role, string email = "")
        {
            Server.Post("Account/CreateUser", Admin, "UserName=" + name + "&Password=secret1&Email=" + Uri.EscapeDataString(email) + "&Role=" + role);
            var browser = new Browser();
            Assert.Contains("\"IsValid\":true", Server.Post("Account/LogOn", browser, "UserName=" + name + "&Password=secret1").Text);
            return browser;
        }

        /// <summary>The server settings saved through the page.</summary>
        public static string SaveSettings(string workingDirectory, int days = 30)
        {
            return Server.Post("Configuration/UpdateServerSettings", Admin, "ServerName=ward1&WorkingDirectory=" + Uri.EscapeDataString(workingDirectory) +
                "&SmtpServer=127.0.0.1&DeleteDataOlderThan=true&Days=" + days + "&EnableComments=true&EnableCuda=false&ProcentFreeSpaceLeftOnDisk=10").Text;
        }

        public static string Json(string text, string name)
        {
            var match = Regex.Match(text, "\"" + name + "\":(\"(?:[^\"\\\\]|\\\\.)*\"|[^,}]*)");
            return match.Success ? match.Groups[1].Value.Trim('"') : null;
        }
    }
}
