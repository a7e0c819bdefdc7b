using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dramevan.Storage;
using PrivoVio.Feed.Live;
using PrivoVio.Feed.Playback;
using Xunit;

namespace Recording.Tests
{
    public class RecordingTests
    {
        private static readonly RecordingServer Server = RecordingServer.Server;
        private static readonly int CameraId = (int)Server.Run("AddDevices");
        private static Dictionary<string, object> _session;

        // one recorded session (camera and PC audio) shared by the tests that read it
        private static Dictionary<string, object> Session
        {
            get { return _session ?? (_session = (Dictionary<string, object>)Server.Run("RecordSession", 3)); }
        }

        private static string[] CameraRecording
        {
            get { return ((List<string[]>)Session["recordings"]).Single(r => r[1] == "video"); }
        }

        [Fact]
        public void Session_RecordsTheDevicesIntoASimulationWithItsFiles()
        {
            var session = Session;
            Assert.False((bool)session["recordingWithoutLicence"]); // session_record keeps the licence check
            Assert.True((bool)session["recording"]);
            Assert.True((bool)session["statusWhileRecording"]);
            Assert.False((bool)session["recordingAfterStop"]);
            Assert.False((bool)session["sessionActive"]);
            Assert.True((bool)session["active"]);

            var id = session["id"].ToString();
            var recordings = (List<string[]>)session["recordings"];
            Assert.Equal(new[] { "audio", "video" }, recordings.Select(r => r[1]).OrderBy(x => x));
            Assert.All(recordings, r => Assert.Equal("True", r[3]));
            // in the simulation's Recordings folder, where the .ssx import, the debrief service and the cleanup look for them
            Assert.All(recordings, r => Assert.Equal(Path.Combine(RecordingServer.Simulations, id, "Recordings"), Path.GetDirectoryName(r[2])));
            Assert.True(new FileInfo(CameraRecording[2]).Length > DramevanPageSize);

            var files = (List<string[]>)session["files"];
            Assert.Contains(files, f => f[0] == "SimulationActivity.xml.cy9" && File.Exists(f[1]));
            Assert.Contains(files, f => f[0] == "ScenarioNotes.txt" && File.Exists(f[1]));
            Assert.Contains(files, f => f[0] == "EventLog.xml.cy9" && File.Exists(f[1]));
            Assert.Contains(files, f => f[0] == "Snapshot.jpeg" && File.Exists(f[1]));

            // the comment made during the recording is in the session's event log
            Assert.Equal(new[] { "Compressions started" }, (List<string>)session["comments"]);
            Assert.Contains("Compressions started", (string)session["eventLog"]);
        }

        private const int DramevanPageSize = 512 * 1024;

        [Theory]
        [InlineData("create", "Conflict a107626c-61a6-11e3-bf13-d231feb1dc81")]        // SessionAlreadyStarted
        [InlineData("startTwice", "Conflict a1076bd6-61a6-11e3-bf13-d231feb1dc81")]    // RecordingAlreadyStarted
        [InlineData("closeOther", "Conflict a10769e2-61a6-11e3-bf13-d231feb1dc81")]    // SessionIdNotMatchingCurrentSession
        [InlineData("recordUnknownCommand", "ApplicationException Unknown command.")]
        public void Session_RefusesCallsOutOfTurn(string call, string fault)
        {
            var id = (Guid)Server.Run("CurrentSession");
            Assert.Equal(fault, Server.Run("Fault", call, id));
            Assert.Equal("Conflict a10767ee-61a6-11e3-bf13-d231feb1dc81", Server.Run("Fault", "closeNone", id)); // NoActiveSession
        }

        [Fact]
        public void Service_AboutKeepAliveAndStatus()
        {
            var result = (Dictionary<string, object>)Server.Run("ServiceCalls");
            Assert.Equal(Environment.MachineName, result["name"]);
            Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", (string)result["build"]);
            Assert.Equal(0, result["errorsOnly"]);
            Assert.Contains("Bed camera", (List<string>)result["devices"]);
        }

        [Theory]
        [InlineData(true, "409", "a10767ee-61a6-11e3-bf13-d231feb1dc81", "no session")]           // the fault the code threw
        [InlineData(false, "500", "0dec05de-623f-11e3-bf13-d231feb1dc81", "Unknown command.")]    // any other exception
        public void Service_ErrorsAnswerAsJsonFaults(bool webFault, string status, string id, string message)
        {
            var answer = (string[])Server.Run("ErrorAnswer", webFault);
            Assert.Equal(new[] { status, "application/json", id, message }, answer);
        }

        // a call of the REST service at the address its clients use (DramevanWebService/..., rewritten to the .svc file)
        private static Response Call(string method, string operation, byte[] body = null)
        {
            var query = operation.Contains("?") ? operation.Substring(operation.IndexOf('?') + 1) : "";
            return Server.Handle("Dramevan.Web.Service.WebServiceHandler", "DramevanWebService.svc", query, 0, method, "/DramevanWebService/" + operation, body);
        }

        [Fact]
        public void Service_SessionWithAFileOverHttp()
        {
            var created = Call("POST", "session_create?caller_id=" + Guid.NewGuid() + "&clientTime=0&checkDiskSpace=false&hostname=simulator&username=instructor&command=");
            Assert.Equal(200, created.Status);
            var id = Guid.Parse(created.Text.Trim('"'));
            Assert.Equal(200, Call("PUT", "session_add_file?id=" + id + "&file_name=Notes.txt", System.Text.Encoding.UTF8.GetBytes("bed 1")).Status);
            Assert.Equal(200, Call("POST", "session_close?id=" + id).Status);

            var files = (List<string[]>)Server.Run("Files", id);
            var notes = files.Single(f => f[0] == "Notes.txt");
            Assert.Equal("bed 1", File.ReadAllText(notes[1]));
            Assert.StartsWith(Path.Combine(RecordingServer.Simulations, id.ToString()), notes[1]);
        }

        [Fact]
        public void Service_AnswersItsOperationsOverHttpAsJson()
        {
            var about = Call("GET", "about");
            Assert.Equal(200, about.Status);
            Assert.Equal("{\"BuildVersion\":", about.Text.Substring(0, 16));
            Assert.Contains("\"SimViewerName\":\"" + Environment.MachineName + "\"", about.Text);

            var keepAlive = Call("POST", "keepalive");
            Assert.Equal(200, keepAlive.Status);
            Assert.Empty(keepAlive.Body);

            var status = Call("GET", "getstatus?filter=ErrorsOnly");
            Assert.Equal(200, status.Status);
            Assert.Contains("\"Devices\":[]", status.Text);

            // a fault of the code: its status and message; an unknown operation: not found
            var close = Call("POST", "session_close?id=" + Guid.NewGuid());
            Assert.Equal(409, close.Status);
            Assert.Contains("a10767ee-61a6-11e3-bf13-d231feb1dc81", close.Text);
            Assert.Equal(404, Call("GET", "no_such_operation").Status);
            Assert.Equal(404, Call("GET", "keepalive").Status);
        }

        [Fact]
        public void Service_KeepsEachUsersLayout()
        {
            var live = Guid.NewGuid();
            var layouts = (Guid[])Server.Run("Layouts", "instructor", live);
            Assert.Equal(new[] { live, Guid.Empty }, layouts);
        }

        [Fact]
        public void LiveFeeds_OverHttpDuringARecording_YieldTheCamerasPicturesAndThePcAudio()
        {
            var id = (Guid)Server.Run("StartRecording");
            Response camera, audio;
            try
            {
                camera = Server.Request("GET", "Feed/LiveSource.ashx", "source=" + CameraId, null, 64 * 1024);
                audio = Server.Request("GET", "Feed/LiveSource.ashx", "source=" + (CameraId + 1) + "&devicetype=audiocapture", null, 32 * 1024);
            }
            finally
            {
                Server.Run("CloseSession", id);
            }

            Assert.True(200 == camera.Status, camera.Text);
            var messages = camera.Messages();
            Assert.Equal((byte)LiveCommands.ReportOpenMediaCompleted, messages[0].Key);
            Assert.Equal(ixroTor.Media.MediaTypes.guidMediaType_Video, new Guid(messages[0].Value.Take(16).ToArray()));
            var frames = messages.Skip(1).ToList();
            Assert.True(frames.Count >= 2);
            Assert.All(frames, m => Assert.Equal((byte)LiveCommands.ReportVideoSample, m.Key));
            // length, time, type, index, then a JPEG picture of the camera's resolution
            var frame = frames[1].Value;
            Assert.Equal(frame.Length - 24, BitConverter.ToInt64(frame, 0));
            Assert.Equal(BitConverter.ToUInt32(frames[0].Value, 20) + 1, BitConverter.ToUInt32(frame, 20));
            using (var picture = System.Drawing.Image.FromStream(new MemoryStream(frame, 24, frame.Length - 24)))
                Assert.Equal(new System.Drawing.Size(800, 450), picture.Size);

            Assert.True(200 == audio.Status, audio.Text);
            messages = audio.Messages();
            Assert.Equal((byte)LiveCommands.ReportOpenMediaCompleted, messages[0].Key);
            Assert.Equal(ixroTor.Media.MediaTypes.guidMediaType_Audio, new Guid(messages[0].Value.Take(16).ToArray()));
            var samples = messages.Skip(1).ToList();
            Assert.True(samples.Count >= 2);
            Assert.All(samples, m => Assert.Equal((byte)LiveCommands.ReportAudioSample, m.Key));
            // each sample carries its own time
            var times = samples.Select(m => BitConverter.ToInt64(m.Value, 8)).ToList();
            Assert.Equal(times.Count, times.Distinct().Count());
        }

        [Fact]
        public void LiveFeed_OfAUsbDeviceOfAnUnknownClass_OpensItsMediaWithNoType()
        {
            var id = (string)Server.Run("SetUsbCameraType", DirectoryLib.DirectoryType.Unknown);
            Response feed;
            try
            {
                feed = Server.Request("GET", "Feed/LiveSource.ashx", "usb_device_id=" + Uri.EscapeDataString(id), null, 1);
            }
            finally
            {
                Server.Run("SetUsbCameraType", DirectoryLib.DirectoryType.Video);
            }

            var messages = feed.Messages();
            Assert.True((byte)LiveCommands.ReportOpenMediaCompleted == messages[0].Key, feed.Text);
            Assert.Equal(Guid.Empty, new Guid(messages[0].Value.Take(16).ToArray()));
        }

        [Fact]
        public void LiveAudioFeed_OverHttp_YieldsThePcAudioToEachClientInTurn()
        {
            var id = (Guid)Server.Run("StartRecording");
            Response first, second;
            try
            {
                first = Server.Request("GET", "Feed/LiveSource.ashx", "source=" + (CameraId + 1) + "&devicetype=audiocapture", null, 32 * 1024);
                second = Server.Request("GET", "Feed/LiveSource.ashx", "source=" + (CameraId + 1) + "&devicetype=audiocapture", null, 32 * 1024);
            }
            finally
            {
                Server.Run("CloseSession", id);
            }

            foreach (var audio in new[] { first, second })
            {
                Assert.True(200 == audio.Status, audio.Text);
                var messages = audio.Messages();
                Assert.Equal((byte)LiveCommands.ReportOpenMediaCompleted, messages[0].Key);
                Assert.True(messages.Skip(1).Count(m => m.Key == (byte)LiveCommands.ReportAudioSample) >= 2);
            }
        }

        private static List<KeyValuePair<byte, byte[]>> Playback(string query)
        {
            var response = Server.Request("GET", "Feed/Playback/PlaybackSource.ashx", query + "&id=r1&session=7", null, 0);
            Assert.True(200 == response.Status, response.Text);
            return response.Messages();
        }

        [Fact]
        public void PlaybackFeed_OverHttp_ServesTheIndexAndDataPagesFromTheStartAndAfterASeek()
        {
            var file = CameraRecording[0];
            var index = Playback("action=request_index&pages=0&file=" + file);
            Assert.Equal(new[] { (byte)PlaybackCommands.ReportIndexPage, (byte)PlaybackCommands.ReportEndOfStream }, index.Select(m => m.Key));
            var indexPage = new IndexPage(index[0].Value, PageHeader.Length);
            Assert.Equal(ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG, indexPage.StreamDescriptions[0].Secondary);
            var size = "&size=" + indexPage.FileDescription.PageSize;

            // from the start: the first page, then past the recording's end
            var pages = new FileInfo(CameraRecording[2]).Length / indexPage.FileDescription.PageSize;
            var data = Playback("action=request_data&pages=1," + pages + "&file=" + file + size);
            Assert.Equal(new[] { (byte)PlaybackCommands.ReportDataPage, (byte)PlaybackCommands.ReportNoMoreData, (byte)PlaybackCommands.ReportEndOfStream }, data.Select(m => m.Key));
            var page = new DataPage(data[0].Value, PageHeader.Length);
            Assert.Equal(1, page.Header.PageId);
            Assert.Equal(7, page.Header.SessionId);
            Assert.True(page.FindIndexForFirstDataBlock(false) >= 0);

            // a seek to the recording's last time: the page that the index names for it, as the recording holds it
            var seek = indexPage.FindPagenumberFromTimestamp(indexPage.LastTimeStamp);
            Assert.True(seek >= 2);
            data = Playback("action=request_data&pages=" + seek + "&file=" + file + size);
            Assert.Equal(new[] { (byte)PlaybackCommands.ReportDataPage, (byte)PlaybackCommands.ReportEndOfStream }, data.Select(m => m.Key));
            Assert.Equal(seek, new PageHeader(data[0].Value, 0).PageId);
            var recorded = new byte[indexPage.FileDescription.PageSize];
            using (var stream = File.OpenRead(CameraRecording[2]))
            {
                stream.Position = seek * recorded.LongLength;
                stream.Read(recorded, 0, recorded.Length);
            }
            Assert.Equal(recorded, data[0].Value.Skip(PageHeader.Length));

            var unknown = Playback("action=request_index&pages=0&file=" + Guid.NewGuid());
            Assert.Equal(new[] { (byte)PlaybackCommands.ReportEndOfStream }, unknown.Select(m => m.Key));
        }
    }
}
