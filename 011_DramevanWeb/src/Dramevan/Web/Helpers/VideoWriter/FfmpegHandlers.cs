/*
 * Delegate signatures for the reader's ffmpeg-path events. ExportVideoWriter subscribes its ffmpeg
 * handlers to these and binds its one subtype handler to the GetVideoSecondary event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dramevan.Storage;

namespace Dramevan.Web.Helpers.VideoWriter
{
	/// <summary>
	/// The offsets and sizes lists are passed to the writers together with the sample and the
	/// stream.
	/// </summary>
	public delegate void FfmpegDeliverSampleHandler(Sample sample, FileStream fs, List<long> offsets, List<int> sizes);

	public delegate void FfmpegDoneHandler(List<byte[]> sequenceParameters, List<byte[]> pictureParameters);

	public delegate void FfmpegGetVideoSecondaryHandler(Guid secondary, byte[] privateData);

	public delegate void FfmpegStartSequenceHandler();
}
