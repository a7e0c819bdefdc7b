using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace SimViewer.Tests
{
    /// <summary>SimViewer.exe started as its users start it: it runs the server on its port and opens the asked page.</summary>
    [Collection("Display")]
    public class SimViewerRunTests
    {
        private static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        private static string FindRoot(string folder)
        {
            return File.Exists(Path.Combine(folder, "Dramevan.sln")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));
        }

        [Theory]
        [InlineData("", "/")]
        [InlineData("-configure", "/Configuration/Index?minimize=true")]
        [InlineData("tests/SimViewer.Tests/Data/Session 1.ssx", "/SimViewer/Open?filename=")]
        public void Start_RunsTheServerOnTheGivenPortAndOpensThePage(string argument, string page)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var run = Path.Combine(Path.GetTempPath(), "cassini-" + port);
            var accessLog = Path.Combine(run, "nginx-access.log");
            if (File.Exists(accessLog))
                File.Delete(accessLog);
            var ssx = argument.EndsWith(".ssx") ? Path.Combine(Root, argument) : null;
            if (ssx != null)
                page += Uri.EscapeDataString(ssx);

            var simViewer = Process.Start(new ProcessStartInfo("mono",
                String.Format("\"{0}\" {1} -p{2}", Path.Combine(Root, "020_SimViewer/bin/Debug/net48/SimViewer.exe"), ssx != null ? "\"" + ssx + "\"" : argument, port))
            { UseShellExecute = false });
            try
            {
                var request = "\"GET " + page + " HTTP/1.1\"";
                for (var i = 0; i < 120 && !(File.Exists(accessLog) && File.ReadAllText(accessLog).Contains(request)); i++)
                    Thread.Sleep(500);
                Assert.Contains(request, File.Exists(accessLog) ? File.ReadAllText(accessLog) : "");
            }
            finally
            {
                simViewer.Kill();
                simViewer.WaitForExit();
                // the window was killed: stop the server processes it started
                Process.Start(new ProcessStartInfo("nginx", String.Format("-c \"{0}/nginx.conf\" -p \"{0}\" -s stop", run)) { UseShellExecute = false }).WaitForExit();
                foreach (var fastCgi in Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(p => p.All(char.IsDigit)))
                {
                    try
                    {
                        if (File.ReadAllText("/proc/" + fastCgi + "/cmdline").Contains(run + "/dramevan.webapp"))
                            Process.GetProcessById(int.Parse(fastCgi)).Kill();
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }
    }
}
