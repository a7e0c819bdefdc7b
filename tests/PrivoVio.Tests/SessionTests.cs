using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading;
using Dramevan.Web.Helpers;
using Dramevan.Web.JsonModel;
using LiquidTechnologies.Runtime.Net40;
using PrivoVio.Model;
using PrivoVio.Services;
using PrivoVio.Utilities;
using PrivoVio.ViewModels;
using Xunit;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Tests
{
    /// <summary>The debrief viewer's load: the catalog and the session files from the server, then the log, vitals and
    /// CPR results made from them.</summary>
    [Collection("PrivoVio")]
    public class SessionTests
    {
        private static readonly string[] SessionFiles = { "EventLog.xml", "VitalSignsLog.xml", "CPREvents.xml" };
        private static readonly DateTime ChangeDate = new DateTime(2025, 2, 11, 10, 30, 0, DateTimeKind.Utc);

        /// <summary>The server's debrief service: the catalog as JSON, each file with its change date in front.</summary>
        private static void DebriefService(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (path.EndsWith("/getsimulationactivitycatalog"))
            {
                var catalog = new Catalog { ChangeDate = ChangeDate, PathAndFileNames = SessionFiles.Select(f => @"C:\Sessions\s1\" + f).ToList() };
                var json = new MemoryStream();
                new DataContractJsonSerializer(typeof(Catalog)).WriteObject(json, catalog);
                TestServer.Write(context, json.ToArray(), "application/json");
                return;
            }
            if (path.EndsWith("/getsimulationactivityfile"))
            {
                var file = TestServer.DataPath("Session", Path.GetFileName(context.Request.QueryString["orgpath"].Replace('\\', '/')));
                if (!File.Exists(file))
                {
                    context.Response.StatusCode = 404;
                    context.Response.StatusDescription = "File not found";
                    return;
                }
                var body = (MemoryStream)SimulationFileStreamHelper.AppendStreamMetadata(File.OpenRead(file), ChangeDate);
                TestServer.Write(context, body.ToArray(), "application/octet-stream");
                return;
            }
            context.Response.StatusCode = 404;
        }

        private static T Wait<T>(Action<Action<T>> call)
        {
            var done = new ManualResetEvent(false);
            T result = default(T);
            call(r => { result = r; done.Set(); });
            Assert.True(done.WaitOne(10000), "no answer from the service");
            return result;
        }

        [Fact]
        public void LoadsTheSessionFilesAndMakesTheLogVitalsAndCprResultsFromThem()
        {
            using (var server = new TestServer(DebriefService))
            {
                App.Configure(App.ParseInitParams("rootUri=" + server.Root));
                var service = new DramevanService(App.SilverlightRootURI);
                var id = Guid.NewGuid();

                var catalog = Wait<DramevanServiceResult<Catalog>>(cb => service.GetSimulationCatalog(id, cb));
                Assert.Equal(200, catalog.ResponseCode);
                Assert.Equal(SessionFiles, catalog.Result.PathAndFileNames.Select(Path.GetFileName).Select(p => p.Substring(p.LastIndexOf('\\') + 1)).ToArray());

                var files = new Dictionary<string, Stream>();
                foreach (var name in catalog.Result.PathAndFileNames)
                {
                    var file = Wait<DramevanServiceResult<Stream>>(cb => service.GetSimulationFile(id, name, cb, false));
                    Assert.Equal(200, file.ResponseCode);
                    Assert.True(DateHelper.AreTimesEqual(ChangeDate, file.ChangeDate));
                    files[name.Substring(name.LastIndexOf('\\') + 1)] = file.Result;
                }

                var context = new XmlSerializationContext { IgnoreUnknownAttributes = true, IgnoreUnknownElements = true };
                var log = new Log();
                log.FromXmlStream(files["EventLog.xml"], context);
                Assert.Equal(4, log.LogElements.LogElementCol.Count);
                Assert.Equal("Zalrevel.Event.PulseCheck", log.LogElements.LogElementCol[2].LogItem.event_.EventId);

                var vitals = new VitalSigns();
                vitals.FromXmlStream(files["VitalSignsLog.xml"], context);
                int min = 0, max = 0;
                var heartRate = VitalsParser.ParseHeartRateVitals(vitals, ref min, ref max, 1000);
                // a step chart: each reading holds until the next one
                Assert.Equal(new[] { 40, 40, 120, 120, 90 }, heartRate.Select(h => h.BeatsPerMinute).ToArray());
                Assert.Equal(new long[] { 1000, 1029, 1030, 1059, 1060 }, heartRate.Select(h => h.Time).ToArray());
                Assert.Equal(40, min);
                Assert.Equal(120, max);

                var events = new EventList();
                events.FromXmlStream(files["CPREvents.xml"], context);
                var bls = new BLSResultViewModel();
                BLSResultParser.Parse(bls, events);
                Assert.Equal(75, bls.OverallScore);
                Assert.Equal(2, bls.CompCount);
                Assert.Equal(new double?[] { 50, 51 }, bls.Compressions.Where(c => c.Type == CompressionType.Compression).Select(c => c.CompDepth));
                Assert.Equal(20000, bls.Shocks.Single().Msecs);
            }
        }

        [Fact]
        public void CprResultsOfAnEmptyEventListHaveNoSessionTime()
        {
            var events = new EventList();
            events.FromXml("<eventList />", new XmlSerializationContext { IgnoreUnknownAttributes = true, IgnoreUnknownElements = true });
            var bls = new BLSResultViewModel();

            BLSResultParser.Parse(bls, events);

            Assert.Equal(0, bls.TotalSessionSeconds);
            Assert.Equal(0, bls.TotalSessionMilliSeconds);
        }

        [Fact]
        public void SavingSendsTheFilesWithTheDateTheyWereLoadedAtAndIsRefusedWhenTheSessionChangedSince()
        {
            string received = null;
            var serverDate = ChangeDate;
            using (var server = new TestServer(context =>
            {
                var query = context.Request.QueryString;
                received = new StreamReader(context.Request.InputStream).ReadToEnd();
                var sent = DateTime.ParseExact(query["changedate"], DateHelper.DramevanDateFormat, System.Globalization.CultureInfo.InvariantCulture);
                if (!DateHelper.AreTimesEqual(sent, serverDate))
                {
                    context.Response.StatusCode = 409;
                    TestServer.Write(context, System.Text.Encoding.UTF8.GetBytes("<WebFaultExceptionMessage><Id>1</Id><Message>Changed by another user</Message></WebFaultExceptionMessage>"), "application/xml");
                    return;
                }
                serverDate = DateTime.ParseExact(query["newdate"], DateHelper.DramevanDateFormat, System.Globalization.CultureInfo.InvariantCulture);
                TestServer.Write(context, ((MemoryStream)SimulationFileStreamHelper.AppendStreamMetadata(new MemoryStream(), serverDate)).ToArray(), "application/octet-stream");
            }))
            {
                App.Configure(App.ParseInitParams("rootUri=" + server.Root));
                var service = new DramevanService(App.SilverlightRootURI);
                var log = File.ReadAllBytes(TestServer.DataPath("Session", "EventLog.xml"));
                var newDate = ChangeDate.AddMinutes(5);

                var saved = Wait<DramevanServiceResult>(cb => service.PutSimulationFiles(Guid.NewGuid(), null, new List<string> { "EventLog.xml" },
                    ChangeDate, newDate, new List<Stream> { new MemoryStream(log) }, cb));
                Assert.Equal(200, saved.ResponseCode);
                Assert.True(DateHelper.AreTimesEqual(newDate, saved.ChangeDate));
                Assert.Contains("filename=\"EventLog.xml\"", received);
                Assert.Contains("<ScenarioName>Collapse in ward</ScenarioName>", received);

                // a second save from the date loaded before: the session has changed on the server since
                var refused = Wait<DramevanServiceResult>(cb => service.PutSimulationFiles(Guid.NewGuid(), null, new List<string> { "EventLog.xml" },
                    ChangeDate, newDate.AddMinutes(1), new List<Stream> { new MemoryStream(log) }, cb));
                Assert.Equal(409, refused.ResponseCode);
                Assert.Equal("Changed by another user", refused.ResponseMessage);
            }
        }

        [Fact]
        public void AFileTheServerLacksComesBackAsItsErrorWithoutContent()
        {
            using (var server = new TestServer(DebriefService))
            {
                App.Configure(App.ParseInitParams("rootUri=" + server.Root));
                var service = new DramevanService(App.SilverlightRootURI);

                var file = Wait<DramevanServiceResult<Stream>>(cb => service.GetSimulationFile(Guid.NewGuid(), @"C:\Sessions\s1\CPRWaves.xml", cb, false));

                Assert.Equal(404, file.ResponseCode);
                Assert.Null(file.Result);
            }
        }

        [Fact]
        public void AServerThatCannotBeReachedAnswersTheCatalogAndAFileWithoutAStatus()
        {
            string root;
            using (var server = new TestServer(DebriefService))
            {
                root = server.Root;
            }
            App.Configure(App.ParseInitParams("rootUri=" + root));
            var service = new DramevanService(App.SilverlightRootURI);

            var catalog = Wait<DramevanServiceResult<Catalog>>(cb => service.GetSimulationCatalog(Guid.NewGuid(), cb));
            var file = Wait<DramevanServiceResult<Stream>>(cb => service.GetSimulationFile(Guid.NewGuid(), @"C:\Sessions\s1\EventLog.xml", cb, false));

            Assert.Equal(0, catalog.ResponseCode);
            Assert.Equal(0, file.ResponseCode);
            Assert.Null(file.Result);
        }
    }
}
