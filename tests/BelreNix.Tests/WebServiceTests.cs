using System;
using System.IO;
using System.Net;
using System.Threading;
using BelreNix.Repositories;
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
