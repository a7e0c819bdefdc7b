/*
 * Reads one or more recording files laid out as a 512 KiB index page followed by 512 KiB data
 * pages of segments, and reports their contents through events rather than return values. Start
 * raises StartSequence for each file, takes the H.264 parameter sets from the first file whose
 * index page gets that far, walks the segments page by page, and hands each complete sample to
 * DeliverSample as file offsets and sizes. A sample that runs past the end of one segment is held
 * in a SegmentDataBuffer and finished with the next continuation segment. Done receives the
 * collected parameter sets once every path has been read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dramevan.Storage;

namespace Dramevan.Web.Helpers.VideoWriter
{
    public partial class DramevanReader
    {
        /// <summary>
        /// Read in order by Start; each entry is opened as a file path.
        /// </summary>
        private String[] paths;

        /// <summary>
        /// Each event is invoked directly, without a null check, so each needs a handler before
        /// Start is called or the call throws NullReferenceException.
        /// </summary>
        public event DeliverSampleHandler DeliverSample;
        public event DoneHandler Done;
        public event StartSequenceHandler StartSequence;
        public event GetVideoSecondaryHandler GetVideoSecondary;

        public DramevanReader(String[] paths)
        {
            this.paths = paths;
        }

        /// <summary>
        /// 2^19 bytes. It is both the read unit for pages and the largest FullSize accepted for one
        /// sample.
        /// </summary>
        public static int PageSize
        {
            get => 524288;
        }

        /// <summary>
        /// Streams stay open after a normal return because DeliverSample is handed the FileStream
        /// together with the offsets to read from it.
        /// </summary>
        public void Start()
        {
            var fileStreams = new List<FileStream>();
            var sequenceParameters = new List<byte[]>();
            var pictureParameters = new List<byte[]>();

            try
            {
            foreach (var filepath in paths)
            {
                var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
                fileStreams.Add(fs);
                StartSequence();
                byte[] buffer = new byte[PageSize];
                // A file shorter than one index page is skipped, but its stream is already in
                // fileStreams.
                if (fs.Read(buffer, 0, PageSize) != PageSize)
                {
                    continue;
                }
                IndexPage indexPage = new IndexPage(buffer, 0);
                // Parameter sets come only from the first file that fills the list.
                // GetVideoSecondary is raised for every description up to and including the first
                // H.264 or MJPEG video stream.
                if (sequenceParameters.Count == 0)
                {
                    foreach (var streamDescription in indexPage.StreamDescriptions)
                    {
                        GetVideoSecondary(streamDescription.Secondary, streamDescription.PrivateData);
                        if (streamDescription.Primary == ixroTor.Media.MediaTypes.guidMediaType_Video)
                        {
                            if (streamDescription.Secondary == ixroTor.Media.MediaTypes.guidMediaSubType_H264)
                            {
                                ExtractSPSPPS(streamDescription.PrivateData, sequenceParameters, pictureParameters);
                                break;
                            }
                            else if (streamDescription.Secondary == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
                            {
                                break;
                            }
                        }
                    }
                }
                // Advanced by PageSize before each page is parsed, so for the first data page it
                // holds PageSize, the page's start in the file, as long as every earlier read
                // filled a whole page.
                long bufferFileOffset = 0;
                long shiftNeeded = 0;
                SegmentDataBuffer segmentDataBuffer = new SegmentDataBuffer();
                int bytesRead;
                while ((bytesRead = fs.Read(buffer, 0, PageSize)) > 0)
                {
                    bufferFileOffset += PageSize;
                    for (int n = 0; n < bytesRead;)
                    {
                        // A segment header that fails IsValid is skipped by its Size. A Size of
                        // zero or less ends this page, since n could not advance.
                        Segment segment = new Segment(buffer, n);
                        long firstSampleOffset = bufferFileOffset + n + Segment.Length;
                        if (!segment.IsValid)
                        {
                            if (segment.Size <= 0)
                            {
                                break;
                            }
                            n += segment.Size;
                            continue;
                        }
                        // The payload must lie inside the bytes actually read. Otherwise parsing
                        // stops with SegmentError.
                        if (segment.Size <= 0 || segment.DataSize < 0 || segment.DataSize > bytesRead - n - Segment.Length)
                        {
                            var sb = new StringBuilder();
                            sb.AppendFormat("Segment with an invalid size: {0}, data size: {1}", segment.Size, segment.DataSize);
                            sb.AppendFormat(" - Index={0}, Space={1}", n, bytesRead - n);
                            throw new SegmentError(sb.ToString());
                        }
                        // A fresh sequence starts only when nothing is pending. Its payload is
                        // copied out so TraverseSegment can index it from zero.
                        if (segmentDataBuffer.IsEmpty && segment.Sequence == 0)
                        {
                            var tempBuffer = new byte[segment.DataSize];
                            Buffer.BlockCopy(buffer, n + Segment.Length, tempBuffer, 0, segment.DataSize);
                            shiftNeeded = TraverseSegment(tempBuffer, segmentDataBuffer, fs, firstSampleOffset, false, shiftNeeded);
                        }
                        // A continuation segment's payload is joined to the pending bytes, and the
                        // shift from the previous call realigns offsets.
                        if (segment.IsSequence && segmentDataBuffer.HasData)
                        {
                            byte[] svcBytes = segmentDataBuffer.CreateSegmentData(buffer, n + Segment.Length, segment.DataSize, firstSampleOffset);
                            shiftNeeded = TraverseSegment(svcBytes, segmentDataBuffer, fs, firstSampleOffset, true, shiftNeeded);
                        }
                        n += segment.Size;
                    }
                }
            }
            Done(sequenceParameters, pictureParameters);
            }
            catch
            {
                // On any failure every stream opened so far is disposed, and the exception is
                // rethrown unchanged.
                foreach (var stream in fileStreams)
                {
                    stream.Dispose();
                }
                throw;
            }
        }

        /// <summary>
        /// Accepts start-code form (00 00 01 SPS 00 00 01 PPS) or length-prefixed form (big-endian
        /// UInt16 length, SPS, UInt16 length, PPS). One SPS and one PPS are added per call.
        /// </summary>
        private void ExtractSPSPPS(byte[] privatedata, List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
        {
            if (privatedata.Length >= 3 && IsNALSeparator(privatedata, 0))
            {
                var start = 0;
                // Searches backwards, so the split is at the last start code. With 12 bytes 00 00
                // 01 s s s s 00 00 01 p p, end is 7, the SPS is bytes 3 to 6 and the PPS is bytes
                // 10 to 11.
                var end = FindNALSeparator(privatedata);
                if (end == -1)
                {
                    throw new ArgumentException("Unable to find PPS separator in private data");
                }
                // Only the leading start code exists, so no PPS follows.
                if (end == start)
                {
                    throw new ArgumentException("Missing PPS content in private data");
                }
                start = start + 3;
                var size = end - 3;
                var spsContents = new byte[size];
                Buffer.BlockCopy(privatedata, start, spsContents, 0, size);
                end = end + 3;
                var rest = privatedata.Length - end;
                var ppsContents = new byte[rest];
                Buffer.BlockCopy(privatedata, end, ppsContents, 0, rest);
                sequenceParameters.Add(spsContents);
                pictureParameters.Add(ppsContents);
            }
            else
            {
                if (privatedata.Length < 2)
                {
                    throw new ArgumentException("Missing SPS length in private data");
                }
                var spsLength = MediaParsers.BitConverterBE.ToUInt16(privatedata, 0);
                // With 00 03 a b c 00 02 d e, spsLength is 3 and 9-2-3=4 leaves room for the PPS
                // length. The PPS length read at index 5 is 2, and 9-4-3=2 fits it. Any bytes
                // after the PPS are ignored.
                if (privatedata.Length - 2 - spsLength < 2)
                {
                    throw new ArgumentException("SPS length exceeds private data");
                }
                var ppsLength = MediaParsers.BitConverterBE.ToUInt16(privatedata, spsLength + 2);
                if (privatedata.Length - 4 - spsLength < ppsLength)
                {
                    throw new ArgumentException("PPS length exceeds private data");
                }
                var sequenceContents = new byte[spsLength];
                Buffer.BlockCopy(privatedata, 2, sequenceContents, 0, spsLength);
                sequenceParameters.Add(sequenceContents);
                var pictureContents = new byte[ppsLength];
                Buffer.BlockCopy(privatedata, 2 + spsLength + 2, pictureContents, 0, ppsLength);
                pictureParameters.Add(pictureContents);
            }
        }

        private bool IsNALSeparator(byte[] data, int index)
        {
            // Reads three bytes from index, so callers must ensure index+2 is inside the array.
            return data[index] == 0 && data[index + 1] == 0 && data[index + 2] == 1;
        }

        /// <summary>
        /// Returns the start of the last 00 00 01 in data, or -1 when none exists.
        /// </summary>
        private int FindNALSeparator(byte[] data)
        {
            for (var index = data.Length - 1; index >= 2; index--)
            {
                if (IsNALSeparator(data, index - 2))
                {
                    return index - 2;
                }
            }
            return -1;
        }

        /// <summary>
        /// Delivers every complete sample in buffer and returns how many trailing bytes were left
        /// pending, or 0 when it ends exactly on a sample boundary.
        /// </summary>
        private long TraverseSegment(byte[] buffer, SegmentDataBuffer segmentDataBuffer, FileStream fs, long firstSampleOffset, bool isSequence, long shiftNeeded)
        {
            for (int n = 0; n < buffer.Length;)
            {
                // shiftNeeded is the count of carried bytes placed before this segment's payload.
                // Example: if 400 bytes were carried and the first sample has FullSize 700, the
                // next sample sits at n=700 and its data begins at firstSampleOffset + 300 +
                // Sample.Length in the file.
                long absoluteSampleOffset = firstSampleOffset + n + Sample.Length - shiftNeeded;
                int availableBytesInSegment = buffer.Length - n;
                if (availableBytesInSegment >= Sample.Length)
                {
                    Sample sample = new Sample(buffer, n);
                    // A size of zero or less would never advance n. A size above a page is
                    // rejected as corrupt.
                    if (sample.FullSize <= 0 || sample.FullSize > PageSize)
                    {
                        var sb = new StringBuilder();
                        sb.AppendFormat("Trying to create sample with an invalid size: {0}", sample.FullSize);
                        sb.AppendFormat(" - Index={0}, Space={1}", n, availableBytesInSegment);
                        throw new SegmentError(sb.ToString());
                    }
                    else if (availableBytesInSegment >= sample.FullSize)
                    {
                        List<long> SampleDataOffsets;
                        if (!segmentDataBuffer.HasData)
                        {
                            SampleDataOffsets = new List<long>();
                            SampleDataOffsets.Add(absoluteSampleOffset);
                        }
                        else
                        {
                            // A sample joined across segments reuses the offsets recorded when its
                            // first part was buffered.
                            SampleDataOffsets = segmentDataBuffer.SampleDataOffsets;
                        }
                        List<int> SampleDataSizes;
                        if (!segmentDataBuffer.HasData)
                        {
                            SampleDataSizes = new List<int>();
                            SampleDataSizes.Add(sample.Size);
                        }
                        else
                        {
                            // The split sizes are the part held in the buffer and the remainder of
                            // sample.Size, which is read from the second location.
                            SampleDataSizes = new List<int>();
                            SampleDataSizes.Add(segmentDataBuffer.SampleDataSizes[0]);
                            SampleDataSizes.Add(sample.Size - segmentDataBuffer.SampleDataSizes[0]);
                        }
                        DeliverSample(sample, fs, SampleDataOffsets, SampleDataSizes);
                        // Cleared after each delivery, so only the first sample in a joined buffer
                        // uses the split lists.
                        segmentDataBuffer.Clear();
                        n += sample.FullSize;
                        continue;
                    }
                    // The sample is incomplete, so its bytes and absolute offset are saved. The
                    // count becomes the next call's shiftNeeded.
                    segmentDataBuffer.Add(availableBytesInSegment, buffer, n, absoluteSampleOffset);
                    return availableBytesInSegment;
                }
                // Too few bytes remain even for a sample header, so they are carried over in the
                // same way.
                segmentDataBuffer.Add(availableBytesInSegment, buffer, n, absoluteSampleOffset);
                return availableBytesInSegment;
            }

            return 0;
        }

        /// <summary>
        /// Returns the IndexPage
        /// </summary>
        public static IndexPage GetRecordingFileIndexPage(String filepath)
        {
            // Stays null when the file is shorter than one page. The stream is disposed before
            // returning.
            IndexPage page = null;
            using (var fs = new FileStream(filepath, FileMode.Open))
            {
                byte[] buffer = new byte[PageSize];
                if (fs.Read(buffer, 0, PageSize) == PageSize)
                {
                    page = new IndexPage(buffer, 0);
                }
            }
            return page;
        }
    }
}
