using System;

namespace Dramevan.Utilities
{
    /// <summary>Reads the bits of a buffer, most significant bit of each byte first (the H.264 parameter parsers of the writers).</summary>
    public class BitStream
    {
        private readonly byte[] _data;
        private long _position;

        public BitStream(byte[] data)
        {
            _data = data;
        }

        /// <summary>The next bit, or null at the end of the data.</summary>
        public bool? GetBit()
        {
            if (_position >= _data.Length * 8L)
                return null;
            bool bit = ((_data[_position / 8] >> (7 - (int)(_position % 8))) & 1) == 1;
            _position++;
            return bit;
        }

        /// <summary>The next count bits (false past the end of the data).</summary>
        public bool[] GetBits(int count)
        {
            var bits = new bool[count];
            for (int i = 0; i < count; i++)
                bits[i] = GetBit() ?? false;
            return bits;
        }
    }

    public static class BitByteConverter
    {
        /// <summary>The bits (most significant first) as a number, in count bytes, least significant byte first.</summary>
        public static byte[] GetBytes(bool[] bits, int count)
        {
            ulong value = 0;
            foreach (bool bit in bits)
                value = (value << 1) | (bit ? 1UL : 0UL);
            var bytes = new byte[count];
            for (int i = 0; i < count; i++)
                bytes[i] = (byte)(value >> (8 * i));
            return bytes;
        }

        public static byte GetByte(bool[] bits)
        {
            return GetBytes(bits, 1)[0];
        }
    }
}
