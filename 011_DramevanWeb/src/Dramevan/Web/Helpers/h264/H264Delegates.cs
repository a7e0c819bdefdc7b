/*
 * Callback signatures for an H.264 pipeline: sample delivery with a file stream and offset and
 * size lists, completion with sequence and picture parameter sets, and sequence start.
 */
using System.Collections.Generic;
using System.IO;
using Dramevan.Storage;

namespace Dramevan.Web.Helpers.h264
{
	public delegate void DeliverSampleHandler(Sample sample, FileStream fs, List<long> offsets, List<int> sizes);

	public delegate void DoneHandler(List<byte[]> sequenceParameters, List<byte[]> pictureParameters);

	public delegate void StartSequenceHandler();
}
