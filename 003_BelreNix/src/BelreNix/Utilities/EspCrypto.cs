/*
 * Holds four unsigned 32-bit words, A to D, together as one mutable value type.
 */
namespace BelreNix.Utilities
{
    struct ABCDStruct
    {
        public uint A;
        public uint B;
        public uint C;
        public uint D;
    }
}
