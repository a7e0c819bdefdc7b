/*
 * Holds two 32-bit parts unpacked from one 64-bit value, with the high half as Horizontal and the
 * low half as Vertical; only the constructor sets them.
 */
using PrivoVio.Feed.Audio;
using jalderia.multimedia.foundation.core;

namespace DirectoryLib.Model
{
    public class AspectRatio
    {
        private uint _horizontal;
        private uint _vertical;

        public AspectRatio(ulong aspect)
        {
            // Example: 0x0000000400000003 gives horizontal 4 and vertical 3, because the cast
            // below keeps only the low 32 bits.
            uint horizontal = (uint)(aspect >> 32);
            uint vertical = (uint)(aspect);
            _horizontal = horizontal;
            _vertical = vertical;
        }

        public uint Horizontal
        {
            get { return _horizontal; }
        }
        public uint Vertical
        {
            get { return _vertical; }
        }


    }
}
