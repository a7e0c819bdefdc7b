/*
 * Parses the file description block: a 16-byte type GUID followed by a 32-bit page size, both read
 * with BitConverter in machine byte order.
 */
using System;

namespace Dramevan.Storage
{
    public class FileDescription
    {
        private Guid    _type       = Guid.Empty;
        private uint    _pageSize;

        public FileDescription(byte[] buffer, int offset)
        {
            // **************************************************************************
            #region "Type"
            _type = new Guid(Helper.Slice(buffer, offset, Helper.GuidLength));
            #endregion

            // **************************************************************************
            #region "Page Size"
            _pageSize = BitConverter.ToUInt32(buffer, offset + Helper.GuidLength);
            #endregion
        }

        // **************************************************************************
        #region "Properties"
        public static int Length
        {
            // The block takes up 4096 bytes even though only the first 20 are read. IndexPage
            // skips this many bytes before it reads its first segment.
            get { return 4 * Helper.KiloByte; }
        }

        public Guid Type
        {
            get { return _type; }
        }

        public uint PageSize
        {
            get { return _pageSize; }
        }
        #endregion
    }
}
