namespace MediaParsers
{
    /// <summary>Big-endian reads of the H.264 private data (sps/pps lengths).</summary>
    public static class BitConverterBE
    {
        public static ushort ToUInt16(byte[] value, int index)
        {
            return (ushort)((value[index] << 8) | value[index + 1]);
        }
    }
}
