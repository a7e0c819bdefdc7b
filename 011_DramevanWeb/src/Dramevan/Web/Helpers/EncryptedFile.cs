/*
 * Reads and writes text files that may be encrypted with the Lannoro Crypt stream, using a fixed
 * key and initialization vector held in static fields. Read decrypts files ending in ".cy9" and
 * copies any other file as it is, then decodes the bytes as UTF-8. Write turns the string into a
 * stream with StreamFromString and encrypts it through WriteHelper into a memory stream. It then
 * copies the result into a newly created file, so written files are always encrypted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Lannoro;

namespace Dramevan.Web.Helpers
{ 
    public class EncryptedFile
    {
        /// <summary>
        /// Encryption keys. Must be equal on Mandator encryption
        /// </summary>
        private static byte[] codeKey = Encoding.ASCII.GetBytes("DRAMEVAN-CY9-PLACEHOLDER"); // placeholder key: the real one is not to be had (all zero is a weak key that TripleDES refuses)
        private static byte[] initializationVector = new Byte[8];

        public static string Read( string filePath )
        {
            // A missing file gives null, which is distinct from the empty string of an empty file.
            if (!File.Exists(filePath))
                return null;

            MemoryStream dataStream = new MemoryStream();

            // The extension test ignores case, so "a.CY9" is decrypted. A path shorter than four
            // characters makes Substring throw.
            if (filePath.Substring( filePath.Length - ".cy9".Length ).ToLowerInvariant().CompareTo(".cy9") == 0)
            {
                using (FileStream fileStream = new FileStream( filePath, FileMode.Open, FileAccess.Read ))
                {
                    using (var cStream = new Crypt( fileStream, Crypt.Direction.Decrypt, initializationVector, codeKey ))
                    {
                        cStream.CopyTo( dataStream );
                        cStream.FlushFinal();
                    }
                }
            }
            else {
                using (FileStream fileStream = new FileStream( filePath, FileMode.Open, FileAccess.Read ))
                    fileStream.CopyTo( dataStream );
            }

            if (dataStream == null)
                return null;

            // Copying leaves the position at the end, so the stream is rewound before decoding.
            dataStream.Seek( 0, SeekOrigin.Begin );

            return new StreamReader( dataStream, Encoding.UTF8 ).ReadToEnd();
        }

        /// <summary>
        /// Never overwrites: an existing file gives false. Otherwise the result is whether the file
        /// exists after the write.
        /// </summary>
        public static bool Write( string fileName, string content )
        {
            if (File.Exists( fileName ))
                return false;

            using (Stream data = StreamFromString( content ))
            {
                if (data != null)
                    using (FileStream fileStream = File.Create( fileName ))
                        WriteHelper( new Action<Stream>( ( s ) => { data.CopyTo( s ); } ) ).CopyTo( fileStream );
            }

            return File.Exists( fileName );
        }

        private bool RepairHardwareId()
        {
            Lannoro.Client.Licensing lannoroExe = new Lannoro.Client.Licensing( "simview" );
            return lannoroExe.repairHardwareId();

        }

        /// <summary>
        /// The action writes plaintext into the Crypt stream, and the encrypted bytes collect in
        /// the memory stream, which is rewound and handed to the caller.
        /// </summary>
        private static Stream WriteHelper( Action<Stream> action )
        {
            MemoryStream dataStream = new MemoryStream();
            using (var cryptoStream = new Crypt( dataStream, Crypt.Direction.Encrypt, initializationVector, codeKey ))
            {
                action( cryptoStream );
                cryptoStream.FlushFinal();
            }
            dataStream.Seek( 0, System.IO.SeekOrigin.Begin );

            return dataStream;
        }

        private static Stream StreamFromString( string s )
        {
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream();
                // The writer is not disposed, because disposing a StreamWriter closes the stream
                // it wraps. Its default encoding is UTF-8 without a byte order mark, which matches
                // the decoding in Read.
                StreamWriter writer = new StreamWriter( stream );
                writer.Write( s );
                writer.Flush();
                stream.Position = 0;

            }
            catch (Exception e)
            {
                LoggerManager.LogException( e );
            }

            return stream;
        }

    }

}
