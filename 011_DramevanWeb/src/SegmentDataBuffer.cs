/*
 * Collects copies of the chunks of one segment's data, each tagged with its file position, and
 * joins them into one array. Callers Add each earlier chunk, then call CreateSegmentData with the
 * final chunk to get the whole payload. They must Clear before the next segment, because nothing
 * here empties the list.
 */
using System;
using System.Collections.Generic;

namespace Dramevan.Storage
{  
    // This class is here to ease integration with simulator and reading SegmentData
    // If data spans multiple pages - It is backed by lists of datasegments
    public class SegmentDataBuffer
    {
        private List<Pair<byte[], long>>        _buffers    = new List<Pair<byte[], long>>();
        public int Count
        {
            get { return _buffers.Count; }
        }
        public int Size
        {
            get
            {
                int size = 0;
                foreach (var buffer in _buffers)
                    size += buffer.First.Length;
                return size;
            }
        }
        public bool IsEmpty
        {
            get    { return _buffers.Count == 0; } 
        }
        public bool HasData
        {
            get { return _buffers.Count > 0; }
        }
        /// <summary>
        /// Copies size bytes, so later reuse of the source buffer does not change stored chunks. A
        /// file position of -1 means none was given.
        /// </summary>
        public void Add(int size, byte[] buffer, int index, long filePosition = -1)
        {
            var data  = new byte[size];
            Buffer.BlockCopy(buffer, index, data, 0, size);
            _buffers.Add(new Pair<byte[], long>(data, filePosition));
        }
        /// <summary>
        /// Returns all chunks so far plus this one, in the order added. For example, stored chunks
        /// of 100 and 50 bytes and a final 30 give 180 bytes.
        /// </summary>
        public byte[] CreateSegmentData(byte[] buffer, int index, int segmentDataSize, long filePosition = -1)
        {
            Add(segmentDataSize, buffer, index, filePosition);
            var data        = new byte[Size];
            int offset      = 0;
            foreach (var b in _buffers)
            {
                Buffer.BlockCopy(b.First, 0, data, offset, b.First.Length);
                offset += b.First.Length;
            }

            return data;
        }
        public void Clear()
        {
            _buffers.Clear();
        }
        public List<long> SampleDataOffsets
        {
            get
            {
                var ret = new List<long>();
                foreach (var buffer in _buffers)
                    ret.Add(buffer.Second);
                return ret;
            }
        }

        public List<int> SampleDataSizes
        {
            get
            {
                var ret = new List<int>();
                foreach (var buffer in _buffers)
                    ret.Add(buffer.First.Length);
                // The first chunk is taken to start with the 20-byte sample header, so its size
                // leaves that out. Chunks of 100 and 50 give 80 and 50.
                ret[0] -= Sample.Length;
                return ret;
            }
        }        
    }
}
