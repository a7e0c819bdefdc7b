/*
 * Reads a 20-byte sample header in machine byte order: a 64-bit start time at offset 0, a 32-bit
 * duration at 8, 16-bit channel and type at 12 and 14, and a 32-bit payload size at 16.
 */
using System;

namespace Dramevan.Storage
{
    public class Sample
    {
        private ulong       _start;
        private uint        _duration;
        private ushort      _channel;
        private ushort      _type;
        private uint        _size;

        public Sample(byte[] buffer, int index)
        {
            ParseBuf(buffer, index);
        }

        private void ParseBuf(byte[] buffer, int index)
        {
            _start      = BitConverter.ToUInt64(buffer, index);
            _duration   = BitConverter.ToUInt32(buffer, index + 8);
            _channel    = BitConverter.ToUInt16(buffer, index + 12);
            _type       = BitConverter.ToUInt16(buffer, index + 14);
            _size       = BitConverter.ToUInt32(buffer, index + 16);
        }

        public static int Length
        {
            // 8 + 4 + 2 + 2 + 4 = 20 bytes.
            get { return sizeof(ulong) + sizeof(uint) + sizeof(ushort) + sizeof(ushort) + sizeof(uint); }
        }

        public int Size
        {
            get { return (int) _size; }
        }

        public int FullSize
        {
            // Header plus payload, so a 100-byte payload gives 120.
            get { return Length + Size; }
        }

        public ulong Start
        {
            get { return _start; }
        }

        /// <summary>
        /// The 32-bit duration is widened to ulong.
        /// </summary>
        public ulong Duration
        {
            get { return _duration; }
        }

        public int Type
        {
            get { return _type; }
        }

        public void Debug(int id)
        {
        }
    }
}
