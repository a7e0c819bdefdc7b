using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Simulations.Tests
{
    public class SimulationPageTests
    {
        private static readonly SimulationsServer Server = Made.Server;

        [Fact]
        public void Verify_TellsWhetherTheFilesAreStillOnDisk()
        {
            var id = Made.Create("Stroke", "Hal Hill");
            Assert.Equal("{\"existingFiles\":true}", Server.Request("GET", "Simulation/Verify/" + id).Text);
            Server.Run("RemoveFolder", id);
            Assert.Equal("{\"existingFiles\":false}", Server.Request("GET", "Simulation/Verify/" + id).Text);
        }

        [Fact]
        public void ToggleFavorite_StoresTheValueAskedForOrFlipsIt()
        {
            var id = Made.Create("Burns", "Ida Irons");
            Assert.Equal("{\"status\":\"True\"}", Server.Request("GET", "Simulation/ToggleFavorite/" + id, "favorite=true").Text);
            Assert.True((bool)Made.Row(id)["favorite"]);
            Server.Request("GET", "Simulation/ToggleFavorite/" + id, "favorite=true");
            Assert.True((bool)Made.Row(id)["favorite"]);
            Server.Request("GET", "Simulation/ToggleFavorite/" + id);
            Assert.False((bool)Made.Row(id)["favorite"]);
            // an unknown simulation: the status says it failed
            Assert.Equal("{\"status\":\"False\"}", Server.Request("GET", "Simulation/ToggleFavorite/" + Guid.NewGuid()).Text);
        }

        [Fact]
        public void ShareLink_CarriesTheSimulationsTokenUser()
        {
            var id = Made.Create("Hypothermia", "Jon James");
            var text = Server.Request("GET", "Simulation/GetSimulationShortcut/" + id).Text;
            Assert.Contains("\"host\":\"http://127.0.0.1:80\"", text);
            Assert.Contains("\"token\":\"?token=" + Server.Run("SimulationToken", id) + "\"", text);
            Assert.Contains("\"name\":\"Hypothermia\"", text);
        }

        [Fact]
        public void Snapshot_IsTheRecordingsPictureOrTheNoImagePicture()
        {
            var recorded = Server.Request("GET", "Simulation/GetSimulationSnapShot/" + Made.Recorded);
            Assert.Equal("image/jpeg", recorded.Headers["Content-Type"]);
            // made from the camera's recording when the session closed
            Assert.Equal(File.ReadAllBytes(((Dictionary<string, string>)Made.Row(Made.Recorded)["files"])["Snapshot.jpeg"]), recorded.Body);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, recorded.Body.Take(2));

            var none = Server.Request("GET", "Simulation/GetSimulationSnapShot/" + Made.Create("Seizure", "Kim King"));
            Assert.Equal("image/png", none.Headers["Content-Type"]);
            Assert.Equal(File.ReadAllBytes(Path.Combine(SimulationsServer.Site, "Content", "Images", "NoImageAvailable.png")), none.Body);
        }

        [Fact]
        public void AudioCaptureStream_IsTheSessionsMp3()
        {
            // made when the session closed
            var audio = ((string)Made.Row(Made.Recorded)["audio"]).Split(' ');
            var mp3 = Server.Request("GET", "Simulation/GetAudioCaptureStream", "mp3File=" + audio[0] + ".mp3");
            Assert.Equal("audio/mp3", mp3.Headers["Content-Type"]);
            Assert.Equal("ID3", Encoding.ASCII.GetString(mp3.Body, 0, 3));
            Assert.Equal(File.ReadAllBytes(audio[1]), mp3.Body);
        }

        [Fact]
        public void Delete_RemovesTheRowsAndTheFiles()
        {
            // the camera's and the PC audio's recordings in the simulation's Recordings folder, beside its files
            Server.Run("AddCamera");
            var id = Made.Create("Overdose", "Lou Long", recordSeconds: 2);
            Assert.True(File.Exists(((string)Made.Row(id)["audio"]).Split(' ')[1]));
            var response = Server.Request("GET", "Simulation/Delete/" + id);
            Assert.Equal(302, response.Status);
            Assert.Equal("/", response.Headers["Location"]);
            Assert.Null(Made.Row(id));
            // the files go in the background
            for (int i = 0; i < 50 && (bool)Server.Run("FolderExists", id); i++)
                System.Threading.Thread.Sleep(100);
            Assert.False((bool)Server.Run("FolderExists", id));
        }

        [Fact]
        public void CleanupSimulation_WithNothingSelectedGoesBackToThePage()
        {
            var response = Server.Post("Simulation/CleanupSimulation", "");
            Assert.Equal(302, response.Status);
            Assert.Equal("/Simulation/CleanUpSimulation", response.Headers["Location"]);
        }

        [Theory]
        [InlineData("Basic")]
        [InlineData("Detailed")]
        public void Report_IsAPdfOfTheDebrief(string level)
        {
            var id = Made.Create("Pneumothorax", "Max Moore");
            var response = Server.Request("GET", "Report/Get/" + id, "filterLevel=" + level + "&clientUTCOffset=01:00:00");
            Assert.Equal(200, response.Status);
            Assert.Equal("application/pdf", response.Headers["Content-Type"]);
            Assert.Contains("filename=\"Pneumothorax.pdf\"", response.Headers["Content-Disposition"]);
            var pdf = Encoding.ASCII.GetString(response.Body);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("%%EOF", pdf);
        }
    }
}
