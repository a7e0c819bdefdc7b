/*
 * Reads frame width and height, and optionally a frame rate, from a fixed-layout private-data
 * blob. The blob is a 16-byte GUID followed by 32-bit fields that BitConverter reads in the
 * machine's byte order. A blob of any other length yields a 0 x 0 Size. The second overload
 * repeats the same checks and also reads a trailing frame-rate field.
 */
using System;

namespace PrivoVio.Feed.Utilities
{
    public class PMLegacyPrivateDataDecoder
    {
        private static readonly Guid MjpgPrivateData = new Guid("2BC5FB10-EAFE-4FC9-8209-F999DFA38CD3");
        public static System.Windows.Size ParsePatientMonitorPrivateData(byte[] privateData)
        {
            // Only 28 bytes (GUID plus length, width and height) or 32 bytes (the same plus a
            // frame rate) are accepted; anything else returns 0 x 0. A null array throws on the
            // Length read.
            if (12 + MjpgPrivateData.ToByteArray().Length != privateData.Length)
            {
                if 
                    (16 + MjpgPrivateData.ToByteArray().Length != privateData.Length)
                {
                    return new System.Windows.Size(0, 0);
                }
            }

            // First 16 bytes is a GUID which we don't need. Skip it
            var header = new byte[MjpgPrivateData.ToByteArray().Length];
            Array.Copy(privateData, header, header.Length);
            var headerguid = new Guid(header);

            // The fields follow the 16-byte GUID: offsets 16, 20 and 24 hold length, width and
            // height.
            var headerlength = BitConverter.ToInt32(privateData, MjpgPrivateData.ToByteArray().Length);
            var headerWidth = BitConverter.ToInt32(privateData, MjpgPrivateData.ToByteArray().Length+4);
            var headerHeigth = BitConverter.ToInt32(privateData, MjpgPrivateData.ToByteArray().Length+8);

            return new System.Windows.Size(headerWidth, headerHeigth);
        }

        public static System.Windows.Size ParsePatientMonitorPrivateData(byte[] privateData, out decimal frameRate)
        {
            // Zero remains the output for every blob without a frame-rate field, including
            // rejected lengths.
            frameRate =0;

            if (12 + MjpgPrivateData.ToByteArray().Length != privateData.Length)
            {
                if (16 + MjpgPrivateData.ToByteArray().Length != privateData.Length)
                {
                    return new System.Windows.Size(0, 0);
                }
            }

            // First 16 bytes is a GUID which we don't need. Skip it
            var header = new byte[MjpgPrivateData.ToByteArray().Length];
            Array.Copy(privateData, header, header.Length);
            var headerguid = new Guid(header);

            var headerlength = BitConverter.ToInt32(privateData, MjpgPrivateData.ToByteArray().Length);
            var headerWidth = BitConverter.ToInt32(privateData, MjpgPrivateData.ToByteArray().Length + 4);
            var headerHeigth = BitConverter.ToInt32(privateData, MjpgPrivateData.ToByteArray().Length + 8);

            // The frame rate exists only in the 32-byte form, at offset 28. It is read unsigned
            // and widened to decimal.
            if (16 + MjpgPrivateData.ToByteArray().Length == privateData.Length)
                frameRate = BitConverter.ToUInt32(privateData, MjpgPrivateData.ToByteArray().Length + 12);

            return new System.Windows.Size(headerWidth, headerHeigth);
        }
    }
}
