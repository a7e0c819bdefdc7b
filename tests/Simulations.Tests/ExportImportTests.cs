using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Simulations.Tests
{
    public class ExportImportTests
    {
        private static readonly SimulationsServer Server = Made.Server;

        /// <summary>Simulation/Export (POST) then ExportDownload with the session id it answers.</summary>
        private static Response Export(Guid id, string select)
        {
            var started = Server.Post("Simulation/Export/" + id, "exportSelect=" + select);
            Assert.Equal(200, started.Status);
            return Server.Post("Simulation/ExportDownload", "sessionId=" + started.Headers["Session-id"]);
        }

        private static List<string> Entries(byte[] zip)
        {
            using (var file = new ZipFile(new MemoryStream(zip)))
                return file.Cast<ZipEntry>().Select(e => e.Name).ToList();
        }

        [Fact]
        public void ExportPage_OffersTheCameras()
        {
            var page = Server.Request("GET", "Simulation/Export/" + Made.Recorded);
            Assert.Contains(">Bed camera (.mov)</option>", page.Text);
            // the PC audio makes no movie
            Assert.DoesNotContain(">Audio output (.mov)</option>", page.Text);
        }

        [Fact]
        public void ExportSsx_ZipsTheFilesAndRecordings()
        {
            var id = Made.Recorded;
            var ssx = Export(id, "ssx");
            Assert.Equal("application/zip", ssx.Headers["Content-Type"]);
            Assert.Contains("filename=\"Recorded sepsis.ssx\"", ssx.Headers["Content-Disposition"]);
            var entries = Entries(ssx.Body);
            Assert.Contains("EventLog.xml.cy9", entries);
            Assert.Contains("SimulationActivity.xml.cy9", entries);
            Assert.Contains("Snapshot.jpeg", entries);
            // the camera's recording and the PC audio's (the MP3 the session made)
            Assert.Single(entries, e => e.StartsWith("Recordings/") && e.EndsWith(".dramevan"));
            var audio = ((string)Made.Row(id)["audio"]).Split(' ');
            Assert.Contains("Recordings/" + audio[0] + ".mp3", entries);
            // the MP3 the viewer of the opened .ssx plays
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ssx");
            File.WriteAllBytes(path, ssx.Body);
            Server.Run("Open", path);
            var mp3 = Server.Request("GET", "Simulation/GetAudioCaptureStream", "ssxFilePath=" + Uri.EscapeDataString(path) + "&mp3File=" + audio[0] + ".mp3");
            File.Delete(path);
            Assert.Equal(File.ReadAllBytes(audio[1]), mp3.Body);
        }

        [Fact]
        public void AnSsxOtherThanTheOpenedOne_IsNotRead()
        {
            var ssx = Export(Made.Recorded, "ssx").Body;
            var audio = ((string)Made.Row(Made.Recorded)["audio"]).Split(' ');
            var opened = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ssx");
            var other = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ssx");
            File.WriteAllBytes(opened, ssx);
            File.WriteAllBytes(other, ssx);
            Server.Run("Open", opened);
            var mp3 = Server.Request("GET", "Simulation/GetAudioCaptureStream", "ssxFilePath=" + Uri.EscapeDataString(other) + "&mp3File=" + audio[0] + ".mp3");
            var report = Server.Request("GET", "Report/GetFromSSX", "ssxPath=" + Uri.EscapeDataString(other) + "&clientUTCOffset=00:00:00");
            var openedReport = Server.Request("GET", "Report/GetFromSSX", "ssxPath=" + Uri.EscapeDataString(opened) + "&clientUTCOffset=00:00:00");
            File.Delete(opened);
            File.Delete(other);
            Assert.Empty(mp3.Body);
            Assert.Equal(404, report.Status);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(openedReport.Body, 0, 4));
        }

        [Fact]
        public void ExportMov_IsAQuickTimeMovieOfTheCameraWithThePcAudio()
        {
            var camera = (int)Server.Run("AddCamera");
            var mov = Export(Made.Recorded, camera.ToString());
            Assert.Equal("video/mov", mov.Headers["Content-Type"]);
            Assert.Contains("filename=\"Recorded sepsis - Bed camera.mov\"", mov.Headers["Content-Disposition"]);
            Assert.Equal("ftyp", Encoding.ASCII.GetString(mov.Body, 4, 4));
            Assert.Contains("moov", Encoding.ASCII.GetString(mov.Body));
            Assert.True(mov.Body.Length > 10000);
            // a sound track (AAC) of the PC audio
            Assert.Contains("mp4a", Encoding.ASCII.GetString(mov.Body));
        }

        [Fact]
        public void ExportDownload_OfAnUnknownSessionFails()
        {
            Assert.Equal(500, Server.Post("Simulation/ExportDownload", "sessionId=" + Guid.NewGuid()).Status);
        }

        [Fact]
        public void SimManagerExport_ZipsInTheBackgroundWithProgress()
        {
            var page = Server.Request("GET", "SimManager/Export/" + Made.Recorded);
            Assert.Equal(200, page.Status);
            var status = System.Text.RegularExpressions.Regex.Match(page.Text, "data-status=\"/SimManager/GetExportStatus/([^\"]+)\"").Groups[1].Value;
            string json = null;
            for (int i = 0; i < 100 && (json == null || !json.Contains("\"done\":true")); i++, Thread.Sleep(100))
                json = Server.Request("GET", "SimManager/GetExportStatus/" + status).Text;
            Assert.Equal("{\"done\":true,\"failed\":false,\"percentage\":0,\"redirectUrl\":\"/Simulation/Index\",\"message\":\"\"}", json);
            var exported = Path.Combine(SimulationsServer.Simulations, "Export", Made.Recorded + ".ssx");
            Assert.Contains("EventLog.xml.cy9", Entries(File.ReadAllBytes(exported)));
        }
    }
}
