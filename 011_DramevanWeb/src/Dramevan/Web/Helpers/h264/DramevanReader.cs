/*
 * Reads recording files page by page and reports their H.264 video samples through events. Start
 * goes through the paths in order: for each it raises StartSequence, parses the first 524288-byte
 * page as an IndexPage, and takes SPS and PPS from the first video stream description found. It
 * then scans later pages for segments and passes their payload to TraverseSegment, which splits it
 * into samples and raises DeliverSample with each sample's file offsets and sizes. Samples cut
 * across segments are held in a SegmentDataBuffer and delivered in two parts, and Done finally
 * receives the collected SPS and PPS lists. All three events are raised without null checks, so
 * each needs a handler.
 */
using System;
using System.IO;
using MediaParsers;
using System.Collections.Generic;
using Dramevan.Storage;
using System.Text;

namespace Dramevan.Web.Helpers.h264
{
    public class DramevanReader
    {
        private string[] paths;

        public event DeliverSampleHandler DeliverSample;
        public event DoneHandler Done;
        public event StartSequenceHandler StartSequence;

        /// <summary>
        /// DramevanReader ctor.
        /// </summary>
        /// <param name="paths"></param>
        public DramevanReader(string[] paths)
        {
            this.paths = paths;
        }

        /// <summary>
        /// 512 KiB; the index page and every data page have this size, and no sample may be larger.
        /// </summary>
        public static int PageSize
        {
            get { return 524288; }
        }

        public void Start()
        {
            // Open streams are collected so they can be disposed if reading fails; DeliverSample
            // handlers receive these open streams.
            var files = new List<FileStream>();
            try
            {

            var SPS = new List<byte[]>();
            var PPS = new List<byte[]>();
            foreach (string path in paths)
            {
                var fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                files.Add(fs);
                StartSequence();
                var pagebuf = new byte[PageSize];
                // A file shorter than one page is skipped without reading segments, even though
                // StartSequence was already raised for it.
                if (fs.Read(pagebuf, 0, PageSize) == PageSize)
                {
                    var indexpage = new IndexPage(pagebuf, 0);
                    // Only the first file that has a video stream supplies SPS and PPS; later
                    // files keep the parameters already found.
                    if (SPS.Count == 0)
                    {
                        foreach (StreamDescription sd in indexpage.StreamDescriptions)
                        {
                            if (sd.Primary == ixroTor.Media.MediaTypes.guidMediaType_Video)
                            {
                                // SPS/PPS setup
                                ExtractSPSPPS(sd.PrivateData, SPS, PPS);
                                break;
                            }
                        }
                    }

                    // pageOffset is advanced before a page is parsed, so the first data page gets
                    // 524288, its real position after the index page; a segment at i = 100 there
                    // has offsetAfterSegment = 524288 + 100 + Segment.Length.
                    long pageOffset = 0;
                    long shiftNeeded = 0;
                    var segmentDataBuffer = new SegmentDataBuffer();
                    while (fs.Read(pagebuf, 0, PageSize) > 0)
                    {
                        pageOffset += PageSize;

                        int i = 0;
                        while (i < pagebuf.Length)
                        {
                            var segment = new Segment(pagebuf, i);

                            long offsetAfterSegment = pageOffset + i + Segment.Length;

                            // An invalid segment header ends parsing of the current page, and
                            // reading moves on to the next page.
                            if (!segment.IsValid)
                            {
                                break;
                            }

                            // Sequence 0 with nothing pending starts fresh sample data; a
                            // continuation segment with pending data is first joined to the held
                            // bytes by CreateSegmentData and then traversed with isSequence true.
                            if (segmentDataBuffer.IsEmpty && segment.Sequence == 0)
                            {
                                var buffer = new byte[segment.DataSize];
                                Buffer.BlockCopy(pagebuf, i + Segment.Length, buffer, 0, segment.DataSize);
                                shiftNeeded = TraverseSegment(buffer, segmentDataBuffer, fs, offsetAfterSegment, false, shiftNeeded);
                            }

                            if (segment.IsSequence && segmentDataBuffer.HasData)
                            {
                                var buffer = segmentDataBuffer.CreateSegmentData(pagebuf, i + Segment.Length, segment.DataSize, offsetAfterSegment);
                                shiftNeeded = TraverseSegment(buffer, segmentDataBuffer, fs, offsetAfterSegment, true, shiftNeeded);
                            }

                            i += segment.Size;
                        }
                    }
                }
            }
            Done(SPS, PPS);
            }
            catch
            {
                foreach (FileStream f in files)
                {
                    f.Dispose();
                }
                throw;
            }
        }

        /// <summary>
        /// Two layouts are accepted. In start-code form, e.g. 00 00 01 s1 s2 00 00 01 p1,
        /// FindNALSeparator returns 5, so the SPS is the 2 bytes from index 3 and the PPS the 1
        /// byte from index 8. In length-prefixed form, e.g. 00 02 s1 s2 00 01 p1, each part follows
        /// a big-endian 16-bit length, giving the SPS from index 2 and the PPS from index 6.
        /// </summary>
        private void ExtractSPSPPS(byte[] privatedata, List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
        {

            if (IsNALSeparator(privatedata, 0))
            {
                int start = 0;

                // look for the length of SPS in NAL
                int lengthSPS = FindNALSeparator(privatedata);
                if (lengthSPS == -1)
                {
                    throw new ArgumentException("Unable to find PPS separator in private data");
                }
                // The last start code is the one at offset 0, so there is only one NAL unit and no
                // PPS after it.
                if (lengthSPS == start)
                {
                    throw new ArgumentException("Missing PPS content in private data");
                }

                start += 3;  // start after NAL separator
                int chunkSizeSeqParam = lengthSPS - 3;
                byte[] chunkSPS = new byte[chunkSizeSeqParam];
                Buffer.BlockCopy(privatedata, start, chunkSPS, 0, chunkSizeSeqParam);

                lengthSPS = lengthSPS + 3;  // start of PPS
                int chunkSizePicParam = privatedata.Length - lengthSPS;
                byte[] chunkPPS = new byte[chunkSizePicParam];
                Buffer.BlockCopy(privatedata, lengthSPS, chunkPPS, 0, chunkSizePicParam);

                sequenceParameters.Add(chunkSPS);
                pictureParameters.Add(chunkPPS);
                return;
            }

            // Shift to get the length of sequence parameters
            // 2 = de lengde av lengden
            ushort lengthSPSy = BitConverterBE.ToUInt16(privatedata, 0);

            // Shift to get the length of picture parameters
            // 0 første lengden(lengden av parametren). 2 = første lengden lengden(2 bytes av 4), sist 2 er pektaren for start av andre.
            ushort lengthPPS = BitConverterBE.ToUInt16(privatedata, lengthSPSy + 2);

            // allocate a buffer of the given length
            var chunkSPSy = new byte[lengthSPSy];
            Buffer.BlockCopy(privatedata, 2, chunkSPSy, 0, lengthSPSy);
            sequenceParameters.Add(chunkSPSy);

            var chunkPPSy = new byte[lengthPPS];
            Buffer.BlockCopy(privatedata, 2 + lengthSPSy + 2, chunkPPSy, 0, lengthPPS);
            pictureParameters.Add(chunkPPSy);

            return;
        }

        /// <summary>
        /// Tests for the three-byte start code 00 00 01 at index; the caller must keep index + 2
        /// inside the array.
        /// </summary>
        private bool IsNALSeparator(byte[] data, int index)
        {
            return data[index] == 0 && data[index + 1] == 0 && data[index + 2] == 1;
        }

        /// <summary>
        /// Scanning backwards returns the position of the last start code, or -1; the loop stops at
        /// i = 2 so offset 0 is still examined.
        /// </summary>
        private int FindNALSeparator(byte[] data)
        {
            // search backwards
            for (int i = data.Length - 1; i >= 2; i--)
            {
                if (IsNALSeparator(data, i - 2))
                {
                    return i - 2;
                }
            }
            return -1;
        }

        /// <summary>
        /// Walks the samples in buffer, delivering each complete one and moving on by its FullSize.
        /// A trailing partial sample or partial header is stored in segmentDataBuffer and its byte
        /// count returned, to be passed back as shiftNeeded on the next call; 0 means the buffer
        /// ended exactly on a sample boundary.
        /// </summary>
        private long TraverseSegment(byte[] buffer, SegmentDataBuffer segmentDataBuffer, FileStream fs, long firstSampleOffset, bool isSequence, long shiftNeeded)
        {
            int i = 0;
            while (i < buffer.Length)
            {
                // shiftNeeded subtracts the bytes held over from the previous segment, which the
                // joined buffer places in front of this segment's data.
                long sampleOffsetInStream = firstSampleOffset + i + Sample.Length - shiftNeeded;
                int remainingBufferSpace = buffer.Length - i;
                if (remainingBufferSpace >= Sample.Length)
                {
                    var sample = new Sample(buffer, i);
                    // A sample larger than a page cannot be valid, so parsing stops with
                    // SegmentError rather than reading past the data.
                    if (sample.FullSize > PageSize)
                    {
                        StringBuilder allst = new StringBuilder();
                        allst.AppendFormat("Trying to create sample with an invalid size: {0}", sample.FullSize);
                        allst.AppendFormat(" - Index={0}, Space={1}", i, remainingBufferSpace);
                        throw new SegmentError(allst.ToString());
                    }
                    if (remainingBufferSpace >= sample.FullSize)
                    {
                        // Sample inneholder all data. Vi kan lese all data fra denne bufferen.
                        DeliverSample(sample, fs,
                            !segmentDataBuffer.HasData ? new List<long> { sampleOffsetInStream } : segmentDataBuffer.SampleDataOffsets,
                            !segmentDataBuffer.HasData ? new List<int> { sample.Size } : new List<int> { segmentDataBuffer.SampleDataSizes[0], sample.Size - segmentDataBuffer.SampleDataSizes[0] }
                        );
                        // The current buffer is unused for reading segments from now on.
                        segmentDataBuffer.Clear();
                        i += sample.FullSize;
                    }
                    else
                    {
                        // Sample inneholder ikke nok data. Vi må vente på at neste buffer kommer. Lagre nåværende buffer.
                        segmentDataBuffer.Add(remainingBufferSpace, buffer, i, sampleOffsetInStream);

                        // Vi angir shiftNeeded. Denne skal motvirke forskuddet vi har gitt i formelen peek - Sample.Length over.
                        // Det er nødvendig fordi denne verdien skal regnes fra slutten av denne bufferen, og det er den ikke.
                        return remainingBufferSpace;
                    }
                }
                else
                {
                    // Not enough data left for a sample header; keep the rest until the next buffer arrives.
                    segmentDataBuffer.Add(remainingBufferSpace, buffer, i, sampleOffsetInStream);
                    return remainingBufferSpace;
                }
            }
            return 0;
        }

        /// <summary>
        /// Will return the IndexPage of a recording (.dramevan file)
        /// </summary>
        /// <param name="filepath">Pathway to the recording</param>
        /// <returns></returns>
        public static IndexPage GetRecordingFileIndexPage(string filepath)
        {
            // Stays null when the file is shorter than one full page.
            IndexPage indexpage = null;
            using (FileStream fs = new FileStream(filepath, FileMode.Open))
            {
                byte[] pagebuf = new byte[PageSize];
                if (fs.Read(pagebuf, 0, PageSize) == PageSize)
                {
                    indexpage = new IndexPage(pagebuf, 0);

                }
            }
            return indexpage;
        }
    }
}
