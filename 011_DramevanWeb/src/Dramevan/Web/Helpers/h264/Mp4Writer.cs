/*
 * Builds a video-only QuickTime/MP4 movie from H.264 samples that a DramevanReader pulls out of
 * recorded files, optionally merges audio into it with ffmpeg, and streams the result to an HTTP
 * response. Write starts the reader, whose StartSequence and DeliverSample events fill _samples
 * with one list per sequence, keeping each sequence's samples only from its first key frame on.
 * Its Done event turns those lists into _silentMp4File through GetSilentMp4VideoFile. When every
 * audio path exists, Done also writes temp files to a folder under the log path and muxes them
 * into _tempMovWithAudio. Download must come after Done: it streams the muxed file if there is
 * one, otherwise the in-memory silent movie.
 */
using Dramevan.Storage;
using Dramevan.Utilities;

using CSharp.Library.Log;
using MediaParsers.Mp4Parser;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web;
using System.Linq;
using System.IO.Compression;

namespace Dramevan.Web.Helpers.h264
{
    public partial class Mp4Writer
    {
        /// <summary>
        /// Value of Sample.Type that marks a key frame; such samples open each sequence and are
        /// flagged as key frames when wrapped in Mp4Sample.
        /// </summary>
        private const int SampleTypeIFrame = 1;

        // Movie Header Box
        private DateTime _creationTime;
        private DateTime _modificationTime;
        /// <summary>
        /// Reader timestamps are treated as counts of this many units per second;
        /// GetSilentMp4VideoFile divides by it when rescaling.
        /// </summary>
        private ulong _encodedTimeScale;
        /// <summary>
        /// Used as the video track's timescale, not as a frame count: a timestamp of 10,000,000
        /// encoded units becomes 1001 track units.
        /// </summary>
        private ulong _framesPerSecond;
        /// <summary>
        /// Movie header timescale, 1000 units per second; _durationTotal is expressed in these
        /// units.
        /// </summary>
        private ulong _timeScaleMovie;
        /// <summary>
        /// Span of the movie in _timeScaleMovie units, set by GetSilentMp4VideoFile and reused for
        /// the movie header, the track and the edit list.
        /// </summary>
        private ulong _durationTotal;
        /// <summary>
        /// False after each StartSequence until that sequence delivers its first key frame; samples
        /// arriving before it are dropped.
        /// </summary>
        private bool _firstIFrameReceived;

        /// <summary>
        /// Path of the muxed file produced by Done, or null when there was no audio, no temp
        /// folder, or the mux fell back to the silent file; Download streams and then deletes it.
        /// </summary>
        protected string _tempMovWithAudio;
        /// <summary>
        /// Video-only movie built by Done; null when no samples were kept, in which case Download
        /// writes nothing.
        /// </summary>
        protected Mp4File _silentMp4File;

        /// <summary>
        /// The format only selects the ftyp major brand; the muxed output is always written with a
        /// .mov name.
        /// </summary>
        public enum VideoOutputFormat { MOV, MP4 }

        /// <summary>
        /// One list per sequence started by the reader; DeliverSample appends to the list at
        /// _sampleListIndex.
        /// </summary>
        private List<List<Mp4Sample>> _samples = new List<List<Mp4Sample>>();
        /// <summary>
        /// Stays -1 until the first StartSequence; DeliverSample throws while it is -1.
        /// </summary>
        private int _sampleListIndex = -1;
        private VideoOutputFormat _format;
        /// <summary>
        /// Audio is muxed only if every path exists; the first entry, together with the first video
        /// path, sets the audio offset passed to ffmpeg.
        /// </summary>
        private string[] _audioPaths;
        private string[] _videoPaths;
        /// <summary>
        /// Set by Download and used by StreamFileToClient, so streaming from disk happens only
        /// inside Download.
        /// </summary>
        private HttpResponseBase _response;

        public Mp4Writer()
        {
        }

        /// <summary>
        /// Stores the paths and format and sets the three timescales, then runs a reader over the
        /// video files whose events fill _samples and finally call dramevanReader_Done. Creation
        /// and modification times come from the first video file only, so videoPaths needs at least
        /// one entry or the index throws.
        /// </summary>
        public void Write(string[] videoPaths, string[] audioPaths, VideoOutputFormat format)
        {
            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : started @ {0}", DateTime.Now.ToString()));

            _videoPaths = videoPaths;

            _audioPaths = audioPaths;
            _format = format;
            _creationTime = File.GetCreationTime(videoPaths[0]);
            _modificationTime = File.GetLastWriteTime(videoPaths[0]);
            _encodedTimeScale = 10000000;
            _timeScaleMovie = 1000;
            _framesPerSecond = 1001;
            DramevanReader dramevanReader = new DramevanReader(videoPaths);
            // Handlers are attached before Start so no sequence, sample or completion event is
            // missed.
            dramevanReader.StartSequence += new StartSequenceHandler(dramevanReader_StartSequence);
            dramevanReader.DeliverSample += new DeliverSampleHandler(dramevanReader_DeliverSample);
            dramevanReader.Done += new DoneHandler(dramevanReader_Done);
            dramevanReader.Start();
        }

        /// <summary>
        /// Deletes .mov and .wav files in the mux folder that were created more than six hours ago,
        /// such as empty outputs left after a failed mux. A failure on one file is ignored so the
        /// rest are still tried; a failure to list the folder, including when GetMuxWorkingFolder
        /// returns an empty string, is only logged.
        /// </summary>
        private void CleanupOldTempFiles()
        {
            try
            {
                TimeSpan age = new TimeSpan(6, 0, 0);
                foreach (string tempFile in GetFiles(GetMuxWorkingFolder(), "*.mov|*.wav", SearchOption.TopDirectoryOnly))
                {
                    if (DateTime.UtcNow > (new FileInfo(tempFile).CreationTimeUtc + age))
                    {
                        try
                        {
                            File.Delete(tempFile);
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.LogException(ex, "Mp4Writer CleanupOldTempFiles");
            }
        }

        /// <summary>
        /// Runs Directory.GetFiles once per '|'-separated pattern and concatenates the results, so
        /// "*.mov|*.wav" yields all .mov matches followed by all .wav matches.
        /// </summary>
        private static string[] GetFiles(string sourceFolder, string filters, System.IO.SearchOption searchOption)
        {
            return filters.Split('|').SelectMany(filter => System.IO.Directory.GetFiles(sourceFolder, filter, searchOption)).ToArray();
        }

        /// <summary>
        /// Runs when the reader has delivered everything. It builds the silent movie and, only when
        /// every audio path exists and the temp folder is usable, writes that movie to a temp .mov,
        /// merges the audio into one WAV and has ffmpeg mux both into a third file kept in
        /// _tempMovWithAudio. It tries to delete the two intermediate files whatever happens; the
        /// muxed file is left for Download.
        /// </summary>
        void dramevanReader_Done(List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
        {
            string audioFile = "";
            string tempFile = "";

            try
            {
                // Old temp files are cleared before new ones are written, so the folder does not
                // keep growing across exports.
                CleanupOldTempFiles();

                _silentMp4File = GetSilentMp4VideoFile(sequenceParameters, pictureParameters);
                // No samples means nothing to export; Download will find both results empty and
                // write nothing.
                if (_silentMp4File == null)
                {
                    return;
                }

                string tempMux = "";
                if (DetectAudio())
                {
                    // Actually write temp files if we've got audio and temp mux folder up & running
                    if ((tempMux = GetMuxWorkingFolder()) != String.Empty)
                    {
                        // GUID names keep concurrent exports that share the folder from
                        // overwriting each other's files.
                        tempFile = tempMux + Guid.NewGuid().ToString() + "_silent.mov";
                        using (FileStream fs = new FileStream(tempFile, FileMode.Create))
                        {
                            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Started writing silent mov to temp folder @ {0}", DateTime.Now.ToString()));

                            Mp4Stream mp4Stream = new Mp4Stream(fs);
                            // Boxes are written in the order ftyp, moov, mdat, which is the order
                            // the chunk offsets were computed for.
                            foreach (Mp4Box box in _silentMp4File.Boxes)
                                box.Write(mp4Stream);

                            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Finished writing silent mov to temp folder ({0} bytes), begin writing WAV @ {1}", new FileInfo(tempFile).Length, DateTime.Now.ToString()));
                        }

                        audioFile = tempMux + Guid.NewGuid().ToString() + ".wav";
                        // All audio paths are combined into one WAV so ffmpeg receives a single
                        // audio input.
                        SaveAudioFilesAsSingleWav(_audioPaths, _audioPaths.Length, audioFile);

                        Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Finish writing temp WAV ({0} bytes), begin muxing @ {1}", new FileInfo(audioFile).Length, DateTime.Now.ToString()));

                        _tempMovWithAudio = MuxSilentMovAndWav(tempFile, audioFile, tempMux);
                        // MuxSilentMovAndWav hands back the silent input when muxing produced
                        // nothing; clearing the field makes Download stream the in-memory silent
                        // movie instead, because this temp silent file is deleted below.
                        if (_tempMovWithAudio == tempFile)
                        {
                            _tempMovWithAudio = null;
                        }

                        Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Finish writing temp mux'd file ({0} bytes), begin streaming @ {1}", _tempMovWithAudio != null ? new FileInfo(_tempMovWithAudio).Length : 0, DateTime.Now.ToString()));
                        Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Finished streaming @ {0}", DateTime.Now.ToString()));

                        // Deleting here and again in finally does no harm: File.Delete does not
                        // throw for a path that no longer exists, and anything thrown in finally
                        // is swallowed.
                        File.Delete(tempFile);
                        File.Delete(audioFile);
                    }
                }
            }
            finally
            {
                // Cleanup in the event of an exception part way through
                try { File.Delete(tempFile); } catch (Exception) { }
                try { File.Delete(audioFile); } catch (Exception) { }
            }
        }

        /// <summary>
        /// Must be called after Done has run. It prefers the muxed file, streaming it from disk and
        /// then deleting it; otherwise it writes the silent movie's boxes straight to the response
        /// output stream.
        /// </summary>
        public void Download(HttpResponseBase response)
        {
            _response = response;

            if (_tempMovWithAudio != null)
            {
                // An empty path, which MuxSilentMovAndWav returns when the silent temp file is
                // missing, streams nothing here and still returns.
                if (_tempMovWithAudio.Length > 0)
                {
                    StreamFileToClient(_tempMovWithAudio);
                    System.IO.File.Delete(_tempMovWithAudio);
                }
                Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Finished streaming @ {0}", DateTime.Now.ToString()));
                return;
            }

            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, "Export : No audio file detected or failed to mux audio");
            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Begin streaming @ {0}", DateTime.Now.ToString()));

            if (_silentMp4File == null)
            {
                return;
            }

            Mp4Stream mp4MovieStream = new Mp4Stream(_response.OutputStream);
            foreach (Mp4Box box in _silentMp4File.Boxes)
                box.Write(mp4MovieStream);

            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Finished streaming @ {0}", DateTime.Now.ToString()));
        }

        /// <summary>
        /// Company name from the executing assembly's AssemblyCompanyAttribute, or an empty string
        /// when the attribute is absent.
        /// </summary>
        private string AssemblyCompany
        {
            get
            {
                var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        /// <summary>
        /// Turns the collected samples into a single-track movie. Sequences are laid end to end and
        /// their timestamps rescaled to the 1001 track scale. Each sample is then placed on a fixed
        /// grid of durationPerFrame, with a composition offset equal to how far its Cts lies past
        /// its grid slot. Width and height come from the first SPS, and chunk offsets are made
        /// absolute last, once the moov size is known.
        /// </summary>
        private Mp4File GetSilentMp4VideoFile(List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
        {
            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : DramevanReader delivered all samples @ {0}", DateTime.Now.ToString()));

            Mp4File mp4File = new Mp4File(new Mp4Movie());
            // The only track added below uses id 1, so the next free id is 2.
            mp4File.Movie.MvhdBox.NextTrackId = 2;
            Mp4SyntheticSampleTable sts = new Mp4SyntheticSampleTable();
            ulong baseDts = 0;
            for (int i = 0; i < _samples.Count; i++)
            {
                // Each sequence starts 40000 encoded units after the largest rebased Dts of the
                // previous one: a sequence ending at 1080 makes the next begin at 41080. An empty
                // sequence returns 0, so the following base becomes 40000.
                baseDts = RebaseSamples(_samples[i], baseDts) + 40000;
                foreach (Mp4Sample sample in _samples[i])
                {
                    sts.AddSample(sample);
                }
            }
            // Null tells Done there is nothing to export.
            if (sts.SampleCount == 0)
            {
                return null;
            }

            foreach (Mp4Sample sample in sts.Samples)
            {
                // Rescales from the encoded scale to the track scale with integer division:
                // 10,000,000 becomes 1001 and 400,000 becomes 40 (40.04 truncated).
                sample.Dts = sample.Dts * _framesPerSecond / _encodedTimeScale;
            }
            // Durations are measured between neighbours in presentation (Cts) order, not in table
            // order.
            List<Mp4Sample> sampleList = sts.Samples.OrderBy(sample => sample.Cts).ToList();
            for (int i = 0; i < sampleList.Count - 1; i++)
            {
                Mp4Sample sample = sampleList[i];
                Mp4Sample nextSample = sampleList[i + 1];
                // Two samples with the same Cts give the first a duration of 0.
                sample.Duration = (uint)(nextSample.Cts - sample.Cts);
            }
            // Converts the Cts span from track units to movie units: a span of 2002 gives 2002 *
            // 1000 / 1001 = 2000.
            _durationTotal = (sampleList.Last().Cts - sampleList.First().Cts) * _timeScaleMovie / _framesPerSecond;
            // The last sample has no successor, so it is left out of the average below. At least
            // two samples are needed: with one, this list becomes empty and Last() throws.
            sampleList.RemoveAt(sampleList.Count - 1);
            // Zero-duration samples, such as those sharing a Cts with their successor, are removed
            // from the table itself; sampleList still holds them.
            sts.Samples.RemoveAll(sample => sample.Duration == 0);
            // Average spacing of presentation times: Cts 0, 40, 80 (after dropping a last one at
            // 120) gives 80 / 3 = 26 with integer division.
            ulong durationPerFrame = (sampleList.Last().Cts - sampleList.First().Cts) / (ulong)sampleList.Count;
            // The grid starts at the first table sample's Dts and advances durationPerFrame per
            // sample in table order.
            ulong cts = sts.Samples[0].Dts;
            ulong minCts = cts;
            ulong shiftDelta = 0;
            // Finds shiftDelta, the largest amount by which any Cts falls before its grid slot, so
            // every composition offset below stays non-negative as a uint. Example: start 1000,
            // step 40, Cts 1000, 1080, 1040; the third is 40 before its slot 1080, so shiftDelta
            // is 40.
            foreach (Mp4Sample sample in sts.Samples)
            {
                if (minCts > sample.Cts)
                {
                    ulong delta = minCts - sample.Cts;
                    if (delta > shiftDelta)
                    {
                        shiftDelta = delta;
                    }
                }
                minCts += durationPerFrame;
            }
            // Moving the grid back by shiftDelta keeps every Cts at or after its slot: in the
            // example the slots become 960, 1000, 1040, giving CtsDelta 40, 80, 0.
            minCts = cts - shiftDelta;
            foreach (Mp4Sample sample in sts.Samples)
            {
                sample.CtsDelta = (uint)(sample.Cts - minCts);
                // This is the slot minus the grid start, so decode times become 0,
                // durationPerFrame, twice that and so on (0, 40, 80 in the example).
                sample.Dts = minCts - cts + shiftDelta;
                sample.Duration = (uint)durationPerFrame;
                minCts += durationPerFrame;
            }

            // Smallest Cts of the remaining samples, used as the edit list's media start so
            // playback begins at the earliest presented frame.
            ulong firstCtsWithAudio = sts.Samples.Last().Cts;
            foreach (Mp4Sample sample in sts.Samples)
            {
                if (sample.Cts < firstCtsWithAudio)
                {
                    firstCtsWithAudio = sample.Cts;
                }
            }

            ushort width;
            ushort height;
            // Only the first SPS is parsed, so sequenceParameters must hold at least one entry.
            ParseSequenceParameters(sequenceParameters[0], out width, out height);

            Mp4AvccBox avccBox = new Mp4AvccBox(1, 77, 31, 64, 4,
                                                    sequenceParameters, pictureParameters);
            Mp4Avc1SampleEntry avc1SampleEntry = new Mp4Avc1SampleEntry(width, height, 24, "", avccBox);
            sts.AddSampleDescription(avc1SampleEntry);

            mp4File.Movie.MvhdBox.Duration = _durationTotal;
            mp4File.Movie.MvhdBox.TimeScale = (uint)_timeScaleMovie;
            // The track gets the duration in movie units, timescale 1001 and a media duration
            // converted back, so 2000 becomes 2000 * 1001 / 1000 = 2002. Width and height are
            // stored as 16.16 fixed point, so 1920 becomes 1920 << 16.
            Mp4Track track =
                new Mp4Track(Mp4TrackType.Video, sts, 1, _creationTime, _modificationTime,
                             _durationTotal, (uint)_framesPerSecond, _durationTotal * _framesPerSecond / _timeScaleMovie, "```",
                             (uint)width << 16, (uint)height << 16);
            // One edit spans the whole movie duration, starting at firstCtsWithAudio in media time
            // at rate 1; it is inserted as the trak box's second child.
            Mp4EdtsBox edtsBox = new Mp4EdtsBox();
            edtsBox.AddChild(
                new Mp4ElstBox(
                    new List<Mp4ElstEntry>(
                        new Mp4ElstEntry[] { new Mp4ElstEntry(_durationTotal, (long)firstCtsWithAudio, 1) })));
            track.TrakBox.AddChild(edtsBox, 1);

            mp4File.Movie.Tracks.Add(track);
            track.Attach(mp4File.Movie.MoovBox);

            // The major brand follows the requested format ('qt  ' for MOV, 'isom' for MP4); the
            // compatible brands are the same either way.
            Mp4FtypBox ftypBox = new Mp4FtypBox(_format == VideoOutputFormat.MOV ? Mp4Util.Create("qt  ") : Mp4Util.Create("isom"), 512,
                new uint[] { Mp4Util.Create("qt  "), Mp4Util.Create("mp41"), Mp4Util.Create("avc1") });
            Mp4MdatBoxWriter mdatBox = new Mp4MdatBoxWriter(sts);
            List<ulong> chunkOffsets = track.TrakBox.ChunkOffsets;
            // Chunk offsets from the sample table are shifted by the sizes of ftyp, moov and the
            // mdat header to become file positions. This relies on the box order added below and
            // on moov keeping its size when the offsets are replaced.
            uint mainOffset = ftypBox.Size + mp4File.Movie.MoovBox.Size + (uint)mdatBox.HeaderSize;
            List<ulong> shiftedOffsets = chunkOffsets.ConvertAll(co => co + mainOffset);
            track.TrakBox.ChunkOffsets = shiftedOffsets;
            mp4File.Boxes.Add(ftypBox);
            mp4File.Boxes.Add(mp4File.Movie.MoovBox);
            mp4File.Boxes.Add(mdatBox);

            return mp4File;
        }

        /// <summary>
        /// True only when at least one audio path is given and every one exists on disk; it stops
        /// at the first missing file, logging each file found before it.
        /// </summary>
        private bool DetectAudio()
        {
            // Check that audio is enabled
            bool audioFilesFound = _audioPaths.Length >= 1;

            // Check audio files exist on disk
            if (audioFilesFound)
            {
                for (int i = 0; i < _audioPaths.Length; i++)
                {
                    audioFilesFound = audioFilesFound && File.Exists(_audioPaths[i]);
                    if (!audioFilesFound)
                    {
                        break;
                    }
                    Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Audio file {0} detected", _audioPaths[i]));
                }
            }

            return audioFilesFound;
        }

        /// <summary>
        /// Create a writable folder for mux temp files
        /// </summary>
        private string GetMuxWorkingFolder()
        {
            // The folder is "Temp" under the configured log path; callers treat a returned empty
            // string as "unavailable".
            string tempPath = SiteConfiguration.LogFilePath + "\\Temp\\";

            if (!Directory.Exists(tempPath))
            {
                try
                {
                    // A new folder gets an inheritable Modify rule for the process's Windows
                    // identity, so that account can write and delete the files created in it. Any
                    // failure is only logged, and the existence check below decides the result.
                    System.IO.DirectoryInfo dirInfo = System.IO.Directory.CreateDirectory(tempPath);
                    System.Security.AccessControl.DirectorySecurity directorySecurity = dirInfo.GetAccessControl();
                    directorySecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(System.Security.Principal.WindowsIdentity.GetCurrent().User, System.Security.AccessControl.FileSystemRights.Modify, System.Security.AccessControl.InheritanceFlags.ObjectInherit | System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
                    dirInfo.SetAccessControl(directorySecurity);
                }
                catch (Exception ex)
                {
                    Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Failed to create temp folder : {0} ({1})", tempPath, ex.Message));
                }
            }

            // Checked again because creation may have failed above.
            if (!Directory.Exists(tempPath))
            {
                return String.Empty;
            }

            return tempPath;
        }

        /// <summary>
        /// Returns the path to stream. That is "" when the silent file is missing, and the silent
        /// file itself when the WAV is missing or ffmpeg produced nothing. Otherwise it is a new
        /// .mov in outputFolder holding the video and audio streams copied without re-encoding.
        /// </summary>
        private string MuxSilentMovAndWav(string silentMovFile, string wavFile, string outputFolder)
        {
            // Check files
            if (!File.Exists(silentMovFile))
            {
                return "";
            }
            if (!File.Exists(wavFile))
            {
                return silentMovFile;
            }

            // Create output file name
            string movFile = outputFolder + Guid.NewGuid().ToString() + ".mov";

            // Eagerly create an empty file first, as ffmpeg can take time, and the caller will likely time out before ffmpeg exits
            string exceptionMessage = "";
            try
            {
                // A zero-length file; if it is still empty after ffmpeg exits, the mux counts as
                // failed below.
                using (File.Create(movFile)) { }
            }
            catch (Exception ex)
            {
                exceptionMessage = ex.Message;
            }
            if (File.Exists(movFile))
            {
                Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Pre-created export file {0}", movFile));
            }
            else
            {
                Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Failed to pre-created export file {0} ( {1} )", movFile, exceptionMessage));
            }

            // Build parameters for process
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardError = true;
            startInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory + "bin";
            // ffmpeg.exe is expected in the application's bin folder; if it cannot be started,
            // Process.Start throws and the catch below logs it.
            startInfo.FileName = startInfo.WorkingDirectory + "\\ffmpeg.exe";
            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Starting {0}", startInfo.FileName));

            // Find how many seconds the audio begins before the video ( -ve --> audio begins later )
            double seconds = GetFirstSampleTimestampDiff(_videoPaths[0], _audioPaths[0]) * -1;
            // en-US formatting keeps the decimal separator a period, such as 1.5 rather than 1,5,
            // whatever the server culture.
            CultureInfo provider = new CultureInfo("en-US");
            // -y lets ffmpeg overwrite the pre-created empty file.
            startInfo.Arguments = string.Format(provider, "-y -i \"{0}\" -itsoffset {1} -i \"{2}\" -vcodec copy -acodec copy \"{3}\"",
                silentMovFile,
                seconds,
                wavFile,
                movFile
            );
            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Arguments : {0}", startInfo.Arguments));


            // Start process
            try
            {
                Process exeProcess = Process.Start(startInfo);

                // Read stdout until ffmpeg exits ( timing sensitive )
                string stdout = exeProcess.StandardError.ReadToEnd();
                if (stdout != null)
                {
                    Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Output from ffmpeg.exe ({0})", stdout));
                }

                exeProcess.WaitForExit();
                Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Mux process completed"));
            }
            catch (Exception ex)
            {
                Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Process exception ! ({0})", ex.Message));
            }

            // Pass back if muxed file exists
            string movFileToStreamToClient = File.Exists(movFile) && new FileInfo(movFile).Length > 0 ? movFile : silentMovFile;
            if (movFileToStreamToClient.CompareTo(movFile) != 0)
            {
                Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : Failed to mux audio and video"));
            }
            return movFileToStreamToClient;
        }

        /// <summary>
        /// Copies the file to the response in 512 KB reads, flushing after each so the client
        /// receives data while the file is still being read. Errors, including a client that has
        /// gone, are logged and not rethrown.
        /// </summary>
        private void StreamFileToClient(string filename)
        {
            try
            {
                using (FileStream fileInput = new FileStream(filename, FileMode.Open))
                {
                    long totalBytes = 0;
                    int bytesPerIteration = 512 * 1024;
                    byte[] data = new byte[bytesPerIteration];
                    int bytesRead;
                    while ((bytesRead = fileInput.Read(data, 0, data.Length)) > 0)
                    {
                        totalBytes += bytesRead;
                        _response.OutputStream.Write(data, 0, bytesRead);
                        _response.Flush();

                        // Logs only when the running total is an exact multiple of 5000 full reads
                        // (2,621,440,000 bytes), which holds only while every read fills the
                        // buffer.
                        if ((totalBytes % (5000 * bytesPerIteration)) == 0)
                        {
                            Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : wrote {0} bytes to output stream", totalBytes));
                        }
                    }
                    Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : wrote {0} bytes to output stream", totalBytes));
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.LogTrace(LogFilter.LOGFILTER_PLAYBACK, String.Format("Export : exception whilst streaming mov to client ({0})", ex.Message));
            }
        }

        /// <summary>
        /// Reads count bits and throws if any is set; used for reserved bits that must be zero.
        /// </summary>
        private void CheckZeroes(BitStream br, int count)
        {
            bool[] result = br.GetBits(count);
            for (int i = 0; i < count; i++)
            {
                if (result[i])
                {
                    throw new Exception(string.Format("field error - {0} bits should be 0", count));
                }
            }
        }

        /// <summary>
        /// Decodes an unsigned Exp-Golomb value: count the zero bits before the first 1, read that
        /// many suffix bits, and return 2^zeros + suffix - 1. For 00111 there are two zeros, so
        /// value is 4, and suffix 11 is 3, giving 6; a lone 1 gives 0. A null bit throws.
        /// </summary>
        private uint ReadUInt32(BitStream br)
        {
            int leadingZeros = 0;
            int value = 1;
            bool? bitVal;
            while (true)
            {
                bitVal = br.GetBit();
                if (!bitVal.HasValue)
                {
                    throw new Exception("Illegal exp golomb formatted value!");
                }
                if (bitVal.Value)
                {
                    break;
                }
                leadingZeros++;
                value <<= 1;
            }
            bool[] bitValues = br.GetBits(leadingZeros);
            return (uint)value + BitConverter.ToUInt32(BitByteConverter.GetBytes(bitValues, 4), 0) - 1;
        }

        /// <summary>
        /// Maps the unsigned code to a signed value: odd codes are positive and even codes
        /// negative, so 1, 2, 3, 4 give 1, -1, 2, -2, and 0 gives 0.
        /// </summary>
        private int ReadInt32(BitStream br)
        {
            uint codeNum = ReadUInt32(br);
            if ((codeNum & 1) == 0)
            {
                codeNum >>= 1;
                return 0 - (int)codeNum;
            }
            return (int)((codeNum + 1) >> 1);
        }

        /*
          0         0 u(8)
          1         1 u(8)
          2         constraint_set0_flag u(1) | constraint_set1_flag u(1) | constraint_set2_flag u(1) | constraint_set3_flag u(1) | reserved_zero_4bits /* equal to 0 * / u(4)
          3         level_idc u(8)
          4..n      seq_parameter_set_id ue(v)
          seq_parameter_set_id specifies the sequence parameter set that is referred to by the picture parameter set. The value of seq_parameter_set_id shall be in the range of 0 to 31, inclusive.

          when profile_idc is equal to 100 or 110 or 122 or 244 or 44 or 83 or 86 or 118 or 128, the following applies:
              chroma_format_idc ue(v)              if chroma_format_idc is equal to 3, for arbitrary pictures sampled in 4:4:4 chroma format, respectively
              seperate_colour_plane_flag  u(1)     0 indicates that the three colour components of the 4:4:4 chroma format are coded separately.
              bit_depth_luma_minus8 ue(v)          specifies the bit depth of the samples of the luma array and the value of the luma quantisation parameter range offset QpBdOffsetY
              bit_depth_chroma_minus8 ue(v)        specifies the bit depth of the samples of the chroma arrays and the value of the chroma quantisation parameter range offset QpBdOffsetC
              qpprime_y_zero_transform_bypass_flag u(1)
              seq_scaling_matrix_present_flag      u(1)
              for i = 0 to (chroma_format_idc != 3) ? 8 : 12
                  seq_scaling_list_present_flag[i] u(1)
                  if (seq_scaling_list_present_flag[i])
                      if (i < 6)
                          scaling_list(ScalingList4x4[i],16, UseDefaultScalingMatrix4x4Flag[i])
                      else
                          scaling_list(ScalingList8x8[i - 6], 64, UseDefaultScalingMatrix8x8Flag[i - 6])

                  log2_max_frame_num_minus4 ue(v)
                  pic_order_cnt_type ue(v)
                  if (pic_order_cnt_type == 0)
                      log2_max_pic_order_cnt_lsb_minus4  ue(v)
                  else if (pic_order_cnt_type == 1)
                      delta_pic_order_always_zero_flag  u(1)
                      offset_for_non_ref_pic  se(v)
                      offset_for_top_to_bottom_field  se(v)
                      num_ref_frames_in_pic_order_cnt_cycle  ue(v)
                      for (i = 0; i < num_ref_frames_in_pic_order_cnt_cycle; i++)
                          offset_for_ref_frame[ i ]  se(v)
                  max_num_ref_frames  ue(v)
                  gaps_in_frame_num_value_allowed_flag  u(1)
                  pic_width_in_mbs_minus1  ue(v)
                  pic_height_in_map_units_minus1  ue(v)
                  frame_mbs_only_flag  u(1)
                  if (!frame_mbs_only_flag)
                      mb_adaptive_frame_field_flag  u(1)
                      direct_8x8_inference_flag  u(1)
                      frame_cropping_flag  u(1)
                      if (frame_cropping_flag)
                          frame_crop_left_offset  ue(v)
                          frame_crop_right_offset  ue(v)
                          frame_crop_top_offset  ue(v)
                          frame_crop_bottom_offset  ue(v)
                          vui_parameters_present_flag  u(1)
                          if (vui_parameters_present_flag)
                              vui_parameters()
        */
        private void ParseSequenceParameters(byte[] sp, out ushort width, out ushort height)
        {
            // Walks the SPS bit by bit only to reach the size fields. Earlier fields are read and
            // discarded because Exp-Golomb fields have no fixed width, and nothing after
            // vui_parameters_present_flag is read.
            BitStream br = new BitStream(sp);
            // The byte before profile_idc in the layout above.
            byte firstByte = BitByteConverter.GetByte(br.GetBits(8));
            byte profile_idc = BitByteConverter.GetByte(br.GetBits(8));
            // The four constraint_set flags.
            br.GetBit();
            br.GetBit();
            br.GetBit();
            br.GetBit();
            CheckZeroes(br, 4);
            byte level = BitByteConverter.GetBytes(br.GetBits(8), 1).First();
            ReadUInt32(br); //id
            // Chroma, bit depth and scaling fields are read only for profile_idc 100, 110, 122 or
            // 144; other profiles go straight to log2_max_frame_num_minus4.
            switch (profile_idc)
            {
                case 100:
                case 110:
                case 122:
                case 144:
                    //high profiles
                    uint chroma_format_idc = ReadUInt32(br);
                    // chroma_format_idc 3 adds separate_colour_plane_flag.
                    if (chroma_format_idc == 3)
                    {
                        br.GetBit();
                    }
                    /*bit_depth_luma_minus8*/
                    ReadUInt32(br); /*bit_depth_chroma_minus8*/
                    ReadUInt32(br);
                    br.GetBit();
                    bool? seq_scaling_matrix_present_flag = br.GetBit();
                    // Eight list flags are read whatever the chroma format; lists 0 to 5 have 16
                    // entries and lists 6 and 7 have 64.
                    if (seq_scaling_matrix_present_flag.Value)
                    {
                        uint imax = 8;
                        for (uint i = 0; i < imax; i++)
                        {
                            bool? seq_scaling_list_present_flag = br.GetBit();
                            if (seq_scaling_list_present_flag.Value)
                            {
                                {
                                    //scaling_list
                                    //useDefaultScalingMatrixFlag
                                    int lastScale = 8; int nextScale = 8; int deltaScale = 1;
                                    int value = 0;
                                    int sizeOfScalingList = (i < 6 ? 16 : 64);
                                    for (int j = 0; j < sizeOfScalingList; j++)
                                    {
                                        // Deltas are read only while nextScale is non-zero; once
                                        // it reaches 0 the remaining entries repeat lastScale and
                                        // use no bits. Example: lastScale 8 and delta -8 give (8 -
                                        // 8 + 256) % 256 = 0.
                                        if (nextScale != 0)
                                        {
                                            deltaScale = ReadInt32(br);
                                            nextScale = (lastScale + deltaScale + 256) % 256;
                                        }
                                        value = ((nextScale == 0) ? lastScale : nextScale);
                                        lastScale = value; //ScalingList[j]
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            ReadUInt32(br); //log2_max_frame_num_minus4

            // Type 0 adds one field, type 1 adds a flag and a counted list, and other types add
            // nothing here.
            uint pic_order_cnt_type = ReadUInt32(br);
            if (pic_order_cnt_type == 0)
            {
                ReadUInt32(br); //log2_max_pic_order_cnt_lsb_minus4
            }
            else if (pic_order_cnt_type == 1)
            {
                br.GetBit();
                uint imax = ReadUInt32(br);
                for (uint i = 0; i < imax; i++)
                {
                    ReadInt32(br);
                }
            }
            ReadUInt32(br); //max_num_ref_frames
            br.GetBit();    //gaps_in_frame_num_value_allowed_flag

            uint pic_width_in_mbs_minus1 = ReadUInt32(br);    //pic_width_in_mbs_minus1
            uint pic_height_in_map_units_minus1 = ReadUInt32(br);    //pic_height_in_map_units_minus1

            // Width is macroblocks times 16: pic_width_in_mbs_minus1 of 119 gives 1920.
            uint frame_width = (uint)((pic_width_in_mbs_minus1 + 1) * 16);

            bool? frame_mbs_only_flag = br.GetBit();
            // Height doubles when frame_mbs_only_flag is 0: map units minus 1 of 67 with the flag
            // set gives 68 * 16 = 1088, and 33 with it clear gives 34 * 2 * 16 = 1088.
            uint frame_height_in_mbs = (uint)((2 - (frame_mbs_only_flag.Value ? 1 : 0)) * (pic_height_in_map_units_minus1 + 1) * 16);

            if (!frame_mbs_only_flag.Value)
            {
                br.GetBit();    //mb_adpative_frame_field_flag
            }
            br.GetBit();    //direct_8x8_inference_flag

            bool? frame_cropping_flag = br.GetBit();    //frame_cropping _flag
            // Crop offsets are consumed but not subtracted, so the reported size is the coded
            // size, such as 1088 rows.
            if (frame_cropping_flag.Value)
            {
                ReadUInt32(br);   //frame_crop_left_offset
                ReadUInt32(br);   //frame_crop_right_offset
                ReadUInt32(br);   //frame_crop_top_offset
                ReadUInt32(br);   //frame_crop_bottom_offset
            }

            br.GetBit(); //vui_parameters_present_flag
            width = (ushort)frame_width;
            height = (ushort)frame_height_in_mbs;
        }

        /// <summary>
        /// Shifts one sequence's Dts values so the smallest becomes baseDts, and returns the
        /// largest shifted Dts, or 0 for an empty list. Example: Dts 500, 540, 580 with base 1000
        /// become 1000, 1040, 1080, and 1080 is returned.
        /// </summary>
        private ulong RebaseSamples(List<Mp4Sample> samples, ulong baseDts)
        {
            // Find min dts in samples
            ulong? minCts = null;
            foreach (Mp4Sample sample in samples)
            {
                if (!minCts.HasValue || sample.Dts < minCts.Value)
                {
                    minCts = sample.Dts;
                }
            }

            // Rebase dts with min dts
            ulong? currCts = null;
            if (minCts.HasValue)
            {
                foreach (Mp4Sample sample in samples)
                {
                    sample.Dts -= minCts.Value;
                    sample.Dts += baseDts;

                    if (!currCts.HasValue || sample.Dts > currCts.Value)
                    {
                        currCts = sample.Dts;
                    }
                }
            }

            // Return total dts of all these samples
            if (!currCts.HasValue)
            {
                return 0;
            }
            return currCts.Value;
        }

        #region DramevanReader implementation

        /// <summary>
        /// Called by the reader for each sample. It wraps the sample's location in fs (offsets and
        /// sizes) in an Mp4Sample and appends it to the current sequence's list, together with its
        /// start time and whether it is a key frame.
        /// </summary>
        private void dramevanReader_DeliverSample(Sample sample, FileStream fs, List<long> offsets, List<int> sizes)
        {
            // Close infinite download loop if client has finished
            HttpContext context = HttpContext.Current;
            // HttpContext.Current is null when no request is attached, so the disconnect check
            // runs only inside a request; Response.End stops work once the client has gone.
            if (context != null)
            {
                if (!context.Response.IsClientConnected)
                {
                    context.Response.End();
                }
            }

            if (_sampleListIndex == -1)
            {
                throw new Exception("Not ready to deliver samples. Sequence not started.");
            }

            // Drop consecutive samples if we've yet to find & transmit a key I frame
            if (_firstIFrameReceived || sample.Type == SampleTypeIFrame)
            {
                Mp4Sample mp4Sample = new Mp4Sample(new Mp4Stream(fs), offsets, sizes,
                                                    0, 0, sample.Start, 0, sample.Type == SampleTypeIFrame);
                _samples[_sampleListIndex].Add(mp4Sample);
            }

            // Ready to receive non-key I-frames ?
            if (!_firstIFrameReceived && sample.Type == SampleTypeIFrame)
            {
                _firstIFrameReceived = true;
            }
        }

        /// <summary>
        /// Called at each new sequence: it opens a fresh list and requires a new key frame before
        /// samples are kept, so every non-empty list in _samples starts with a key frame.
        /// </summary>
        private void dramevanReader_StartSequence()
        {
            _sampleListIndex++;
            _samples.Add(new List<Mp4Sample>());

            // Wait for next key I-frame
            _firstIFrameReceived = false;
        }
        #endregion
    }
}
