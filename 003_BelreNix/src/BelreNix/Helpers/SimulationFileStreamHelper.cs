using System;
using System.Linq;
using System.IO;

namespace BelreNix.Helpers
{
    public static class SimulationFileStreamHelper
    {
        // used as a 4 byte header to mark the start of meta informtion in an avsv file
        // http://www.asciitable.com/
        static byte[] metadatamarker =
        {
            0x10, // 16
            0x21, // 33
            0x23, // 35
            0x34 // 52
        };

        /// <summary>
        /// Appends stream metadata to a data stream.
        /// </summary>
        /// <param name="data">The data stream.</param>
        /// <param name="fileDate">The file date.</param>
        /// <returns>A new stream with the appended metadata.</returns>
        public static Stream AppendStreamMetadata(Stream data, DateTime fileDate)
        {
            // Reads from the stream's current position to the end, then rewinds the input to 0, so
            // the input must be seekable.
            var content = StreamToArray(data);

            // !!! start with 4 byte marker
            // !!! following with time in 8 bytes (64 bit) - for replay time synchronization


            var datetime = BitConverter.GetBytes(fileDate.ToBinary());
            var reserved1 = new byte[4];
            var reserved2 = new byte[4];


            // The header is 20 bytes: marker at 0-3, DateTime.ToBinary at 4-11, reserved zeros at
            // 12-15 and 16-19. The original content starts at offset 20.
            var output = new byte[metadatamarker.Length + datetime.Length + reserved1.Length + reserved2.Length + content.Length];
            Array.Copy(metadatamarker, 0, output, 0, metadatamarker.Length);
            Array.Copy(datetime, 0, output, metadatamarker.Length, datetime.Length);
            Array.Copy(reserved1, 0, output, metadatamarker.Length + datetime.Length, reserved1.Length);
            Array.Copy(reserved2, 0, output, metadatamarker.Length + datetime.Length + reserved1.Length, reserved2.Length);
            Array.Copy(content, 0, output, metadatamarker.Length + datetime.Length + reserved1.Length + reserved2.Length, content.Length);
            return new MemoryStream(output);
        }

        /// <summary>
        /// Checks if a data stream contains metadata.
        /// </summary>
        /// <param name="data">The data stream.</param>
        /// <returns>True if the data stream contains metadata; otherwise, false.</returns>
        public static bool ContainsMetaData(Stream data)
        {
            var content = StreamToArray(data);
            // A stream shorter than the 4-byte marker cannot hold metadata.
            if (content.Length < metadatamarker.Length)
                return false;
            var datetime = new byte[4];
            // Only the first four bytes are compared. Any content that happens to start with the
            // marker bytes counts as having metadata.
            Array.Copy(content, 0, datetime, 0, 4);
            if (datetime.SequenceEqual(metadatamarker))
                return true;
            return false;
        }

        /// <summary>
        /// Extracts the file date from a data stream.
        /// </summary>
        /// <param name="data">The data stream.</param>
        /// <returns>The file date.</returns>
        public static DateTime ExtractFileDate(Stream data)
        {
            var content = StreamToArray(data);
            var datetime = new byte[8];
            // Bytes 4-11 are written by AppendStreamMetadata. BitConverter uses machine byte order
            // on both the write and the read side.
            Array.Copy(content, 4, datetime, 0, 8);
            return DateTime.FromBinary(BitConverter.ToInt64(datetime, 0));
        }

        /// <summary>
        /// Extracts the file from a data stream.
        /// </summary>
        /// <param name="data">The data stream.</param>
        /// <returns>The extracted file as a stream.</returns>
        public static Stream ExtractFile(Stream data)
        {
            var content = StreamToArray(data);
            // 20 is the header length (4 + 8 + 4 + 4). Content shorter than 20 bytes gives a
            // negative array size, which throws.
            var file = new byte[content.Length - metadatamarker.Length - 8 - 4 - 4];
            Array.Copy(content, 20, file, 0, content.Length - metadatamarker.Length - 8 - 4 - 4);
            return new MemoryStream(file);
        }

        /// <summary>
        /// Converts a stream to an array.
        /// </summary>
        /// <param name="input">The input stream.</param>
        /// <returns>The stream data as an array of bytes.</returns>
        private static byte[] StreamToArray(Stream input)
        {
            using (var ms = new MemoryStream())
            {
                input.CopyTo(ms);
                // Rewinds so the caller, or the next helper call, can read the same stream again
                // from the start.
                input.Seek(0, SeekOrigin.Begin);
                return ms.ToArray();
            }
        }
    }
}
