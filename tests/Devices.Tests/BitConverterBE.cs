namespace MediaParsers
{
    // The linked DramevanReader names 011's MediaParsers.BitConverterBE, which the checkout does not hold
    // (011's project must supply it); only its H.264 branch uses it, these MJPEG/PCM tests do not.
    internal static class BitConverterBE
    {
        public static ushort ToUInt16(byte[] value, int index)
        {
            return (ushort)((value[index] << 8) | value[index + 1]);
        }
    }
}
