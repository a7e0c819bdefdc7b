using System;
using System.IO;
using Dramevan.Storage;
using Dramevan.Web.Helpers;
using PrivoVio.Feed.Playback;
using Unity;

namespace Dramevan.Web.Feed.Playback
{
    /// <summary>
    /// Serves the pages of a .dramevan recording (a recording id of the database):
    /// page 0 as ReportIndexPage, pages 1.. as ReportDataPage, each behind a PageHeader (page, session, size);
    /// ReportNoMoreData for the first page past the end of the file, then ReportEndOfStream, and the streamer closes.
    /// </summary>
    public class RecordingPlaybackSource : IPlaybackSource
    {
        public IAsyncResult RequestPages(HttpResponseStreamer streamer, string file, int[] pageNumbers, int size, int session, string ssxPath)
        {
            try
            {
                var path = RecordingPath(file, ssxPath);
                if (path != null && File.Exists(path))
                {
                    using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        var pageSize = (int)new FileDescription(Read(stream, 0, FileDescription.Length), 0).PageSize;
                        foreach (var pageNumber in pageNumbers)
                        {
                            var offset = (long)pageNumber * pageSize;
                            if (offset + pageSize > stream.Length)
                            {
                                streamer.BeginWrite((byte)PlaybackCommands.ReportNoMoreData, BitConverter.GetBytes(pageNumber), null, null);
                                break;
                            }
                            var header = new PageHeader { PageId = pageNumber, SessionId = session, Size = pageSize };
                            var data = new byte[PageHeader.Length + pageSize];
                            Buffer.BlockCopy(header.GetBytes(), 0, data, 0, PageHeader.Length);
                            Buffer.BlockCopy(Read(stream, offset, pageSize), 0, data, PageHeader.Length, pageSize);
                            var command = pageNumber == 0 ? PlaybackCommands.ReportIndexPage : PlaybackCommands.ReportDataPage;
                            streamer.BeginWrite((byte)command, data, null, null);
                        }
                    }
                }
                return streamer.BeginWrite((byte)PlaybackCommands.ReportEndOfStream, new byte[0], x => streamer.Close(), null);
            }
            catch (Exception e)
            {
                LoggerManager.LogException(e);
                streamer.Close();
                return null;
            }
        }

        private static string RecordingPath(string file, string ssxPath)
        {
            Guid recordingId;
            if (!Guid.TryParse(file, out recordingId))
                return null;
            return Bootstrapper.Container.Resolve<ISimulationManager>().GetRecordingPathAndFileName(recordingId);
        }

        private static byte[] Read(Stream stream, long offset, int count)
        {
            var buffer = new byte[count];
            stream.Position = offset;
            var read = 0;
            int n;
            while (read < count && (n = stream.Read(buffer, read, count - read)) > 0)
                read += n;
            return buffer;
        }
    }
}
