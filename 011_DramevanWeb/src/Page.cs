/*
 * Holds its own copy of a buffer from a given offset to the end. Length is the number of bytes
 * copied, so a 100-byte buffer at offset 16 gives 84.
 */
using System;

namespace Dramevan.Storage
{
    public class Page
    {
        private byte[] _data;
        public byte[] Data
        {
                get { return _data; }
        }

        public Page(byte[] buffer, int offset)
        {
            _data = new byte[buffer.Length - offset];
            Buffer.BlockCopy(buffer, offset, _data, 0, buffer.Length - offset);
        }

        public int Length
        {
            get { return _data.Length;  }
        }
    }
}
