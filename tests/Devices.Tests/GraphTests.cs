using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Dramevan.Storage;
using Dramevan.Web.Helpers.VideoWriter;
using DirectoryLib.Model;
using dramevan;
using Xunit;

namespace Devices.Tests
{
    public class GraphTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        static GraphTests()
        {
            ixroTor.Media.MediaModule.Initialize(AppDomain.CurrentDomain.BaseDirectory);
        }

        private static Camera UsbCamera(string id, string resolutionFps)
        {
            var camera = new Camera();
            camera.setProperty("type", "WebCam");
            camera.setProperty("display_name", "Bed 1");
            camera.setProperty("id", "7");
            camera.setProperty("usb_device_id", id);
            camera.setProperty("resolution_fps", resolutionFps);
            return camera;
        }

        private static IGraph Create(Camera camera, out bool created)
        {
            var done = new ManualResetEvent(false);
            bool result = false;
            IGraph graph = GraphFactory.CreateGraph(camera, (g, success) => { result = success; done.Set(); });
            Assert.True(done.WaitOne(Wait), "creation never completed");
            created = result;
            return graph;
        }

        private static bool Record(IGraph graph, bool start, string path)
        {
            var done = new ManualResetEvent(false);
            bool result = false;
            graph.setRecording(start, Guid.NewGuid(), path, (source, success) => { result = success; done.Set(); });
            Assert.True(done.WaitOne(Wait), "recording never reported");
            return result;
        }

        private static void Shutdown(IGraph graph)
        {
            var done = new ManualResetEvent(false);
            graph.Shutdown(() => done.Set());
            Assert.True(done.WaitOne(Wait), "shutdown never completed");
        }

        [Fact]
        public void UsbCameraRecordingIsReadBackByTheStorageReader()
        {
            bool created;
            IGraph graph = Create(UsbCamera("usb-cam-1", "640x480 30 fps"), out created);
            Assert.True(created);
            var frames = new List<ixroTor.Media.MediaFrame>();
            graph.Subscribe(frame => { lock (frames) frames.Add(frame); }, null, null, null);

            string path = Recordings.NewPath(".dramevan");
            Assert.True(Record(graph, true, path));
            Thread.Sleep(4000);
            Assert.True(Record(graph, false, path));
            Shutdown(graph);

            var samples = new List<Sample>();
            var data = new List<byte[]>();
            IndexPage index = Recordings.Read(path, samples, data);
            StreamDescription stream = index.StreamDescriptions[0];
            Assert.Equal(ixroTor.Media.MediaTypes.guidMediaType_Video, stream.Primary);
            Assert.Equal(ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG, stream.Secondary);
            var type = new DeviceMediaType(stream.PrivateData);
            Assert.Equal(640u, type.FrameSize.Width);
            Assert.Equal(480u, type.FrameSize.Height);
            Assert.Equal(30m, type.Rate.Rate);

            // more than one 512 KiB page of JPEG frames, each whole, in time order
            Assert.True(new FileInfo(path).Length > 2 * DramevanReader.PageSize, new FileInfo(path).Length + " bytes");
            Assert.True(samples.Count >= 20, samples.Count + " samples");
            for (int i = 0; i < data.Count; i++)
            {
                byte[] jpeg = data[i];
                Assert.True(jpeg[0] == 0xFF && jpeg[1] == 0xD8 && jpeg[jpeg.Length - 2] == 0xFF && jpeg[jpeg.Length - 1] == 0xD9, "sample " + i + " of " + data.Count + " is no JPEG");
            }
            Assert.Equal(samples.Select(s => s.Start).OrderBy(s => s), samples.Select(s => s.Start));
            Assert.InRange(samples.Last().Start, 20000000ul, 50000000ul);

            // the live frames are the same pictures the recording holds
            lock (frames)
            {
                Assert.Contains(frames, f => f.Data.SequenceEqual(data[0]));
            }
            Assert.Equal(1, index.FindPagenumberFromTimestamp(index.FirstTimeStamp));
        }

        [Fact]
        public void RecordingToAFolderThatCannotBeMadeFailsAndTheNextRecordingRuns()
        {
            bool created;
            IGraph graph = Create(UsbCamera("usb-cam-1", "640x480 30 fps"), out created);
            Assert.True(created);

            // a file stands where the recording's folder would be
            string file = Recordings.NewPath(".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "");
            Assert.False(Record(graph, true, Path.Combine(file, "recording.dramevan")));

            string path = Recordings.NewPath(".dramevan");
            Assert.True(Record(graph, true, path));
            Thread.Sleep(500);
            Assert.True(Record(graph, false, path));
            Shutdown(graph);
            Assert.True(new FileInfo(path).Length > 0);
        }

        [Fact]
        public void CameraFormatTheDeviceDoesNotOfferFailsCreationAndRecording()
        {
            bool created;
            IGraph graph = Create(UsbCamera("usb-cam-1", "1024x768 30 fps"), out created);
            Assert.False(created);
            Assert.True(graph.getError());
            string message;
            graph.getStatusMessage(out message);
            Assert.Contains("does not offer 1024x768 30 fps", message);

            string path = Recordings.NewPath(".dramevan");
            Assert.False(Record(graph, true, path));
            Assert.False(File.Exists(path));
        }
    }
}
