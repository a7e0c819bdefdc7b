using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static ServerPages.Tests.Site;

namespace ServerPages.Tests
{
    /// <summary>The server's .dialg logs (LogController) and the error log that lists them (ElmahController, elmah.axd).</summary>
    public class LogTests
    {
        private static readonly string LogName = "SimView_0c4f6d5e-8a1b-4c2d-9e3f-112233445566.dialg";

        static LogTests()
        {
            Assert.NotNull(Server);
            File.WriteAllText(Path.Combine(PagesServer.Logs, LogName), "10:00:01 Graph <camera 1> started\n10:00:05 Recording & upload done\n");
        }

        [Fact]
        public void Log_DownloadAndShow()
        {
            var download = Server.Get("Log/Download", Admin, "file=" + LogName);
            Assert.Equal(200, download.Status);
            Assert.StartsWith("10:00:01 Graph <camera 1> started", download.Text);

            var shown = Server.Get("Log/Show", Admin, "file=" + LogName).Text;
            Assert.Contains("<tr><td>10:00:01 Graph &lt;camera 1&gt; started</td></tr>", shown);
            Assert.Contains("<tr><td>10:00:05 Recording &amp; upload done</td></tr>", shown);
        }

        [Fact]
        public void Log_OnlyDialgFilesOfTheLogFolder()
        {
            Assert.DoesNotContain("<configuration>", Server.Get("Log/Show", Admin, "file=../site/Web.config").Text);
        }

        [Fact]
        public void ErrorLog_ListsTheLogsWithWorkingLinks()
        {
            var elmah = Server.Get("Elmah", Admin);
            Assert.Equal("/elmah.axd", elmah.Headers["Location"]);
            var list = Server.Get("elmah.axd", Admin).Text;
            var id = Regex.Match(list, "<a href=\"\\?id=([^\"]+)\">" + Regex.Escape(LogName) + "</a>").Groups[1].Value;
            var entry = Server.Get("elmah.axd", Admin, "id=" + id).Text;
            var download = Regex.Match(entry, "<a href=\"/Log/Download\\?([^\"]+)\">").Groups[1].Value;
            var show = Regex.Match(entry, "<a href=\"/Log/Show\\?([^\"]+)\">").Groups[1].Value;
            Assert.Equal("file=" + LogName, download);
            Assert.StartsWith("10:00:01 Graph", Server.Get("Log/Download", Admin, download).Text);
            Assert.Contains("<tr><td>10:00:01 Graph", Server.Get("Log/Show", Admin, show).Text);
        }
    }
}
