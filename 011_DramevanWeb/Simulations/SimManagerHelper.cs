using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using CSharp.Library.Enums;
using CSharp.Library.Log;
using Dramevan.Repositories;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers.Zip;
using Dramevan.Web.JsonModel;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// The background SSX export of SimManagerController: the simulation is zipped into the working directory's Export
    /// folder while the page polls its progress (GetExportStatus).
    /// </summary>
    public static class SimManagerHelper
    {
        private static readonly ConcurrentDictionary<Guid, UploadInfo> _uploads = new ConcurrentDictionary<Guid, UploadInfo>();

        /// <summary>
        /// Announces the server to the SimView beacon before an export: its id (the hardware id its simulations carry as
        /// ServerId; empty without one) and its address, which the viewer under SimMan asks the beacon for to play the recordings.
        /// </summary>
        public static void AdvertizeToBeacon()
        {
            Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "SimManager: advertizing " + SiteConfiguration.ServerName);
            var address = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute("~/");
            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    client.UploadString(SiteConfiguration.SimViewBeaconLink, "ServerId=" + LicenseHelper.GetHardwareId() + "&Address=" + Uri.EscapeDataString(address));
                }
            }
            catch (WebException e)
            {
                LoggerManager.LogException(e);
            }
        }

        public static void ExportSsx(Guid id, Guid uploadId, IUnitOfWork unitOfWork, ISimulationManager simulationManager)
        {
            var info = new UploadInfo { progressText = "Exporting" };
            _uploads[uploadId] = info;

            var simulation = unitOfWork.Simulation.Get(x => x.Id == id, null, "Files", "Recordings").Single();
            long total = simulation.Recordings.Sum(r => Length(r.PathAndFilename)) + simulation.Files.Sum(f => Length(f.ServerPath));
            var folder = Path.Combine(SiteConfiguration.WorkingDirectory(unitOfWork), "Export");
            var ssxPath = Path.Combine(folder, id + ".ssx");

            Task.Factory.StartNew(() =>
            {
                try
                {
                    Directory.CreateDirectory(folder);
                    using (var taskUnitOfWork = new UnitOfWork())
                    using (var file = new ProgressStream(File.Create(ssxPath), written => info.percentage = total == 0 ? 100 : (int)Math.Min(100, written * 100 / total)))
                    {
                        string name;
                        new ZipHandler(taskUnitOfWork).StreamSimulationZip(id, out name, file);
                    }
                    info.percentage = 100;
                    info.redirectUrl = "/Simulation/Index";
                }
                catch (Exception e)
                {
                    LoggerManager.LogException(e);
                    info.failed = true;
                    info.progressText = e.Message;
                }
                info.done = true;
            });
        }

        public static bool TryGetUploadStatus(Guid uploadId, out UploadInfo info)
        {
            return _uploads.TryGetValue(uploadId, out info);
        }

        private static long Length(string path)
        {
            return File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        /// <summary>Counts the bytes written through it.</summary>
        private class ProgressStream : Stream
        {
            private readonly Stream _inner;
            private readonly Action<long> _progress;
            private long _written;

            public ProgressStream(Stream inner, Action<long> progress)
            {
                _inner = inner;
                _progress = progress;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                _inner.Write(buffer, offset, count);
                _written += count;
                _progress(_written);
            }

            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { return _written; } }
            public override long Position { get { return _written; } set { throw new NotSupportedException(); } }
            public override void Flush() { _inner.Flush(); }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    _inner.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
