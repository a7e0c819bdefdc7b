using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Dramevan.Storage;
using Dramevan.Web.Helpers.VideoWriter;

namespace Dramevan.Web.Helpers.h264
{
    /// <summary>
    /// The rest of Mp4Writer: the audio helpers of the native dramevanKeyFrames.dll (declared as FfmpegWriter does), the log
    /// category of its traces, and the calls by which ExportVideoWriter hands it what its DramevanReader reads.
    /// </summary>
    public partial class Mp4Writer
    {
        private enum LogFilter
        {
            LOGFILTER_PLAYBACK
        }

        [DllImport("dramevanKeyFrames.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void SaveAudioFilesAsSingleWav(String[] dramevanFile, Int32 numDramevanFiles, String wavFile);

        [DllImport("dramevanKeyFrames.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern double GetFirstSampleTimestampDiff(String dramevanFile1, String dramevanFile2);

        /// <summary>What Write sets before it starts its reader.</summary>
        public void SetProperties(string[] videoPaths, string[] audioPaths, ExportVideoWriter.VideoOutputFormat format)
        {
            _videoPaths = videoPaths;
            _audioPaths = audioPaths;
            _format = (VideoOutputFormat)format;
            _creationTime = File.GetCreationTime(videoPaths[0]);
            _modificationTime = File.GetLastWriteTime(videoPaths[0]);
            _encodedTimeScale = 10000000;
            _timeScaleMovie = 1000;
            _framesPerSecond = 1001;
        }

        public void StartSequence()
        {
            dramevanReader_StartSequence();
        }

        public void DeliverSample(Sample sample, FileStream fs, List<long> offsets, List<int> sizes)
        {
            dramevanReader_DeliverSample(sample, fs, offsets, sizes);
        }

        public void Done(List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
        {
            dramevanReader_Done(sequenceParameters, pictureParameters);
        }
    }
}
