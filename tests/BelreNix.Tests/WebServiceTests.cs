using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using BelreNix.Helpers;
using BelreNix.Model;
using BelreNix.Repositories;
using BelreNix.Services;
using Xunit;

namespace BelreNix.Tests
{
    [Collection("BelreNix")]
    public class WebServiceTests
    {
        [Fact]
        public void LleapAsksTheViewerToShowASessionFolder()
        {
            var folder = SessionFiles.NewFolder();
            string shownId = null, shownPath = null;
            var shown = new ManualResetEvent(false);
            Action<string, string> handler = (id, path) => { shownId = id; shownPath = path; shown.Set(); };
            WebService.Prefix = "http://127.0.0.1:18089/BelreNix/";
            WebService.ShowLLEAPSimulation += handler;
            WebService.StartWebServer();
            try
            {
                Assert.Equal(HttpStatusCode.BadRequest, Get("ShowSimulation?simulationId=7&filePath=" + Uri.EscapeDataString(Path.Combine(folder, "missing"))));
                Assert.Equal(HttpStatusCode.NotFound, Get("Other"));
                Assert.False(shown.WaitOne(200));

                Assert.Equal(HttpStatusCode.OK, Get("ShowSimulation?simulationId=7&filePath=" + Uri.EscapeDataString(folder)));
                Assert.True(shown.WaitOne(5000));
                Assert.Equal("7", shownId);
                Assert.Equal(folder, shownPath);
            }
            finally
            {
                WebService.ShowLLEAPSimulation -= handler;
                WebService.StopWebServer();
            }
        }

        [Fact]
        public void EachDownloadedSessionFileComesWithItsDateAndFreesItsConnection()
        {
            var date = new DateTime(2024, 3, 1, 10, 30, 0, DateTimeKind.Utc);
            var body = ((MemoryStream)SimulationFileStreamHelper.AppendStreamMetadata(new MemoryStream(new byte[] { 1, 2, 3 }), date)).ToArray();
            using (var server = new PrivoVio.Tests.TestServer(context => PrivoVio.Tests.TestServer.Write(context, body, "application/octet-stream")))
            {
                var service = new DramevanService(server.Root.TrimEnd('/'));
                for (int i = 0; i < 3; i++)
                {
                    DramevanServiceResult<Stream> result = null;
                    var done = new ManualResetEvent(false);
                    service.GetSimulationFile(Guid.Empty, "EventLog.xml", r => { result = r; done.Set(); }, false);
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal(200, result.ResponseCode);
                    Assert.Equal(date, result.ChangeDate);
                    Assert.Equal(new byte[] { 1, 2, 3 }, ((MemoryStream)result.Result).ToArray());
                }
            }
        }

        [Fact]
        public void ASavedSessionFileGetsTheServersNewDate()
        {
            var date = new DateTime(2024, 3, 1, 10, 30, 0, DateTimeKind.Utc);
            var body = ((MemoryStream)SimulationFileStreamHelper.AppendStreamMetadata(new MemoryStream(), date)).ToArray();
            using (var server = new PrivoVio.Tests.TestServer(context =>
            {
                context.Request.InputStream.CopyTo(Stream.Null);
                PrivoVio.Tests.TestServer.Write(context, body, "application/octet-stream");
            }))
            {
                DramevanServiceResult result = null;
                var done = new ManualResetEvent(false);
                new DramevanService(server.Root.TrimEnd('/')).PutSimulationFiles(Guid.Empty, "EventLog.xml", new List<string> { "EventLog.xml" }, date.AddDays(-1), date, new List<Stream> { new MemoryStream(new byte[] { 1, 2, 3 }) }, r => { result = r; done.Set(); });
                Assert.True(done.WaitOne(10000));
                Assert.Equal(200, result.ResponseCode);
                Assert.Equal(date, result.ChangeDate);
            }
        }

        private static HttpStatusCode Get(string path)
        {
            var request = (HttpWebRequest)WebRequest.Create(WebService.Prefix + path);
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode;
                }
            }
            catch (WebException e)
            {
                return ((HttpWebResponse)e.Response).StatusCode;
            }
        }
    }
}
