/*
 * Plain struct of four public unsigned 32-bit fields, A through D.
 */
namespace PrivoVio.Utilities
{
    internal struct ABCDStruct
    {
        public uint A;
        public uint B;
        public uint C;
        public uint D;
    }
}
