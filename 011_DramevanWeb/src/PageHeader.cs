/*
 * Reads and writes a 16-byte page header of four 32-bit fields in machine byte order: page id,
 * session, size and a reserved word, at offsets 0, 4, 8 and 12. GetBytes writes the same layout,
 * so parsing its output gives back the same values. That includes the reserved word, which has no
 * setter.
 */
using System;

namespace Dramevan.Storage
{
    // HEADER 16-byte
    public class PageHeader
    {
        private uint    _pageId;
        private uint    _session;
        private uint    _size;
        private uint    _reserved;

        /// <summary>
        /// All fields start at zero, so GetBytes yields 16 zero bytes until a setter is used.
        /// </summary>
        public PageHeader()
        {
            _pageId     = 0;
            _session    = 0;
            _size       = 0;
            _reserved   = 0;
        }

        public PageHeader(byte[] buffer, int offset)
        {
            _pageId     = BitConverter.ToUInt32(buffer, offset);
            _session    = BitConverter.ToUInt32(buffer, offset + 4);
            _size       = BitConverter.ToUInt32(buffer, offset + 8);
            _reserved   = BitConverter.ToUInt32(buffer, offset + 12);
        }

        // PROPERTIES
        public static int Length
        {
            get 
            {
                return 16;
            }
        }

        /// <summary>
        /// The int properties cast to and from the stored unsigned values, so a stored 0xFFFFFFFF
        /// reads as -1 and setting -1 stores it back.
        /// </summary>
        public int PageId
        {
            get 
            {
                return (int) _pageId;        
            }

            set
            {
                _pageId = (uint)value;         
            }
        }

        public int SessionId
        {
            get
            {
                return (int)_session;
            }
            set
            {
                _session = (uint)value;
            }
        }

        public int Size
        {
            get 
            {
                return (int) _size;          
            }

            set
            {
                _size = (uint)value;        
            }
        }

        public byte[] GetBytes()
        {
            var buffer = new byte[Length];
            Buffer.BlockCopy(BitConverter.GetBytes(_pageId), 0, buffer, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(_session), 0, buffer, 4, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(_size), 0, buffer, 8, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(_reserved), 0, buffer, 12, 4);
            return buffer;
        }
    }
}
