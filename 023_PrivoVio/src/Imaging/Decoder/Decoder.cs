/*
 * Declares a struct of three unsigned counts and two DPI values, and a decoder contract turning
 * source bytes into byte or int buffers.
 */
using System;
namespace Imaging.Decoder
{
    public struct tProperties
    {
        public UInt32 cFrames, cpWidth, cpHeight;
        public double dpiWidth, dpiHeight;
    }

    public interface IDecoder
    {
        void Decode(byte[] source, byte[] dest);
        void Decode(byte[] source, int[] dest);
        byte[] DecodeToByte(byte[] source, out tProperties properties);
        int[] DecodeToInt(byte[] source, out tProperties properties);
    }
}
