/*
 * Reads the 16-byte header at the start of each segment: stream, type and sequence words, then one
 * word that packs size and padding. Size counts the whole segment from its start, because DataPage
 * and IndexPage advance by it. A zero size marks the end of the chain.
 */
using System;

namespace Dramevan.Storage
{
    // RIFF SEGMENT
    public class Segment
    {
        private uint    _stream;
        private uint    _type;
        private uint    _sequence;
        private uint    _size;
        private uint    _padding;

        public Segment(byte[] buffer, int index)
        {
            _stream     = BitConverter.ToUInt32(buffer, index);
            _type       = BitConverter.ToUInt32(buffer, index + 4);
            _sequence   = BitConverter.ToUInt32(buffer, index + 8);

            // The low 20 bits hold the size and the high 12 bits the padding. For example,
            // 0x00300100 gives size 256 and padding 3. A size can be at most 0xFFFFF.
            uint sizeAndPadding = BitConverter.ToUInt32(buffer, index + 12);
            _size       =  sizeAndPadding & 0x000fffff;      // size take up LSB
            _padding    = (sizeAndPadding & 0xfff00000) >> 20;   // padding take up MSB
        }

        public static int Length
        {
            get { return sizeof(uint) + sizeof(uint) + sizeof(uint) + sizeof(uint); }
        }

        public uint Stream
        {
            get { return _stream; }
        }

        public uint Type
        {
            get { return _type; }
        }

        public uint Sequence
        {
            get { return _sequence; }
        }

        /// <summary>
        /// DataPage skips sequence segments when it reads the sample header at a segment start.
        /// </summary>
        public bool IsSequence
        {
            get { return _sequence != 0; }
        }

        public int Size
        {
            get { return (int) _size; }
        }

        public bool IsValid
        {
            get { return _size != 0; }
        }

        public int DataSize
        {
            // The payload left after the header, padding and trailer. For example, size 256 with
            // padding 3 gives 256 - 16 - 7 = 233.
            get { return Size - Segment.Length - ((int)_padding + 4); } // trailer length (4)
        }

        public void Debug(int id)
        {
        }
    }
}
