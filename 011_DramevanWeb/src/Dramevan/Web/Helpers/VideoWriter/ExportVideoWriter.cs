/*
 * Exports recorded files to a downloadable video by having a DramevanReader raise events and
 * passing each event to a writer chosen by the video subtype the reader reports. Write takes the
 * MP4 writer path and WriteUsingFfmpeg takes the ffmpeg path, and each also sets up the MJPEG
 * writer, since the subtype is still unknown when they run. The subtype handler stores the value
 * in _secondary. Every later sample, done and download call checks that value. H264 goes to the
 * MP4 or ffmpeg writer, MJPEG goes to the MJPEG writer, and any other subtype is dropped without
 * error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dramevan.Storage;
using System.Runtime.InteropServices;
using Dramevan.Web.Helpers.h264;
using Dramevan.Web.Helpers.MJpeg;
using System.Web;
using MediaParsers.Mp4Parser;



namespace Dramevan.Web.Helpers.VideoWriter
{
	public class ExportVideoWriter
	{
		private DramevanReader _dramevanReader;
		/// <summary>
		/// Starts as Guid.Empty, so until the reader reports a subtype, sample, done and download
		/// calls match no branch and do nothing.
		/// </summary>
		private Guid _secondary = Guid.Empty;
		private Mp4Writer _mp4Writer = new Mp4Writer();
		private MJpegWriter _mjpegWriter = new MJpegWriter();
		private FfmpegWriter _ffmpegWriter = new FfmpegWriter();
		/// <summary>
		/// Set only by WriteUsingFfmpeg; Download reads it to pick the ffmpeg writer over the MP4
		/// writer for H264 output.
		/// </summary>
		private bool _useFfmpeg = false;
		private List<List<Mp4Sample>> _samples;

		/// <summary>
		/// Native stdcall entry points; the string array is passed with its element count as a
		/// separate argument.
		/// </summary>
		[DllImport("dramevanKeyFrames.dll", EntryPoint = "SaveAudioFilesAsSingleWav", CallingConvention = CallingConvention.StdCall)]
		private static extern void SaveAudioFilesAsSingleWav(string[] dramevanFile, int numDramevanFiles, string wavFile);

		[DllImport("dramevanKeyFrames.dll", EntryPoint = "GetFirstSampleTimestampDiff", CallingConvention = CallingConvention.StdCall)]
		private static extern double GetFirstSampleTimestampDiff(string dramevanFile1, string dramevanFile2);

		public ExportVideoWriter()
		{
			_samples = new List<List<Mp4Sample>>();

		}

		/// <summary>
		/// Takes a list of dramevan files and a list of audio files
		/// </summary>
		public void Write(string[] videoPaths, string[] audioPaths, VideoOutputFormat format)
		{
			//always instantiate both writer objects. if the first dramevan file we find doesn't have H264 or MJPEG Video, we'll use one of them
			_mp4Writer.SetProperties(videoPaths, audioPaths, format);
			// Configured as well because the reader may report MJPEG video, and the subtype is
			// only known once it raises GetVideoSecondary.
			_mjpegWriter.SetProperties(videoPaths, audioPaths, format);

			//start the dramevan reader
			_dramevanReader = new DramevanReader(videoPaths);
			// All handlers are attached before Start, so events raised as soon as reading begins
			// are not lost.
			_dramevanReader.StartSequence += new StartSequenceHandler(dramevanReader_StartSequence);
			_dramevanReader.DeliverSample += new DeliverSampleHandler(dramevanReader_DeliverSample);
			_dramevanReader.Done += new DoneHandler(dramevanReader_Done);
			_dramevanReader.GetVideoSecondary += new GetVideoSecondaryHandler(dramevanReader_GetVideoSecondary);
			_dramevanReader.Start();
		}

		public void WriteUsingFfmpeg(string[] videoPaths, string[] audioPaths, VideoOutputFormat format)
		{
			// Recorded first so that Download sends the ffmpeg writer's output for H264 instead of
			// the MP4 writer's.
			_useFfmpeg = true;

			//always instantiate both writer objects. if the first dramevan file we find doesn't have H264 or MJPEG Video, we'll use one of them
			_ffmpegWriter.SetProperties(videoPaths, audioPaths, format);
			_mjpegWriter.SetProperties(videoPaths, audioPaths, format);

			//start the dramevan reader
			_dramevanReader = new DramevanReader(videoPaths);
			_dramevanReader.FfmpegStartSequence += new FfmpegStartSequenceHandler(dramevanReader_FfmpegStartSequence);
			_dramevanReader.FfmpegDeliverSample += new FfmpegDeliverSampleHandler(dramevanReader_FfmpegDeliverSample);
			_dramevanReader.FfmpegDone += new FfmpegDoneHandler(dramevanReader_FfmpegDone);
			// The same subtype handler serves both paths, because storing the subtype and
			// preparing MJPEG private data do not depend on the path.
			_dramevanReader.FfmpegGetVideoSecondary += new FfmpegGetVideoSecondaryHandler(dramevanReader_GetVideoSecondary);
			_dramevanReader.FfmpegStart();
		}

		private void dramevanReader_Done(List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
		{
			// The sequence and picture parameter lists are handed on only for H264; the MJPEG
			// writer finishes without them.
			if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_H264)
				_mp4Writer.Done(sequenceParameters, pictureParameters);
			else if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
				_mjpegWriter.Done();
		}

		private void dramevanReader_FfmpegDone(List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
		{
			if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_H264)
				_ffmpegWriter.Done(sequenceParameters, pictureParameters);
			else if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
				_mjpegWriter.Done();
		}

		public void Download(HttpResponseBase response)
		{
			// Sends nothing to the response if the reported subtype was neither H264 nor MJPEG.
			if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_H264)
			{
				if (_useFfmpeg)
					_ffmpegWriter.Download(response);
				else
					_mp4Writer.Download(response);
			}
			else if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
				_mjpegWriter.Download(response);
		}

		/// <summary>
		/// The stream, offsets and sizes are passed through unchanged to the writer that matches
		/// the stored subtype.
		/// </summary>
		private void dramevanReader_DeliverSample(Sample sample, FileStream fs, List<long> offsets, List<int> sizes)
		{
			if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_H264)
				_mp4Writer.DeliverSample(sample, fs, offsets, sizes);
			else if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
				_mjpegWriter.DeliverSample(sample, fs, offsets, sizes);
		}

		private void dramevanReader_FfmpegDeliverSample(Sample sample, FileStream fs, List<long> offsets, List<int> sizes)
		{
			if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_H264)
				_ffmpegWriter.DeliverSample(sample, fs, offsets, sizes);
			else if (_secondary == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
				_mjpegWriter.DeliverSample(sample, fs, offsets, sizes);
		}

		/// <summary>
		/// Both writers are told a sequence has started, because _secondary may not yet show which
		/// one will be used.
		/// </summary>
		private void dramevanReader_StartSequence()
		{
			_mp4Writer.StartSequence();
			_mjpegWriter.StartSequence();
		}

		private void dramevanReader_FfmpegStartSequence()
		{
			_ffmpegWriter.StartSequence();
			_mjpegWriter.StartSequence();
		}

		/// <summary>
		/// Only MJPEG private data is passed to a writer here; private data for other subtypes is
		/// not used.
		/// </summary>
		private void dramevanReader_GetVideoSecondary(Guid secondary, byte[] privateData)
		{
			_secondary = secondary;
			if (secondary == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
				_mjpegWriter.InitializePrivateData(privateData);

		}

		/// <summary>
		/// Container format requested by the caller and passed to each writer's SetProperties.
		/// </summary>
		public enum VideoOutputFormat
		{
			MOV,
			MP4
		}

	}
}
