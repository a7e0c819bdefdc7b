/*
 * Reads one 16-byte index record in machine byte order: a 64-bit timestamp at offset 0, a 32-bit
 * sample number at offset 8 and a 32-bit page number at offset 12.
 */
using System;
using System.Diagnostics;

namespace Dramevan.Storage
{
    public class IndexEntry
    {
        private ulong   _timestamp;
        private uint    _sampleNumber;
        private uint    _pageNumber;

        public static int Length
        {
            get { return sizeof(ulong) + sizeof(uint) + sizeof(uint); }
        }

        public ulong Timestamp
        {
            get { return _timestamp; }
        }

        public IndexEntry(byte[] buffer, int index)
        {
            _timestamp      = BitConverter.ToUInt64(buffer, index);
            _sampleNumber   = BitConverter.ToUInt32(buffer, index + 8);
            _pageNumber     = BitConverter.ToUInt32(buffer, index + 8 + 4);
        }

        public int PageNumber
        {
            get { return (int) _pageNumber; }                
        }

        public void Debug()
        {
        }
    }
}
