/*
 * Copies one native media frame into managed memory. The constructor reads the frame's time, byte
 * size, type and index through the library. It then allocates an array of that size and has the
 * native side fill it while the array is pinned. The properties return these stored values.
 */
using System;

using ixroTor.Core;

namespace ixroTor.Media
{
    public class MediaFrame
    {
        protected UInt64 _iTime;
        protected UInt32 _cbSize;
        private UInt32 _iType;
        private UInt32 _iIndex;
        protected byte[] _data;

        internal MediaFrame(Library dll, IntPtr ptr)
        {
             _iTime = dll.MediaFrame_Time(ptr);
             _cbSize = dll.MediaFrame_Size(ptr);
             _iType = dll.MediaFrame_FrameType(ptr);
             _iIndex = dll.MediaFrame_FrameIndex(ptr);

             _data = new byte[_cbSize];

             unsafe
             {
                 fixed (byte* p = _data)
                 {
                     Base.ThrowFailed(dll.MediaFrame_GetData(ptr, p, _cbSize));
                 }
             }
        }

        public UInt64 Time
        {
            get { return _iTime; }
        }
        public int Size
        {
            get { return (int)_cbSize; }
        }
        public int Type
        {
            get { return (int)_iType; }
        }
        public int Index
        {
            get { return (int)_iIndex; }
        }
        public byte[] Data
        {
            // Returns the internal array itself, so a caller's changes are seen by every holder of
            // this frame.
            get { return _data; }
        }
    }
}
