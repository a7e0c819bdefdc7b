/*
 * Extracts one named file from a scenario archive as an in-memory stream positioned at its start.
 * GetFileFromSCX first asks IsSimStore whether the archive holds a simstore.xml.cy8 entry. If it
 * does, a request for Scenario.xml is met by decrypting the Scenario.xml.cy8 entry through Crypt
 * and re-encoding the text as UTF-8, and other names are read with the archive password set. Every
 * other read goes through FindZipEntry to ZipHandler.CopyEntryInputStream, and the same caller
 * stream is opened as a zip more than once along the way.
 */
using System;
using System.IO;
using System.Text;
using CSharp.Library.Log;
using ICSharpCode.SharpZipLib.Zip;
using Lannoro;

namespace Dramevan.Web.Helpers.Zip
{
    public class ScxHandler
    {
        /// <summary>
        /// Finds a file in a scenario archive and returns it as a stream.
        /// </summary>
        /// <param name="scx"></param>
        /// <param name="orgPath"></param>
        /// <returns></returns>
        public static Stream GetFileFromSCX(Stream scx, string orgPath)
        {
            if (IsSimStore(scx))
            {
                if (orgPath == "Scenario.xml")
                {
                    // If decryption fails the text is empty, so the caller gets an empty stream
                    // here rather than null.
                    string scenarioXml = DecryptScenarioScriptDirect(scx);
                    var scenarioStream = new MemoryStream();
                    var writer = new StreamWriter(scenarioStream);
                    writer.Write(scenarioXml);
                    // Flush pushes the writer's buffered text into the MemoryStream; without it
                    // the stream could still be short or empty when it is rewound and returned.
                    writer.Flush();
                    scenarioStream.Seek(0, SeekOrigin.Begin);
                    return scenarioStream;
                }
                return FindZipEntry(scx, orgPath, true);
            }
            return FindZipEntry(scx, orgPath, false);
        }

        /// <summary>
        /// Any exception while opening or listing the archive, such as input that is not a zip at
        /// all, is logged and treated as a plain (non-simstore) archive.
        /// </summary>
        private static bool IsSimStore(Stream scenarioFileStream)
        {
            try
            {
                using (var zipFile = new ZipFile(scenarioFileStream))
                {
                    zipFile.Password = Lannoro.Util.GetZipPassword();
                    // Keeps the caller's stream open when the using block disposes the ZipFile,
                    // because GetFileFromSCX reads the same stream again afterwards.
                    zipFile.IsStreamOwner = false;
                    foreach (ZipEntry zipEntry in zipFile)
                    {
                        if (zipEntry.Name == "simstore.xml.cy8")
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.LogException(e, "ScxHandler IsSimStore");
            }
            return false;
        }

        /// <summary>
        /// Returns the decrypted scenario text with its first 16 decrypted bytes dropped; a missing
        /// header, a failed final flush or any other exception yields an empty string instead of an
        /// error.
        /// </summary>
        private static string DecryptScenarioScriptDirect(Stream scenarioFileStream)
        {
            Encoding encoding = Encoding.UTF8;
            Decoder decoder = encoding.GetDecoder();
            StringBuilder result = new StringBuilder();
            try
            {
                using (Stream entryStream = FindZipEntry(scenarioFileStream, "Scenario.xml.cy8", true))
                {
                    using (var crypt = new Crypt(entryStream, Crypt.Direction.Decrypt))
                    {
                        // Read past the first 16 bytes
                        byte[] header = new byte[16];
                        int headerRead = 0;
                        // Read may return fewer bytes than asked for, so the loop continues until
                        // all 16 header bytes are consumed; running out of data first marks the
                        // entry as too short.
                        while (headerRead < header.Length)
                        {
                            int read = crypt.Read(header, headerRead, header.Length - headerRead);
                            if (read == 0)
                            {
                                throw new Exception("Corrupted data");
                            }
                            headerRead += read;
                        }

                        byte[] buffer = new byte[256];
                        char[] chars = new char[encoding.GetMaxCharCount(buffer.Length)];
                        int bytesRead = 0;
                        do
                        {
                            bytesRead = crypt.Read(buffer, 0, 256);
                            if (bytesRead > 0)
                            {
                                // The one Decoder instance keeps a multi-byte UTF-8 character that
                                // is split across two 256-byte reads and emits it whole on the
                                // next call, instead of producing broken characters.
                                int charCount = decoder.GetChars(buffer, 0, bytesRead, chars, 0);
                                result.Append(chars, 0, charCount);
                            }
                        } while (bytesRead > 0);

                        if (!crypt.FlushFinal())
                        {
                            throw new Exception("Corrupted data");
                        }
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns null when no entry with that file name exists; otherwise the copied entry,
        /// rewound to position 0.
        /// </summary>
        private static Stream FindZipEntry(Stream fs, string name, bool isSimStore)
        {
            MemoryStream entryStream = null;
            entryStream = ZipHandler.CopyEntryInputStream(fs, name, isSimStore);
            if (entryStream == null || !entryStream.CanRead)
            {
                return null;
            }
            entryStream.Seek(0, SeekOrigin.Begin);
            return entryStream;
        }
    }
}
