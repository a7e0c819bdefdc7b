using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UpdaterHelper;
using Xunit;

namespace Tools.Tests
{
    public class UpdaterTests
    {
        // A small update server on 127.0.0.1: the version files and the description text.
        private static HttpListener StartUpdateServer(out string baseUrl)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            baseUrl = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    string path = context.Request.Url.AbsolutePath;
                    string body = path.EndsWith("/fullversion.txt") ? "6.0.0.0_release;size=98765"
                        : path.EndsWith("/prefixed-fullversion.txt") ? "V6.0.0.0_release;size=98765"
                        : path.EndsWith("/version.txt") ? "V5.1.2.0_beta;size=1234"
                        : path.EndsWith("info.txt") ? "New camera layouts" : null;
                    context.Response.StatusCode = body == null ? 404 : 200;
                    var bytes = Encoding.UTF8.GetBytes(body ?? "");
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void ChecksForAnUpdateAndPicksTheFullSetupWhenItIsNewer()
        {
            string url;
            using (var server = StartUpdateServer(out url))
            {
                var updater = new Updater("Test " + Guid.NewGuid(), new Version(5, 0), url + "update-" + Guid.NewGuid() + ".exe", url + "version.txt",
                    url + "full.exe", url + "fullversion.txt", url + "info.txt");

                Assert.True(updater.CheckForUpdate(TimeSpan.FromDays(1), true));
                Assert.Equal(new Version(5, 1, 2, 0), updater.AvailableVersion);
                Assert.Equal("New camera layouts", updater.Info);

                string version = null, downloadUrl = null;
                long size = 0;
                updater.GetVersionToDownload(new Version(5, 0), ref version, ref size, ref downloadUrl);
                Assert.Equal(url + "full.exe", downloadUrl);
                Assert.Equal(98765, size);

                updater.GetVersionToDownload(new Version(6, 0, 0, 0), ref version, ref size, ref downloadUrl);
                Assert.Equal(url + "update-", downloadUrl.Substring(0, url.Length + 7));
                Assert.Equal(1234, size);
                Assert.Equal("V5.1.2.0", version);

                // a second check within maxAge reads the cached result and asks no server
                Assert.False(updater.CheckForUpdate(TimeSpan.FromDays(1), false));
            }
        }

        [Fact]
        public void AFullVersionWithALetterPrefixIsReadLikeTheUpdateVersion()
        {
            string url;
            using (var server = StartUpdateServer(out url))
            {
                var updater = new Updater("Test " + Guid.NewGuid(), new Version(5, 0), url + "update-" + Guid.NewGuid() + ".exe", url + "version.txt",
                    url + "full.exe", url + "prefixed-fullversion.txt", url + "info.txt");

                Assert.True(updater.CheckForUpdate(TimeSpan.FromDays(1), true));
                Assert.Equal(new Version(6, 0, 0, 0), updater.AvailableFullVersion);

                string version = null, downloadUrl = null;
                long size = 0;
                updater.GetVersionToDownload(new Version(5, 0), ref version, ref size, ref downloadUrl);
                Assert.Equal(url + "full.exe", downloadUrl);
                Assert.Equal(98765, size);
            }
        }
    }
}
