/*
 * Parses a stream description from a segment's data: two GUIDs in the first 32 bytes, and whatever
 * payload follows as private data. The stream number comes from the segment header, and the
 * private length from the segment's DataSize.
 */
using System;

namespace Dramevan.Storage
{
    // STREAM DESCRIPTION DATA  (32 + N BYTES  + 16 bytes ( segment )
    public class StreamDescription
    {
        private uint    _streamNumber;
        private Guid    _primary            = Guid.Empty;
        private Guid    _secondary          = Guid.Empty;
        private byte[]  _privateData        = new byte[0];

        public StreamDescription(byte[] buffer, int index, Segment segment)
        {
            _streamNumber           = segment.Stream;
            _primary                = new Guid(Helper.Slice(buffer, index, Helper.GuidLength));
            _secondary              = new Guid(Helper.Slice(buffer, index + Helper.GuidLength, Helper.GuidLength));
            // DataSize 40 leaves 8 private bytes. A DataSize of 32 or less leaves an empty array,
            // so HasPrivateData is false.
            int privateLength       = segment.DataSize - this.LengthWithoutPrivateData;
            if (privateLength > 0)
            {
                _privateData = new byte[privateLength];
                // Private bytes that would run past the end of the buffer are not copied and stay
                // zero, though Length still counts them.
                if (index + LengthWithoutPrivateData + _privateData.Length <= buffer.Length)
                    Buffer.BlockCopy(buffer, index + this.LengthWithoutPrivateData, _privateData, 0, _privateData.Length);
            }
        }

        public int LengthWithoutPrivateData
        {
            get { return (Helper.GuidLength * 2); }
        }

        public int Length
        {
            get { return this.LengthWithoutPrivateData + _privateData.Length; }
                
        }

        public uint StreamNumber
        {
            get { return _streamNumber; }
        }

        public Guid Primary
        {
            get { return _primary; }
        }

        public Guid Secondary
        {
            get { return _secondary; }
        }

        public byte[] PrivateData
        {
            get { return _privateData; }
        }

        public bool HasPrivateData
        {
            get { return _privateData.Length != 0; }
        }
    }
}
