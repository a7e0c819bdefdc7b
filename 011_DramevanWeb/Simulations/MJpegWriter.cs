using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using CSharp.Library.Enums;
using CSharp.Library.Log;
using Dramevan.Storage;
using Dramevan.Web.Helpers.VideoWriter;

namespace Dramevan.Web.Helpers.MJpeg
{
    /// <summary>
    /// Export of MJPEG recordings (ExportVideoWriter's writer for them): the JPEG frames that the DramevanReader delivers are
    /// gathered in a temporary file, then ffmpeg puts them unchanged (-c:v copy) into a .mov/.mp4 at the frame rate of their
    /// timestamps, with the PC audio's MP3s as its sound, which Download streams to the client.
    /// </summary>
    public class MJpegWriter
    {
        private string[] _videoPaths;
        private string[] _audioPaths;
        private ExportVideoWriter.VideoOutputFormat _format;
        private byte[] _privateData;
        private string _framesFile;
        private FileStream _frames;
        private readonly List<ulong> _starts = new List<ulong>();
        private string _movFile;

        public void SetProperties(string[] videoPaths, string[] audioPaths, ExportVideoWriter.VideoOutputFormat format)
        {
            _videoPaths = videoPaths;
            _audioPaths = audioPaths;
            _format = format;
        }

        /// <summary>The media type of the recording (its frame size and rate).</summary>
        public void InitializePrivateData(byte[] privateData)
        {
            _privateData = privateData;
        }

        public void StartSequence()
        {
            if (_frames == null)
            {
                _framesFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mjpeg");
                _frames = File.Create(_framesFile);
            }
        }

        public void DeliverSample(Sample sample, FileStream fs, List<long> offsets, List<int> sizes)
        {
            var buffer = new byte[64 * 1024];
            var position = fs.Position; // where the reader goes on reading its pages
            for (int i = 0; i < offsets.Count; i++)
            {
                fs.Seek(offsets[i], SeekOrigin.Begin);
                for (int left = sizes[i]; left > 0;)
                {
                    int read = fs.Read(buffer, 0, Math.Min(buffer.Length, left));
                    if (read <= 0)
                        throw new EndOfStreamException("Frame data past the end of " + fs.Name);
                    _frames.Write(buffer, 0, read);
                    left -= read;
                }
            }
            fs.Position = position;
            _starts.Add(sample.Start);
        }

        public void Done()
        {
            if (_frames == null)
                return;
            _frames.Close();
            try
            {
                if (_starts.Count == 0)
                    return;
                // frames per second from the timestamps (100 ns units) of the first and the last frame
                double seconds = (_starts[_starts.Count - 1] - _starts[0]) / 1e7;
                double fps = _starts.Count > 1 && seconds > 0 ? (_starts.Count - 1) / seconds : 25;
                _movFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + (_format == ExportVideoWriter.VideoOutputFormat.MOV ? ".mov" : ".mp4"));
                var ffmpeg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin", "ffmpeg.exe");
                // the sound: the PC audio's MP3s one after the other (ffmpeg reads no .dramevan)
                var audio = _audioPaths.Where(p => p.EndsWith(".mp3") && File.Exists(p)).ToArray();
                var sound = audio.Length == 0 ? "" : string.Concat(audio.Select(p => " -i \"" + p + "\"")) + " -filter_complex \"" +
                    string.Concat(audio.Select((p, i) => "[" + (i + 1) + ":a]")) + "concat=n=" + audio.Length + ":v=0:a=1[a]\" -map 0:v -map \"[a]\" -c:a aac";
                var startInfo = new ProcessStartInfo(File.Exists(ffmpeg) ? ffmpeg : "ffmpeg",
                    string.Format(CultureInfo.InvariantCulture, "-y -loglevel error -f mjpeg -framerate {0:0.###} -i \"{1}\"{3} -c:v copy \"{2}\"", fps, _framesFile, _movFile, sound))
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true
                };
                using (var process = Process.Start(startInfo))
                {
                    string errors = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : ffmpeg failed (" + errors + ")");
                        _movFile = null;
                    }
                }
            }
            finally
            {
                File.Delete(_framesFile);
            }
        }

        public void Download(HttpResponseBase response)
        {
            if (_movFile == null)
                return;
            try
            {
                using (var mov = File.OpenRead(_movFile))
                    mov.CopyTo(response.OutputStream);
                response.Flush();
            }
            finally
            {
                File.Delete(_movFile);
            }
        }
    }
}
