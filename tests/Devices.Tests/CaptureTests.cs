using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Dramevan.Storage;
using DirectoryLib;
using dramevan;
using jalderia.multimedia.foundation.core;
using Xunit;

namespace Devices.Tests
{
    // DirectoryService keeps its host and bootstrapper in static fields: one service at a time
    [Collection("DirectoryService")]
    public class CaptureTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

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

        private class SampleCounter : IMediaEventStreamCallback
        {
            public int Bytes;

            public int OnEvent(IMediaEventStream stream, tMediaStreamEvents evt, Interop.Core.BaseInterface payload, IntPtr pCookie)
            {
                Interlocked.Add(ref Bytes, CaptureTests.Bytes(payload));
                return 0;
            }
        }

        private static IGraph CreateForDevice(DirectoryDevice device, string quality)
        {
            var camera = new Camera();
            camera.setProperty("type", device.Type == DirectoryType.Video ? "WebCam" : "mic");
            camera.setProperty("qualitysetting", quality);
            var created = new ManualResetEvent(false);
            bool success = false;
            IGraph graph = GraphFactory.CreateGraph(camera, (g, ok) => { success = ok; created.Set(); }, device);
            Assert.True(created.WaitOne(Wait) && success);
            return graph;
        }

        private static unsafe int Bytes(Interop.Core.BaseInterface payload)
        {
            var samples = (IMediaSamples)(object)payload;
            uint size = 0;
            Interop.Core.Base.ThrowFailed(samples.Copy(0, ref size, null));
            return (int)size;
        }

        [Fact]
        public void PcAudioCaptureRecordsWavAndConvertsItToMp3()
        {
            var camera = new Camera();
            camera.setProperty("type", "audiocapture");
            camera.setProperty("audio_capture_device", "Audio output");
            camera.setProperty("stereo_mode", "stereo");
            var created = new ManualResetEvent(false);
            bool success = false;
            IGraph graph = GraphFactory.CreateGraph(camera, (g, ok) => { success = ok; created.Set(); });
            Assert.True(created.WaitOne(Wait) && success);
            int liveBytes = 0;
            graph.AttachEventHandlers(payload => Interlocked.Add(ref liveBytes, Bytes(payload)), null, null);

            string path = Recordings.NewPath(".dramevan");
            string wav = Path.ChangeExtension(path, ".wav");
            Assert.True(Record(graph, true, path));
            Thread.Sleep(1500);
            Assert.True(Record(graph, false, path));
            Shutdown(graph);

            // 16-bit stereo PCM at 44.1 kHz for about the time recorded
            byte[] header = File.ReadAllBytes(wav).Take(44).ToArray();
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(header, 0, 4));
            Assert.Equal(2, BitConverter.ToInt16(header, 22));
            Assert.Equal(44100, BitConverter.ToInt32(header, 24));
            Assert.Equal(16, BitConverter.ToInt16(header, 34));
            double seconds = BitConverter.ToInt32(header, 40) / 176400.0;
            Assert.InRange(seconds, 1.0, 2.5);
            Assert.True(liveBytes >= BitConverter.ToInt32(header, 40));

            string mp3 = Path.ChangeExtension(path, ".mp3");
            var probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_name,channels,duration -of csv=p=0 \"" + mp3 + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string[] stream = probe.StandardOutput.ReadToEnd().Trim().Split(',');
            probe.WaitForExit();
            Assert.Equal("mp3", stream[0]);
            Assert.Equal("2", stream[1]);
            Assert.InRange(double.Parse(stream[2], System.Globalization.CultureInfo.InvariantCulture), seconds - 0.1, seconds + 0.1);
        }

        [Fact]
        public void PcAudioCaptureRecordsWhenAskedBeforeItIsReadyAndFeedsEveryAttachedHandler()
        {
            var camera = new Camera();
            camera.setProperty("type", "audiocapture");
            camera.setProperty("audio_capture_device", "Audio output");
            camera.setProperty("stereo_mode", "stereo");
            var created = new ManualResetEvent(false);
            bool success = false;
            IGraph graph = GraphFactory.CreateGraph(camera, (g, ok) => { success = ok; created.Set(); });

            // asked for at once, the recording waits for the source to be ready
            string path = Recordings.NewPath(".dramevan");
            Assert.True(Record(graph, true, path));
            Assert.True(created.WaitOne(Wait) && success);

            // two live clients at a time, and one that comes after a client left, each get the samples
            int first = 0, second = 0, third = 0;
            AudioCapture.Media.MediaSource.tFnOnFrame onFirst = payload => Interlocked.Add(ref first, Bytes(payload));
            graph.AttachEventHandlers(onFirst, null, null);
            graph.AttachEventHandlers(payload => Interlocked.Add(ref second, Bytes(payload)), null, null);
            Thread.Sleep(500);
            graph.DetachEventHandlers(onFirst, null);
            graph.AttachEventHandlers(payload => Interlocked.Add(ref third, Bytes(payload)), null, null);
            Thread.Sleep(500);
            Assert.True(Record(graph, false, path));
            Shutdown(graph);

            Assert.True(first > 0);
            Assert.True(second > 0);
            Assert.True(third > 0);
            Assert.True(new FileInfo(Path.ChangeExtension(path, ".wav")).Length > 44);
        }

        [Fact]
        public void UsbDeviceGraphWithAQualityTheDeviceLacksStartsAndAnswersARecordingAfterItsShutdown()
        {
            var service = new DirectoryService();
            service.Run();
            try
            {
                DirectoryDevice device = service.Devices.Single(d => d.Type == DirectoryType.Video);
                // a quality name that none of the device's ranges has: the device starts in its own format
                IGraph graph = CreateForDevice(device, "Ultra");
                Assert.True(device.IsActive);
                Shutdown(graph);

                // a recording asked of the shut-down graph is answered
                Assert.False(Record(graph, true, Recordings.NewPath(".dramevan")));
            }
            finally
            {
                service.Shutdown();
            }
        }

        [Fact]
        public void UsbDeviceGraphSelectsTheQualityFormatAndRecordsOnTheDevice()
        {
            var service = new DirectoryService();
            service.Run();
            try
            {
                DirectoryDevice device = service.Devices.Single(d => d.Type == DirectoryType.Video);
                IGraph graph = CreateForDevice(device, "Medium");
                var live = new SampleCounter();
                device.GetStream().AddCallback(live);
                Assert.Equal(ixroTor.Media.MediaTypes.guidMediaType_Video, graph.PrimaryType());
                Assert.Equal(ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG, graph.SecondaryType());
                Assert.Equal(640u, device.MetaData.FrameSize.Width);
                Assert.Equal(30m, device.MetaData.Rate.Rate);

                string path = Recordings.NewPath(".dramevan");
                Assert.True(Record(graph, true, path));
                Thread.Sleep(1000);
                Assert.True(Record(graph, false, path));
                Shutdown(graph);
                Assert.False(device.IsActive);
                Assert.True(live.Bytes > 0);

                var samples = new List<Sample>();
                var data = new List<byte[]>();
                IndexPage index = Recordings.Read(path, samples, data);
                Assert.Equal(device.PrivateData, index.StreamDescriptions[0].PrivateData);
                Assert.InRange(samples.Count, 5, 45);
                Assert.All(data, jpeg => Assert.True(jpeg[0] == 0xFF && jpeg[1] == 0xD8));
            }
            finally
            {
                service.Shutdown();
            }
        }

        [Fact]
        public void UsbHeadsetGraphSelectsTheHighQualityWaveFormat()
        {
            var service = new DirectoryService();
            service.Run();
            try
            {
                DirectoryDevice device = service.Devices.Single(d => d.Type == DirectoryType.Audio);
                IGraph graph = CreateForDevice(device, "high");
                Assert.Equal(ixroTor.Media.MediaTypes.guidMediaType_Audio, graph.PrimaryType());
                Assert.Equal(ixroTor.Media.MediaTypes.guidMediaSubType_PCMAudio, graph.SecondaryType());
                Assert.Equal(48000, device.MetaData.WaveFormat.SamplesPerSec);
                Assert.Equal(1, device.MetaData.WaveFormat.Channels);
                Assert.Equal(96000, device.MetaData.WaveFormat.AvgBytesPerSec);
                Assert.True(device.IsActive);
                Shutdown(graph);
            }
            finally
            {
                service.Shutdown();
            }
        }
    }
}
