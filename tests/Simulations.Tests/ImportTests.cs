using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Simulations.Tests
{
    public class ImportTests
    {
        private static readonly SimulationsServer Server = Made.Server;

        private static Response Export(Guid id, string select)
        {
            var started = Server.Post("Simulation/Export/" + id, "exportSelect=" + select);
            return Server.Post("Simulation/ExportDownload", "sessionId=" + started.Headers["Session-id"]);
        }

        [Fact]
        public void ImportSsx_RegistersTheSimulationAgain()
        {
            // a session with the camera and the PC audio
            Server.Run("AddCamera");
            var id = Made.Create("Tamponade", "Rob Reed", recordSeconds: 2);
            var ssx = Export(id, "ssx").Body;
            var audio = ((string)Made.Row(id)["audio"]).Split(' ');
            var mp3 = File.ReadAllBytes(audio[1]);
            Server.Request("GET", "Simulation/Delete/" + id);
            Assert.Empty(((KeyValuePair<List<string>, int>)Server.Run("List", null, "Tamponade")).Key);
            // the name the simulation file of the .ssx carries
            var before = ((KeyValuePair<List<string>, int>)Server.Run("List", null, "Standardized Patient")).Key.Count;

            var form = new MemoryStream();
            var head = Encoding.ASCII.GetBytes("--XyZ\r\nContent-Disposition: form-data; name=\"file\"; filename=\"Tamponade.ssx\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            form.Write(head, 0, head.Length);
            form.Write(ssx, 0, ssx.Length);
            var tail = Encoding.ASCII.GetBytes("\r\n--XyZ--\r\n");
            form.Write(tail, 0, tail.Length);
            var upload = Server.Request("POST", "SsxImport/UploadFile", "", form.ToArray(), "multipart/form-data; boundary=XyZ");
            Assert.True(302 == upload.Status, upload.Text);
            // imported into a folder of its own, under a new id
            Assert.Equal(before + 1, ((KeyValuePair<List<string>, int>)Server.Run("List", null, "Standardized Patient")).Key.Count);
            // with its PC audio
            Assert.Equal(mp3, Server.Request("GET", "Simulation/GetAudioCaptureStream", "mp3File=" + audio[0] + ".mp3").Body);
        }
    }
}
