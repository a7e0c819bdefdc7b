/*
 * Wraps a byte stream with a 20-byte header and unwraps it again. The header is a 4-byte marker,
 * the file date as 8 bytes of DateTime.ToBinary, and 8 reserved zero bytes; the payload follows.
 * AppendStreamMetadata builds the header, ContainsMetaData tests the marker, and ExtractFileDate
 * and ExtractFile read back from fixed offsets 4 and 20. Each method loads the input through
 * StreamToArray, which copies from the current position and then rewinds to the start. That lets
 * the same seekable stream be passed to several of these methods in turn.
 */
using System;
using System.IO;
using System.Linq;

namespace Dramevan.Web.Helpers
{
    public static class SimulationFileStreamHelper
    {
        /// <summary>
        /// ContainsMetaData compares the first four bytes of a stream against this marker.
        /// </summary>
        private static byte[] metadatamarker = new byte[] { 0x10, 0x21, 0x23, 0x34 };

        public static Stream AppendStreamMetadata( Stream data, DateTime fileDate )
        {
            var dataArray = StreamToArray( data );
            // BitConverter uses the machine's byte order, so ExtractFileDate reads the value back
            // correctly only on a machine of the same endianness.
            var fDateArray = BitConverter.GetBytes( fileDate.ToBinary() );
            var reserved01 = new byte[4];
            var reserved02 = new byte[4];
            // A 100-byte payload gives a buffer of 4 + 8 + 4 + 4 + 100 = 124 bytes.
            var buffer = new byte[metadatamarker.Length + fDateArray.Length + reserved01.Length + reserved02.Length + dataArray.Length];

            Array.Copy( metadatamarker, 0, buffer, 0, metadatamarker.Length );
            Array.Copy( fDateArray, 0, buffer, metadatamarker.Length, fDateArray.Length );
            Array.Copy( reserved01, 0, buffer, metadatamarker.Length + fDateArray.Length, reserved01.Length );
            Array.Copy( reserved02, 0, buffer, metadatamarker.Length + fDateArray.Length + reserved01.Length, reserved02.Length );
            Array.Copy( dataArray, 0, buffer, metadatamarker.Length + fDateArray.Length + reserved01.Length + reserved02.Length, dataArray.Length );

            return new MemoryStream( buffer );
        }

        /// <summary>
        /// Returns false for input shorter than the marker. Otherwise it returns true only on an
        /// exact four-byte match.
        /// </summary>
        public static bool ContainsMetaData( Stream data )
        {
            var buffer = StreamToArray( data );
            if (buffer.Length < metadatamarker.Length)
                return false;
            var marker = new byte[4];
            Array.Copy( buffer, 0, marker, 0, 4 );
            if (marker.SequenceEqual( metadatamarker ))
                return true;

            return false;
        }

        public static DateTime ExtractFileDate( Stream data )
        {
            var buffer = StreamToArray( data );
            var fDateArray = new byte[8];
            // Array.Copy throws ArgumentException when the input holds fewer than 12 bytes.
            Array.Copy( buffer, 4, fDateArray, 0, 8 );

            return DateTime.FromBinary( BitConverter.ToInt64( fDateArray, 0 ) );
        }

        public static Stream ExtractFile( Stream data )
        {
            var buffer = StreamToArray( data );
            // Callers should check ContainsMetaData first. With fewer than 20 bytes the length is
            // negative and new byte[] throws OverflowException.
            var result = new byte[buffer.Length - 4 - 8 - 4 - 4];
            Array.Copy( buffer, 20, result, 0, (buffer.Length - 4 - 8 - 4 - 4) );

            return new MemoryStream( result );
        }

        private static byte[] StreamToArray( Stream input )
        {
            using (MemoryStream ms = new MemoryStream())
            {
                input.CopyTo( ms );
                // Rewinds so the next call sees the whole data again. A non-seekable input throws
                // here.
                input.Seek( 0, SeekOrigin.Begin );

                return ms.ToArray();
            }
        }
    }
}
