using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Dramevan.Storage;
using Dramevan.Utilities;
using PrivoVio.Feed.Playback;
using PrivoVio.Helpers;
using PrivoVio.Model;
using Xunit;

namespace PrivoVio.Tests
{
    /// <summary>The debrief player's reader of recorded media: index and data pages of a recording, as the server's
    /// playback feed (Feed/Playback/PlaybackSource.ashx) serves them, made into timed samples.</summary>
    [Collection("PrivoVio")]
    public class PlaybackTests
    {
        private const int PageSize = 65536;
        private static readonly Guid Mjpeg = ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG;
        private static readonly ulong[] FrameTimes = { 0, 400000, 800000, 1200000, 1600000 };

        private static byte[] Frame(int i)
        {
            return Enumerable.Range(0, 100 + i).Select(b => (byte)(b + i)).ToArray();
        }

        /// <summary>A segment: stream, type, sequence, size (with the 4-byte trailer), data.</summary>
        private static void Segment(BinaryWriter w, uint stream, byte[] data)
        {
            w.Write(stream);
            w.Write(0u);
            w.Write(0u);
            w.Write((uint)(16 + data.Length + 4));
            w.Write(data);
            w.Write(0u);
        }

        /// <summary>The recording: page 0 is the index (file description, the stream's description, the index entries
        /// timestamp to page); pages 1 and 2 hold the frames, each a sample header and its bytes.</summary>
        private static byte[] Recording()
        {
            var pages = new List<byte[]>();
            using (var index = new MemoryStream(new byte[PageSize]))
            using (var w = new BinaryWriter(index))
            {
                w.Write(Guid.NewGuid().ToByteArray());
                w.Write((uint)PageSize);
                index.Position = 4096;
                Segment(w, 1, ixroTor.Media.MediaTypes.guidMediaType_Video.ToByteArray().Concat(Mjpeg.ToByteArray()).ToArray());
                var entries = new MemoryStream();
                var e = new BinaryWriter(entries);
                e.Write(FrameTimes[0]); e.Write(0u); e.Write(1u);
                e.Write(FrameTimes[3]); e.Write(3u); e.Write(2u);
                Segment(w, 1, entries.ToArray());
                pages.Add(index.ToArray());
            }
            foreach (var frames in new[] { new[] { 0, 1, 2 }, new[] { 3, 4 } })
            {
                using (var page = new MemoryStream(new byte[PageSize]))
                using (var w = new BinaryWriter(page))
                {
                    var samples = new MemoryStream();
                    var s = new BinaryWriter(samples);
                    foreach (var i in frames)
                    {
                        s.Write(FrameTimes[i]); s.Write(400000u); s.Write((ushort)0); s.Write((ushort)0); s.Write((uint)Frame(i).Length);
                        s.Write(Frame(i));
                    }
                    Segment(w, 1, samples.ToArray());
                    pages.Add(page.ToArray());
                }
            }
            return pages.SelectMany(p => p).ToArray();
        }

        /// <summary>The playback feed: the requested pages of the recording, each behind a page header carrying the
        /// request's session, then "no more data" past the end and "end of stream".</summary>
        private static Action<HttpListenerContext> PlaybackFeed(string folder)
        {
            return context =>
            {
                var query = context.Request.QueryString;
                var recording = File.ReadAllBytes(Path.Combine(folder, query["file"]));
                var session = int.Parse(query["session"]);
                var isIndex = query["action"] == "request_index";
                var output = new MemoryStream();
                foreach (var page in query["pages"].Split(',').Select(int.Parse))
                {
                    var offset = (long)page * PageSize;
                    if (page == 0 && !isIndex || offset >= recording.Length)
                    {
                        Message.Write(output, (byte)PlaybackCommands.ReportNoMoreData, new byte[0]);
                        break;
                    }
                    var header = new PageHeader { PageId = page, SessionId = session, Size = PageSize };
                    var payload = header.GetBytes().Concat(recording.Skip((int)offset).Take(PageSize)).ToArray();
                    Message.Write(output, (byte)(isIndex ? PlaybackCommands.ReportIndexPage : PlaybackCommands.ReportDataPage), payload);
                    if (isIndex)
                        break;
                }
                Message.Write(output, (byte)PlaybackCommands.ReportEndOfStream, new byte[0]);
                TestServer.Write(context, output.ToArray(), "application/octet-stream");
            };
        }

        private static void Until(Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < until, "the reader did not get there");
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void TheRecordingIsReadIntoTimedSamplesFromTheStartAndFromASeek()
        {
            var folder = Path.Combine(Path.GetTempPath(), "privovio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "rec1"), Recording());
            using (var server = new TestServer(PlaybackFeed(folder)))
            {
                App.Configure(App.ParseInitParams("rootUri=" + server.Root));
                var samples = new List<MediaSample>();
                var reader = new StorageReader(1, new DiagnosticsTracer(), s => { lock (samples) samples.Add(s); }, p => { }, PlayerType.Video);
                List<StreamDescription> streams = null;
                reader.RaiseStreamDescriptions += (s, e) => streams = e.Descriptions;
                reader.SetMasterUri(new Uri(server.Root + "Feed/Playback/PlaybackSource.ashx?files=rec1&start=0"));

                var opened = new ManualResetEvent(false);
                reader.BeginStreaming(0, r => opened.Set(), null);
                Assert.True(opened.WaitOne(10000), "the index was not read");
                Assert.Equal(Mjpeg, streams.Single().Secondary);
                Until(() => reader.Queue.Enqueued >= 5);
                for (var i = 0; i < 5; i++)
                    reader.GenerateSamples();
                Until(() => { lock (samples) return samples.Count >= 5; });
                Assert.Equal(FrameTimes, samples.Select(s => s.Sample.Start).ToArray());
                Assert.Equal(Frame(4), samples[4].FrameData);
                Assert.True(samples[0].IsFirst);

                // a seek reads from the page that holds the time and drops what was queued
                samples.Clear();
                opened.Reset();
                reader.BeginStreaming(FrameTimes[3], r => opened.Set(), null);
                Assert.True(opened.WaitOne(10000), "the seek did not open");
                Until(() => reader.Queue.Enqueued >= 2);
                reader.GenerateSamples();
                Until(() => { lock (samples) return samples.Count >= 1; });
                Assert.Equal(FrameTimes[3], samples[0].Sample.Start);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AnOpenPastTheEndOfTheRecordingCompletesWithAnError()
        {
            var folder = Path.Combine(Path.GetTempPath(), "privovio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "rec1"), Recording());
            using (var server = new TestServer(PlaybackFeed(folder)))
            {
                App.Configure(App.ParseInitParams("rootUri=" + server.Root));
                var reader = new StorageReader(1, new DiagnosticsTracer(), s => { }, p => { }, PlayerType.Video);
                reader.SetMasterUri(new Uri(server.Root + "Feed/Playback/PlaybackSource.ashx?files=rec1&start=0"));

                var opened = new ManualResetEvent(false);
                var result = reader.BeginStreaming(FrameTimes[4] * 10, r => opened.Set(), null);
                Assert.True(opened.WaitOne(10000), "the open did not complete");
                Assert.Throws<AsyncException>(() => AsyncResult.GetResult(result));
            }
            Directory.Delete(folder, true);
        }
    }
}
