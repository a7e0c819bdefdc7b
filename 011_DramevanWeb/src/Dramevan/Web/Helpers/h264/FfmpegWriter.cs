/*
 * Builds a downloadable H.264 movie from a set of recorded video files and optional audio files.
 * Done strips each video file's header page (and the first 36 bytes of the next page) and appends
 * the rest to one raw .h264 file in a temp folder. When every audio file exists, they are merged
 * into one WAV through the native library and ffmpeg.exe muxes it with the raw stream. Otherwise
 * ffmpeg only rewraps the video. Download then streams whichever result was produced to the HTTP
 * response and deletes it, so the order is SetProperties, Done, Download. A second path collects
 * samples in memory: StartSequence opens a list, DeliverSample fills it from the first keyframe
 * on, and GetSilentMp4VideoFile turns all lists into an Mp4File whose frame size comes from the
 * first SPS.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web;
using Dramevan.Storage;
using Dramevan.Utilities;
using Dramevan.Web.Helpers.VideoWriter;
using CSharp.Library.Enums;
using MediaParsers.Mp4Parser;

namespace Dramevan.Web.Helpers.h264
{
    /// <summary>
    /// Sample lists grow with each StartSequence for the life of an instance and are never cleared
    /// here.
    /// </summary>
    public class FfmpegWriter
    {
        
        /// <summary>
        /// Taken from the first video file in SetProperties and written into the track header.
        /// </summary>
        DateTime _creationTime;
        DateTime _modificationTime;
        /// <summary>
        /// Ticks per second of incoming sample Dts values; with 10,000,000, one second is
        /// 10,000,000.
        /// </summary>
        ulong _encodedTimeScale;
        /// <summary>
        /// Used as the track timescale and as the numerator when Dts values are rescaled from
        /// _encodedTimeScale.
        /// </summary>
        ulong _framesPerSecond;
        /// <summary>
        /// Movie header timescale; _durationTotal is expressed in these units.
        /// </summary>
        ulong _timeScaleMovie;
        ulong _durationTotal;

        /// <summary>
        /// Per-sequence gate: until a Type 1 sample arrives, delivered samples are dropped;
        /// StartSequence resets it.
        /// </summary>
        bool _firstIFrameReceived;

        /// <summary>
        /// Null until Done muxes audio; Download prefers this over _silentMp4File when it is
        /// non-null.
        /// </summary>
        protected string _tempMovWithAudio;
        public string TempMovWithAudio
        {
            get { return _tempMovWithAudio; }
        }
        protected string _silentMp4File;
        /// <summary>
        /// One list per StartSequence call; _sampleListIndex points at the last one and stays -1
        /// until the first call.
        /// </summary>
        private List<List<Mp4Sample>> _samples;
        private int _sampleListIndex = -1;

        private ExportVideoWriter.VideoOutputFormat _format;

        /// <summary>
        /// Merges numDramevanFiles audio files into the single WAV path given; called with the
        /// whole _audioPaths array.
        /// </summary>
        [DllImport("dramevanKeyFrames.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void SaveAudioFilesAsSingleWav(String[] dramevanFile, Int32 numDramevanFiles, String wavFile);

        /// <summary>
        /// The result is negated and handed to ffmpeg as the -itsoffset of the audio input.
        /// </summary>
        [DllImport("dramevanKeyFrames.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double GetFirstSampleTimestampDiff(String dramevanFile1, String dramevanFile2);

        private string[] _audioPaths;
        private string[] _videoPaths;

        /// <summary>
        /// Set only by Download, so StreamFileToClient must not run before it.
        /// </summary>
        private HttpResponseBase _response;

        public FfmpegWriter()
        {
            _samples = new List<List<Mp4Sample>>();
        }

        /// <summary>
        /// Must precede Done and the muxing helpers, which read _videoPaths and _audioPaths;
        /// videoPaths needs at least one element or indexing [0] throws.
        /// </summary>
        public void SetProperties(String[] videoPaths, String[] audioPaths, ExportVideoWriter.VideoOutputFormat format)
        {
            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : started @ " + DateTime.Now.ToString());
            _videoPaths = videoPaths;
            _audioPaths = audioPaths;
            _format = format;
            // Both times come from the first video path only and feed the track's creation and
            // modification fields.
            _creationTime = File.GetCreationTime(videoPaths[0]);
            _modificationTime = File.GetLastWriteTime(videoPaths[0]);
            _encodedTimeScale = 10000000;
            _timeScaleMovie = 1000;
            _framesPerSecond = 1001;
        }

        /// <summary>
        /// Deletes .mov and .wav files in the working folder whose UTC creation time is more than
        /// six hours old. A failure on one file is ignored so the rest are still tried; any other
        /// failure, such as Directory.GetFiles rejecting an empty folder path, is logged and
        /// swallowed.
        /// </summary>
        private void CleanupOldTempFiles()
        {
            try
            {
                TimeSpan maximumFileAge = new TimeSpan(6, 0, 0);
                String tempFolder = GetMuxWorkingFolder();

                String[] tempFiles = GetFiles(tempFolder, "*.mov|*.wav", SearchOption.TopDirectoryOnly);
                foreach (var tempFile in tempFiles)
                {
                    var currentTimeSpan = DateTime.UtcNow;
                    var fileCreationTimeSpan = (new FileInfo(tempFile)).CreationTimeUtc;

                    // A file created at 09:00 UTC is deleted by the first run after 15:00 UTC.
                    if (currentTimeSpan > (fileCreationTimeSpan + maximumFileAge))
                    {
                        try
                        {
                            File.Delete(tempFile);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CSharp.Library.Log.Logger.Instance.LogException(ex, "Mp4Writer CleanupOldTempFiles");
            }
        }

        /// <summary>
        /// Runs Directory.GetFiles once per '|'-separated pattern and concatenates the results, so
        /// a file matching two patterns would be listed twice.
        /// </summary>
        private static string[] GetFiles(string sourceFolder, string filters, System.IO.SearchOption searchOption)
        {
            return filters.Split('|').SelectMany(filter => System.IO.Directory.GetFiles(sourceFolder, filter, searchOption)).ToArray();
        }

        /// <summary>
        /// Same flow as Done, but it passes intermediateMovFile (still an empty string) as the
        /// output folder, so the silent output name is a bare GUID with .mov, and its cleanup
        /// targets that empty path and the WAV, not the raw .h264 file.
        /// </summary>
        void dramevanReader_Done(List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
        {
            String muxWavFile = "";
            String rawFile = "";
            String intermediateMovFile = "";

            try
            {
                CleanupOldTempFiles();

                // Empty means no video file yielded a full header page, so there is nothing to
                // convert.
                rawFile = GenerateRawH264File();

                if (rawFile == string.Empty)
                {
                    return;
                }

                string outputFolder = "";

                // Audio is used only when at least one audio path is given and all of them exist.
                if (DetectAudio())
                {
                    outputFolder = GetMuxWorkingFolder();
                    if (outputFolder != string.Empty)
                    {
                        // GetMuxWorkingFolder returns a path ending in a backslash, so plain
                        // concatenation yields a valid file path.
                        muxWavFile = outputFolder + Guid.NewGuid().ToString() + ".wav";
                        SaveAudioFilesAsSingleWav(_audioPaths, _audioPaths.Length, muxWavFile);
                        CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Finish writing temp WAV (" + new FileInfo(muxWavFile).Length + " bytes), begin muxing @ " + DateTime.Now.ToString());

                        // MuxSilentMovAndWav returns the raw file path itself when ffmpeg produced
                        // no output, or an empty string when the raw file is missing.
                        _tempMovWithAudio = MuxSilentMovAndWav(rawFile, muxWavFile, outputFolder);
                        CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Finish writing temp mux'd file (" + new FileInfo(_tempMovWithAudio).Length + " bytes), begin streaming @ " + DateTime.Now.ToString());
                        CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Finished streaming @ " + DateTime.Now.ToString());

                        File.Delete(intermediateMovFile);
                        File.Delete(muxWavFile);
                        return;
                    }
                }

                // Reached when there is no usable audio or the working folder could not be
                // created.
                _silentMp4File = GenerateMovFileFromRawFile(rawFile, intermediateMovFile);
            }
            finally
            {
                // Deletions in the finally block swallow exceptions, so a cleanup failure never
                // hides the outcome of the try block.
                try { File.Delete(intermediateMovFile); }
                catch (Exception) { }

                try { File.Delete(muxWavFile); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Public entry point: after SetProperties, produces either TempMovWithAudio or
        /// _silentMp4File for Download. The raw .h264 file and the temporary WAV are deleted on
        /// every exit path. Failures in the native call or ffmpeg surface only through the log,
        /// because both helpers catch process errors.
        /// </summary>
        public void Done(List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
        {
            String muxWavFile = "";
            String rawFile = "";

            try
            {
                CleanupOldTempFiles();

                rawFile = GenerateRawH264File();

                if (rawFile == string.Empty)
                {
                    return;
                }

                string outputFolder = "";

                if (DetectAudio())
                {
                    outputFolder = GetMuxWorkingFolder();
                    if (outputFolder != string.Empty)
                    {
                        muxWavFile = outputFolder + Guid.NewGuid().ToString() + ".wav";
                        SaveAudioFilesAsSingleWav(_audioPaths, _audioPaths.Length, muxWavFile);
                        CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Finish writing temp WAV (" + new FileInfo(muxWavFile).Length + " bytes), begin muxing @ " + DateTime.Now.ToString());

                        _tempMovWithAudio = MuxSilentMovAndWav(rawFile, muxWavFile, outputFolder);
                        CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Finish writing temp mux'd file (" + new FileInfo(_tempMovWithAudio).Length + " bytes), begin streaming @ " + DateTime.Now.ToString());

                        CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Finished streaming @ " + DateTime.Now.ToString());
                        // The raw input and WAV are removed once ffmpeg has finished, leaving only
                        // the muxed output for Download to stream and delete.
                        File.Delete(rawFile);
                        File.Delete(muxWavFile);
                        return;
                    }
                }

                // The silent rewrap goes to the working folder; if that folder is unavailable the
                // prefix is empty and the name is a bare GUID file name.
                _silentMp4File = GenerateMovFileFromRawFile(rawFile, GetMuxWorkingFolder());
            }
            finally
            {
                try { File.Delete(rawFile); }
                catch (Exception) { }

                try { File.Delete(muxWavFile); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Streams the muxed file if one was recorded, otherwise the silent file, and deletes it
        /// afterwards. A null or empty path streams nothing, but the finish line is still logged.
        /// </summary>
        public void Download(HttpResponseBase response)
        {
            _response = response;

            if (_tempMovWithAudio != null)
            {
                if (_tempMovWithAudio.Length > 0)
                {
                    StreamFileToClient(_tempMovWithAudio);
                    File.Delete(_tempMovWithAudio);
                }

                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Finished streaming @ " + DateTime.Now.ToString());
                return;
            }

            if (_silentMp4File != null)
            {
                if (_silentMp4File.Length > 0)
                {
                    StreamFileToClient(_silentMp4File);
                    File.Delete(_silentMp4File);
                }
            }

            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Finished streaming @ " + DateTime.Now.ToString());
        }

        /// <summary>
        /// Returns the Company attribute of the executing assembly, or an empty string when the
        /// attribute is absent.
        /// </summary>
        private string AssemblyCompany
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                    return "";

                return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;

            }
        }

        /// <summary>
        /// Builds an in-memory file with ftyp, moov and mdat boxes from every delivered sample;
        /// returns null when no samples were delivered. sequenceParameters must hold at least one
        /// SPS, which supplies the frame size.
        /// </summary>
        private Mp4File GetSilentMp4VideoFile(List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
        {
            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : DramevanReader delivered all samples @ " + DateTime.Now.ToString());

            // begin building a mp4file
            var movie = new Mp4Movie();
            var mp4File = new Mp4File(movie);

            // create a new mp4file
            mp4File.Movie.MvhdBox.NextTrackId = 2;

            // allocate/build a sampletable from all samples
            var sampleTable = new Mp4SyntheticSampleTable();

            ulong baseDts = 0;
            for (int x = 0; x < _samples.Count; x++)
            {
                // Each sequence is shifted to start at baseDts, and the next one starts 40000
                // ticks after the previous sequence's last Dts. Example: Dts 500..900 become
                // 0..400, and the next sequence starts at 40400.
                baseDts = RebaseSamples(_samples[x], baseDts) + 40000;
                foreach (var sample in _samples[x])
                {
                    sampleTable.AddSample(sample);
                }
            }

            if (sampleTable.SampleCount == 0)
            {
                return null;
            }

            // scale dts's
            foreach (var sample in sampleTable.Samples)
            {
                // Converts to the track timescale with integer division: a Dts of 10,000,000 (one
                // second) becomes 1001.
                sample.Dts = sample.Dts * _framesPerSecond / _encodedTimeScale;
            }

            // sort samples by Cts
            List<Mp4Sample> tempSamples = sampleTable.Samples.OrderBy(sample => sample.Cts).ToList();

            // compute sample durations
            for (int x = 0; x < tempSamples.Count - 1; x++)
            {
                var thisSample = tempSamples[x];
                var thatSample = tempSamples[x + 1];
                // Each duration is the gap to the next Cts; a sample sharing its Cts with the next
                // one gets 0 and is dropped below.
                thisSample.Duration = (uint)(thatSample.Cts - thisSample.Cts);
            }

            // Converts the Cts span from the 1001 track scale to the 1000 movie scale: a span of
            // 30030 gives 30000.
            _durationTotal = (tempSamples.Last().Cts - tempSamples.First().Cts) * _timeScaleMovie / _framesPerSecond;

            // remove last sample (no duration)
            tempSamples.RemoveAt(tempSamples.Count - 1);
            // Removes zero-duration samples from the table itself; the RemoveAt above only
            // shortens the sorted copy used for the average.
            sampleTable.Samples.RemoveAll(sample => sample.Duration == 0);

            // calculate a semi-static duration since the Dramevan doesn't know how to fill in the duration
            ulong averageSampleDuration = ((tempSamples.Last().Cts - tempSamples.First().Cts) / (ulong)tempSamples.Count);

            // fix cts/dts
            ulong dts = sampleTable.Samples[0].Dts;
            ulong cts = dts;

            ulong largestDtsNegativeOffest = 0;
            foreach (var sample in sampleTable.Samples)
            {
                if (cts > sample.Cts)
                {
                    ulong thisDtsNegativeOffest = cts - sample.Cts;
                    if (thisDtsNegativeOffest > largestDtsNegativeOffest)
                        largestDtsNegativeOffest = thisDtsNegativeOffest;
                }
                cts = cts + averageSampleDuration;
            }

            // Starting the timeline L earlier makes every CtsDelta non-negative. Example: average
            // 30, first Dts 100, Cts 100,160,130 give slots 100,130,160 and L = 30. The new start
            // is 70, CtsDelta becomes 30,60,0 and Dts becomes 0,30,60.
            cts = dts - largestDtsNegativeOffest;
            foreach (var sample in sampleTable.Samples)
            {
                sample.CtsDelta = (uint)(sample.Cts - cts);
                // Unsigned wraparound cancels out here, so each sample's Dts ends up as its index
                // times the average even if L exceeds the first Dts.
                sample.Dts = (cts - dts) + largestDtsNegativeOffest;
                // Every sample gets the same average duration; the per-gap durations computed
                // earlier served only to find zero-length samples.
                sample.Duration = (uint)averageSampleDuration;
                cts += averageSampleDuration;
            }

            // The smallest Cts becomes the media start time of the edit list entry below.
            ulong minCts = sampleTable.Samples.Last().Cts;
            foreach (var sample in sampleTable.Samples)
            {
                if (sample.Cts < minCts) minCts = sample.Cts;
            }

            // add an sps/pps to an avcc box
            ushort wD; ushort hD;
            // Only the first SPS is parsed, and only for width and height.
            ParseSequenceParameters(sequenceParameters[0], out wD, out hD);
            // The box gets fixed constants, not the profile and level read by
            // ParseSequenceParameters, which returns only the dimensions.
            var avccBox = new Mp4AvccBox(1, 77, 31, 64, 4, sequenceParameters, pictureParameters);

            // create & setup avc1 box for use with jp2500 hd1280 720p 3.1, jp2500 ais 720p
            var avc1Box = new Mp4Avc1SampleEntry(wD, hD, 24, "", avccBox);
            sampleTable.AddSampleDescription(avc1Box);

            mp4File.Movie.MvhdBox.Duration = _durationTotal;
            // The movie uses 1000 units per second and the track uses 1001; the track duration
            // below converts back: 30000 becomes 30030.
            mp4File.Movie.MvhdBox.TimeScale = (uint)_timeScaleMovie;

            // finalize new track
            var track = new Mp4Track(Mp4TrackType.Video, sampleTable, 1, _creationTime, _modificationTime, _durationTotal,
                (uint)_framesPerSecond, (_durationTotal * _framesPerSecond / _timeScaleMovie), "```", (uint)(wD << 16), (uint)(hD << 16));

            // add an edts box
            var edtsBox = new Mp4EdtsBox();
            // A single edit maps the whole movie duration to media starting at minCts, played at
            // rate 1.
            edtsBox.AddChild(new Mp4ElstBox(new List<Mp4ElstEntry>() { new Mp4ElstEntry(_durationTotal, (long)minCts, 1) }));
            track.TrakBox.AddChild(edtsBox, 1);

            // add track
            mp4File.Movie.Tracks.Add(track);
            track.Attach(mp4File.Movie.MoovBox);

            // setup ftyp box
            var ftypBox = new Mp4FtypBox(((int)_format == (int)VideoOutputFormat.MOV) ? Mp4Util.Create("qt  ") : Mp4Util.Create("isom"), 512,
                Mp4Util.Create("qt  "), Mp4Util.Create("mp41"), Mp4Util.Create("avc1"));

            // make mdatbox to hold sample data
            var mdatBox = new Mp4MdatBoxWriter(sampleTable);

            // fix-up chunk offsets now that we know the size of the ftyp/moov/mdat boxes
            List<ulong> offsets = track.TrakBox.ChunkOffsets;
            // Chunk offsets are relative to the mdat payload, so the sizes of ftyp, moov and the
            // mdat header are added. This holds only because the boxes are added below in exactly
            // that order.
            var mainOffset = ftypBox.Size + mp4File.Movie.MoovBox.Size + (uint)mdatBox.HeaderSize;
            var newOffsets = offsets.ConvertAll(co => co + mainOffset);
            track.TrakBox.ChunkOffsets = newOffsets;

            // put stuff in mp4file since user should access via mp4
            mp4File.Boxes.Add(ftypBox);
            mp4File.Boxes.Add(mp4File.Movie.MoovBox);
            mp4File.Boxes.Add(mdatBox);

            return mp4File;
        }

        /// <summary>
        /// Appends every video file to one shared GUID-named .h264 file in the working folder. Per
        /// file, the first page is skipped, 36 bytes are skipped at the start of the second page,
        /// and later pages are copied whole. For a file of four full pages this writes 3 × PageSize
        /// − 36 bytes. Returns an empty string if no file had a full first page.
        /// </summary>
        private string GenerateRawH264File()
        {
            var rawH264File = string.Empty;
            foreach (var videoPath in _videoPaths)
            {
                using (FileStream fileStream = new FileStream(videoPath, FileMode.Open, FileAccess.Read))
                {

                // If the working folder is unavailable this is empty and Path.Combine leaves a
                // bare file name.
                string tempFolder = GetMuxWorkingFolder();

                // read header from file
                byte[] buffer = new byte[DramevanReader.PageSize];
                // A file shorter than one page contributes nothing and does not create the output
                // file.
                if (fileStream.Read(buffer, 0, Dramevan.Web.Helpers.VideoWriter.DramevanReader.PageSize) == Dramevan.Web.Helpers.VideoWriter.DramevanReader.PageSize)
                {
                    Int32 readLocation = 0;
                    Int32 sectionIndex = 1;
                    Int32 sequenceStartLocation = 36;


                    // Created on the first usable file only; FileMode.Append lets later files
                    // continue the same stream.
                    if (rawH264File == string.Empty)
                        rawH264File = Path.Combine(tempFolder, Guid.NewGuid().ToString() + ".h264"); ;
                    using (FileStream intermediateFile = new FileStream(rawH264File, FileMode.Append, FileAccess.Write))
                    {


                    // read next block
                    Int32 bytes = fileStream.Read(buffer, 0, Dramevan.Web.Helpers.VideoWriter.DramevanReader.PageSize);
                    while (bytes > 0)
                    {
                        // skip header with sectionIndex > 1 
                        if (sectionIndex > 1)
                        {
                            sequenceStartLocation = 0;
                        }

                        // The first data page must hold at least 36 bytes, or the count passed to
                        // Write would be negative.
                        intermediateFile.Write(buffer, sequenceStartLocation, bytes - sequenceStartLocation);

                        readLocation += Dramevan.Web.Helpers.VideoWriter.DramevanReader.PageSize;
                        sectionIndex++;

                        // read next block
                        bytes = fileStream.Read(buffer, 0, Dramevan.Web.Helpers.VideoWriter.DramevanReader.PageSize);
                    }
                    intermediateFile.Close();
                    }
                }
                }
            }

            return rawH264File;
        }

        /// <summary>
        /// True only when at least one audio path is given and every one exists; stops logging at
        /// the first missing file.
        /// </summary>
        private bool DetectAudio()
        {
            var bAudio = _audioPaths.Length >= 1;
            for (int i = 0; i < _audioPaths.Length; i++)
            {
                bAudio &= File.Exists(_audioPaths[i]);

                if (!bAudio)
                    break;

                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Audio file " + _audioPaths[i] + " detected");
            }

            return bAudio;
        }

        /// <summary>
        /// Returns &lt;LogFilePath&gt;\Temp\ with a trailing backslash, creating it on first use
        /// with an inherited Modify rule for the current process identity. Creation errors are
        /// logged, and an empty string is returned if the folder still does not exist.
        /// </summary>
        private string GetMuxWorkingFolder()
        {
            string folder = SiteConfiguration.LogFilePath + "\\Temp\\";
            if (!System.IO.Directory.Exists(folder))
            {
                try
                {
                    DirectoryInfo di = System.IO.Directory.CreateDirectory(folder);
                    DirectorySecurity ds = di.GetAccessControl();
                    ds.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User, FileSystemRights.Modify,
                                                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                    di.SetAccessControl(ds);
                }
                catch (Exception ex)
                {
                    CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Failed to create temp folder : " + folder + " (" + ex.Message + ")");
                }
            }

            if (!System.IO.Directory.Exists(folder))
            {
                return string.Empty;
            }

            return folder;
        }

        /// <summary>
        /// Runs ffmpeg to copy the video stream and the WAV audio unchanged into a new GUID-named
        /// .mov. Returns an empty string when the video input is missing, the input itself when the
        /// WAV is missing, and the input path again when ffmpeg left no output.
        /// </summary>
        private string MuxSilentMovAndWav(String silentMovFile, String wavFile, String outputFolder)
        {
            if (!File.Exists(silentMovFile))
            {
                return "";
            }

            if (!File.Exists(wavFile))
            {
                return silentMovFile;
            }

            string file = outputFolder + Guid.NewGuid().ToString() + ".mov";

            // setup process start info to point to ffmpeg binary in bin directory
            var psi = new System.Diagnostics.ProcessStartInfo();
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            // ffmpeg.exe is expected in the application's bin folder, which is also its working
            // directory.
            psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory + @"bin";
            psi.FileName = psi.WorkingDirectory + @"\ffmpeg.exe";
            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Starting " + psi.FileName);

            // Only the first video and first audio files are compared; the negated difference
            // delays the second ffmpeg input.
            double audioOffsetMsecs = GetFirstSampleTimestampDiff(_videoPaths[0], _audioPaths[0]) * -1;
            // en-US formatting keeps a '.' decimal separator in the offset whatever the server
            // culture is.
            var culture = new System.Globalization.CultureInfo("en-US");
            psi.Arguments = string.Format(culture, "-y -i \"{0}\" -itsoffset {1} -i \"{2}\" -vcodec copy -acodec copy \"{3}\"", silentMovFile, audioOffsetMsecs, wavFile, file);
            
            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Arguments : " + psi.Arguments);

            try
            {
                var process = System.Diagnostics.Process.Start(psi);
                // Stderr is read to the end before WaitForExit so ffmpeg cannot block on a full
                // redirected pipe.
                string stdErr = process.StandardError.ReadToEnd();
                if (stdErr != null)
                {
                    CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Output from ffmpeg.exe (" + stdErr + ")");
                }
                process.WaitForExit();
                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Mux process completed");
            }
            catch (Exception ex)
            {
                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Process exception ! (" + ex.Message + ")");
            }

            // When the process failed or wrote nothing, the silent input is returned so the caller
            // still has something to stream.
            string muxedFile = File.Exists(file) ? file : silentMovFile;
            if (muxedFile.CompareTo(file) != 0)
            {
                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Failed to mux audio and video");
            }

            return muxedFile;
        }

        /// <summary>
        /// Rewraps the raw .h264 file into a GUID-named .mov with the video stream copied
        /// unchanged. The intended output path is returned whether or not ffmpeg created it; a
        /// missing file then fails in StreamFileToClient, which logs the exception.
        /// </summary>
        private string GenerateMovFileFromRawFile(String silentMovFile, String outputFolder)
        {
            if (!File.Exists(silentMovFile))
            {
                return "";
            }

            string file = outputFolder + Guid.NewGuid().ToString() + ".mov"; ;

            // setup process start info to point to ffmpeg binary in bin directory
            var psi = new System.Diagnostics.ProcessStartInfo();
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            psi.CreateNoWindow = true;
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory + @"bin";
            psi.FileName = psi.WorkingDirectory + @"\ffmpeg.exe";
            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Starting " + psi.FileName);

            var culture = new System.Globalization.CultureInfo("en-US");
            // With an existing first audio file the command adds -y, letting ffmpeg overwrite an
            // existing output without prompting.
            if (_audioPaths.Count() > 0 && File.Exists(_audioPaths[0]))
            {
                double audioOffsetMsecs = GetFirstSampleTimestampDiff(_videoPaths[0], _audioPaths[0]) * -1;
                psi.Arguments = string.Format(culture, "-y -i \"{0}\" -vcodec copy \"{2}\"", silentMovFile, audioOffsetMsecs, file);
            }
            else
            {
                psi.Arguments = string.Format("-i \"{0}\" -vcodec copy \"{1}\"", silentMovFile, file);
            }
            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Arguments : " + psi.Arguments);

            try
            {
                var process = System.Diagnostics.Process.Start(psi);
                string stdErr = process.StandardError.ReadToEnd();
                if (stdErr != null)
                {
                    CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Output from ffmpeg.exe (" + stdErr + ")");
                }
                process.WaitForExit();
                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Mux process completed");
            }
            catch (Exception ex)
            {
                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : Process exception ! (" + ex.Message + ")");
            }

            return file;
        }

        /// <summary>
        /// Copies the file to the response in 524,288-byte chunks, flushing after each so data
        /// reaches the client as it is read. Exceptions are logged, not rethrown, so Download still
        /// deletes the file afterwards.
        /// </summary>
        private void StreamFileToClient(string filename)
        {
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open))
                {
                    long bytesWritten = 0;
                    int bufferSize = 1048576 / 2;
                    byte[] buf = new byte[bufferSize];
                    int num;
                    while ((num = fs.Read(buf, 0, buf.Length)) > 0)
                    {
                        bytesWritten += num;
                        _response.OutputStream.Write(buf, 0, num);
                        _response.Flush();

                        // Logs once every 5000 full chunks (2,621,440,000 bytes), since exact
                        // multiples occur only while reads return full buffers.
                        if (bytesWritten % (5000 * bufferSize) == 0)
                        {
                            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : wrote " + bytesWritten + " bytes to output stream");
                        }
                    }
                    CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : wrote " + bytesWritten + " bytes to output stream");
                }
            }
            catch (Exception ex)
            {
                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.LOG_TYPE_MAIN, "Export : exception whilst streaming mov to client (" + ex.Message + ")");
            }
        }

        #region Private h264 functions

        /// <summary>
        /// Checks that a bitstream of the specified length has zeroes in the rightmost bit ranges
        /// </summary>
        private void CheckZeroes(BitStream br, int count)
        {
            // Reads count bits and throws if any is set; used for the SPS reserved_zero_4bits.
            bool[] field = br.GetBits(count);
            for (int x = 0; x < count; x++)
            {
                if (field[x] == true)
                {
                    throw new Exception(string.Format("field error - {0} bits should be 0", count));
                }
            }
        }

        /// <summary>
        /// Reads an exp golomb encoded unsigned int
        /// </summary>
        private uint ReadUInt32(BitStream br)
        {
            // Exp-Golomb ue(v): each leading zero doubles intValue, then that many suffix bits are
            // added and 1 is subtracted. For 00111, two zeros give 4, the suffix 11 adds 3, and
            // the result is 6.
            int zeroBitCount = 0;
            int intValue = 1;
            while (true)
            {
                var nGetBit = br.GetBit();
                // Running out of bits before the terminating 1 bit means the value is malformed.
                if (!nGetBit.HasValue)
                    throw new Exception("Illegal exp golomb formatted value!");

                var bit = nGetBit.Value;
                if (bit)
                {
                    break;
                }
                zeroBitCount++;
                intValue <<= 1;
            }
            bool[] bits = br.GetBits(zeroBitCount);

            return ((uint)intValue + BitConverter.ToUInt32(BitByteConverter.GetBytes(bits, 4), 0)) - 1;
        }

        /// <summary>
        /// Reads exp golomb encoded int
        /// </summary>
        private int ReadInt32(BitStream br)
        {
            // Signed se(v) mapping: code 1 → 1, 2 → −1, 3 → 2, 4 → −2, 0 → 0.
            uint readVal = ReadUInt32(br);

            // extend sign bit over whole uint 
            if ((readVal & 0x01) == 0)
            {
                // even number -> negative 
                readVal >>= 1;

                return (int)-readVal;
            }
            else
            {
                // odd number -> positive 
                return (((int)readVal + 1) >> 1);
            }
        }

        /// <summary>
        /// Parses sequence parameter set for frame/field style. Also extracts resolution.
        /// </summary>
        private void ParseSequenceParameters(byte[] sp, out ushort width, out ushort height)
        {
            // sp must begin with the one-byte NAL header; it is read and discarded.
            var br = new BitStream(sp);

            // nal unit header
            BitByteConverter.GetByte(br.GetBits(8));

            // profile_idc
            byte profileIdc = BitByteConverter.GetByte(br.GetBits(8));

            // constraint_set0_flag
            br.GetBit();
            // constraint_set1_flag
            br.GetBit();
            // constraint_set2_flag
            br.GetBit();
            // constraint_set3_flag
            br.GetBit();

            // reserved_zero_4bits
            CheckZeroes(br, 4);

            // level_idc
            byte levelIdc = BitByteConverter.GetBytes(br.GetBits(8), 1).First();

            // seq_parameter_set_id
            uint seqParamSetId = ReadUInt32(br);

            // Only these profiles carry the chroma format, bit depth and scaling matrix fields,
            // which must be consumed to reach the size fields.
            if (profileIdc == 100 || profileIdc == 110 ||
                profileIdc == 122 || profileIdc == 144)
            {
                uint chroma_format_idc = ReadUInt32(br);
                if (chroma_format_idc == 3)
                    br.GetBit(); // separate_colour_plane_flag

                ReadUInt32(br); // bit_depth_luma_minus8
                ReadUInt32(br); // bit_depth_chroma_minus8
                br.GetBit(); // qpprime_y_zero_transform_bypass_flag
                var nGetBit = br.GetBit();
                // GetBit returns null at the end of the stream, and .Value then throws, so a
                // truncated SPS aborts parsing.
                if (nGetBit.Value)  // seq_scaling_matrix_present_flag
                {
                    for (uint i = 0; i < 8; i++)
                    {
                        nGetBit = br.GetBit();
                        if (nGetBit.Value)  // seq_scaling_list_present_flag[ i ]
                        {
                            int lastScale = 8;
                            int nextScale = 8;
                            // The first six lists have 16 entries and the last two have 64.
                            int sizeOfScalingList = i < 6 ? 16 : 64;
                            for (int j = 0; j < sizeOfScalingList; j++)
                            {
                                if (nextScale != 0)
                                {
                                    int deltaScale = ReadInt32(br); // delta_scale
                                    // Wraps into 0..255: lastScale 8 with delta −10 gives 254. A
                                    // result of 0 stops further deltas for this list.
                                    nextScale = (lastScale + deltaScale + 256) % 256;
                                }
                                lastScale = (nextScale == 0) ? lastScale : nextScale;
                            }
                        }
                    }
                }
            }

            ReadUInt32(br); // log2_max_frame_num_minus4
            uint picOrderCntType = ReadUInt32(br);
            if (picOrderCntType == 0)
            {
                ReadUInt32(br); // log2_max_pic_order_cnt_lsb_minus4
            }
            else if (picOrderCntType == 1)
            {
                br.GetBit(); // delta_pic_order_always_zero_flag
                uint num_ref_frames_in_pic_order_cnt_cycle = ReadUInt32(br);
                for (uint i = 0; i < num_ref_frames_in_pic_order_cnt_cycle; i++)
                {
                    ReadInt32(br); // offset_for_ref_frame[ i ]
                }
            }
            ReadUInt32(br); // num_ref_frames
            br.GetBit(); // gaps_in_frame_num_value_allowed_flag

            uint pic_width_in_mbs_minus1 = ReadUInt32(br);
            // Width in whole macroblocks: 79 + 1 = 80 macroblocks gives 1280.
            uint pixWidth = (pic_width_in_mbs_minus1 + 1) * 16;

            uint pic_height_in_map_units_minus1 = ReadUInt32(br);

            var nFrame_mbs_only_flagReadBit = br.GetBit();
            // Frame-only streams use one row per map unit and field streams use two: 44 gives 720
            // with the flag set, while 22 without it gives 2 × 23 × 16 = 736.
            uint framed_pixHeight = (uint)(2 - (nFrame_mbs_only_flagReadBit.Value ? 1 : 0)) * (pic_height_in_map_units_minus1 + 1) * 16;
            if (!nFrame_mbs_only_flagReadBit.Value)
                br.GetBit();  // mb_adaptive_frame_field_flag
            br.GetBit();  // direct_8x8_inference_flag

            // frame_cropping
            var nGetBit1 = br.GetBit();
            if (nGetBit1.Value)
            {
                // The cropping offsets are read only to advance the stream, so the reported size
                // stays in whole macroblocks.
                ReadUInt32(br); // frame_crop_left_offset
                ReadUInt32(br); // frame_crop_right_offset 
                ReadUInt32(br); // frame_crop_top_offset 
                ReadUInt32(br); // frame_crop_bottom_offset
            }

            br.GetBit();  // vui_parameters_present_flag

            width = (ushort)pixWidth;
            height = (ushort)framed_pixHeight;
        }

        #endregion
        
        #region Miscellaneous

        /// <summary>
        /// Shifts every Dts so the list's smallest becomes baseDts and returns the largest shifted
        /// value, or 0 for an empty list. Example: 500,700,600 with base 1000 become 1000,1200,1100
        /// and 1200 is returned.
        /// </summary>
        private ulong RebaseSamples(List<Mp4Sample> samples, ulong baseDts)
        {
            ulong? firstDts = new ulong?();
            ulong? lastDts = new ulong?();

            foreach (var sample in samples)
            {
                // && binds tighter than ||, so this reads as "no value yet, or smaller than the
                // current minimum".
                if (!firstDts.HasValue || sample.Dts < firstDts && firstDts.HasValue)
                {
                    firstDts = sample.Dts;
                }
            }

            if (firstDts.HasValue)
            {
                foreach (var sample in samples)
                {
                    sample.Dts -= firstDts.Value;
                    sample.Dts += baseDts;
                    if (!lastDts.HasValue || sample.Dts > lastDts && lastDts.HasValue)
                    {
                        lastDts = sample.Dts;
                    }
                }
            }

            return (lastDts.HasValue ? lastDts.Value : 0);
        }

        #endregion

        #region Dramevan Sample Delivery
        
        /// <summary>
        /// Same behaviour as DeliverSample.
        /// </summary>
        void dramevanReader_DeliverSample(Sample sample, FileStream fs, List<Int64> offsets, List<Int32> sizes)
        {
            // check if the client has disconneted
            var context = HttpContext.Current;
            // When the client has gone, the response is ended, which stops the request instead of
            // buffering more samples.
            if (context != null)
            {
                if (!context.Response.IsClientConnected)
                    context.Response.End();
            }

            // start sample within the sequence
            if (_sampleListIndex == -1)
                throw new Exception("Not ready to deliver samples. Sequence not started.");

            // only add the sample if it is a keyframe or if we have already received one
            if (_firstIFrameReceived || sample.Type == 1)
            {
                var stream = new Mp4Stream(fs);
                var mp4Sample = new Mp4Sample(stream, offsets, sizes, 0, 0, sample.Start, 0, sample.Type == 1 /* iframe */);
                _samples[_sampleListIndex].Add(mp4Sample);
            }

            // if we havent recieved our first iframe mark if we recieved it now
            if (_firstIFrameReceived == false && sample.Type == 1)
            {
                _firstIFrameReceived = true;
            }
        }

        /// <summary>
        /// Wraps one sample from fs into an Mp4Sample and appends it to the current sequence's
        /// list. Throws if StartSequence has not been called. Samples before the sequence's first
        /// Type 1 sample are dropped, so each list begins on a keyframe.
        /// </summary>
        public void DeliverSample(Sample sample, FileStream fs, List<Int64> offsets, List<Int32> sizes)
        {
            // check if the client has disconneted
            var context = HttpContext.Current;
            if (context != null)
            {
                if (!context.Response.IsClientConnected)
                    context.Response.End();
            }

            // start sample within the sequence
            if (_sampleListIndex == -1)
                throw new Exception("Not ready to deliver samples. Sequence not started.");

            // only add the sample if it is a keyframe or if we have already received one
            if (_firstIFrameReceived || sample.Type == 1)
            {
                var stream = new Mp4Stream(fs);
                // The last constructor argument marks Type 1 samples as keyframes; sample.Start is
                // the only timing value supplied.
                var mp4Sample = new Mp4Sample(stream, offsets, sizes, 0, 0, sample.Start, 0, sample.Type == 1 /* iframe */);
                _samples[_sampleListIndex].Add(mp4Sample);
            }

            // if we havent recieved our first iframe mark if we recieved it now
            if (_firstIFrameReceived == false && sample.Type == 1)
            {
                _firstIFrameReceived = true;
            }
        }

        void dramevanReader_StartSequence()
        {
            // found a new video location, increment location
            _sampleListIndex++;
            // create new mp4 sample list to hold samples for this video location
            _samples.Add(new List<Mp4Sample>());
            // to start a new sample list, first I-Frame hasnt been received
            _firstIFrameReceived = false;
        }

        /// <summary>
        /// Must be called before each run of DeliverSample calls. The index is incremented
        /// alongside the Add, so it always equals _samples.Count − 1.
        /// </summary>
        public void StartSequence()
        {
            // found a new video location, increment location
            _sampleListIndex++;
            // create new mp4 sample list to hold samples for this video location
            _samples.Add(new List<Mp4Sample>());
            // to start a new sample list, first I-Frame hasnt been received
            _firstIFrameReceived = false;
        }

        #endregion

        /// <summary>
        /// Compared by integer value with ExportVideoWriter's format when choosing the ftyp major
        /// brand.
        /// </summary>
        public enum VideoOutputFormat
        {
            MOV = 0,
            MP4 = 1
        }
    }
}
