/*
 * Builds, reads and updates zip archives for simulations and scenario files. CreateZip and the
 * instance CompressFolder write a folder tree to a new uncompressed archive.
 * CreateOrUpdateZipWithFolder edits a new or existing archive file through ZipFile's update mode.
 * StreamSimulationZip writes a simulation's recordings and files as a Zip64 archive straight to an
 * output stream, usually the HTTP response, and ExtractZipFile unpacks to disk while skipping
 * entries that would land outside the target folder. The CopyEntryInputStream overloads read one
 * entry into memory, retrying with the archive password if the first read fails.
 */
using System;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using Dramevan.Repositories;
using Dramevan.Repositories.Interfaces;
using Dramevan.Poco;
using CSharp.Library.Log;
using Path = System.IO.Path;

using File = System.IO.File;
namespace Dramevan.Web.Helpers.Zip
{
    public class ZipHandler
    {

        #region Vars

        /// <summary>
        /// Read by StreamSimulationZip and ZipSimulation(Guid); it stays null when the
        /// parameterless constructor is used, so those two methods need the other constructor.
        /// </summary>
        private IUnitOfWork _unitOfWork;

        #endregion

        #region Ctor

        public ZipHandler()
        {

        }

        public ZipHandler(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Creates or overwrites the file at outPathname and fills it with every file below
        /// folderName, stored without compression.
        /// </summary>
        private void CreateZip(string outPathname, string folderName)
        {

            FileStream fsOut = File.Create(outPathname);
            ZipOutputStream zipStream = new ZipOutputStream(fsOut);

            zipStream.SetLevel(0);  // 0 - store only to 9 - means best compression

            // Number of characters to cut from each full path so entry names are relative to the
            // folder: for folderName "C:\sim" (6 characters) the offset is 7, so "C:\sim\a\b.xml"
            // becomes "a\b.xml"; with a trailing backslash the separator is already counted.
            int folderOffset = folderName.Length + (folderName.EndsWith("\\") ? 0 : 1);

            CompressFolder(folderName, zipStream, folderOffset);

            zipStream.IsStreamOwner = true;	// Makes the Close also Close the underlying stream
            // Closing finishes the archive by writing its central directory; without it the output
            // file is not a readable zip.
            zipStream.Close();
        }

        /// <summary>
        /// Unpacks every file entry into outFolder, recreating subfolders as needed and overwriting
        /// files of the same name; directory entries themselves are skipped, since their folders
        /// are created as files are written into them.
        /// </summary>
        public static void ExtractZipFile(string archiveFilenameIn, string outFolder)
        {
            ZipFile zf = null;
            try
            {
                zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(File.OpenRead(archiveFilenameIn));

                foreach (ZipEntry zipEntry in zf)
                {
                    if (zipEntry.IsFile)
                    {

                        String entryFileName = zipEntry.Name;

                        byte[] buffer = new byte[4096];     // 4K is optimum

                        Stream zipStream = zf.GetInputStream(zipEntry);

                        // Manipulate the output filename here as desired.
                        String fullZipToPath = Path.Combine(outFolder, entryFileName);
                        // An entry name with ".." parts or an absolute path can resolve outside
                        // outFolder; such entries are silently skipped instead of written.
                        if (!IsInsideFolder(fullZipToPath, outFolder))
                        {
                            continue;
                        }
                        string fileDirectory = Path.GetDirectoryName(fullZipToPath);

                        // With an empty outFolder a top-level entry has an empty directory name,
                        // and passing that to CreateDirectory would throw.
                        if (fileDirectory.Length > 0)
                        {
                            Directory.CreateDirectory(fileDirectory);
                        }

                        // Unzip file in buffered chunks. This is just as fast as unpacking 
                        // to a buffer the full size of the file, but does not waste memory.
                        // The "using" will close the stream even if an exception occurs.
                        using (FileStream streamWriter = File.Create(fullZipToPath))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);

                        }
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    // Setting IsStreamOwner makes Close release the FileStream from File.OpenRead
                    // as well; being in finally, this also happens when extraction throws.
                    zf.IsStreamOwner = true;
                    zf.Close();
                }
            }
        }

        /// <summary>
        /// Resolves both paths to absolute form and compares case-insensitively; appending the
        /// separator stops a sibling such as "C:\out2\x" from passing as inside "C:\out". An empty
        /// folder stands for the current directory.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        /// <summary>
        /// Recursively compresses a folder structure
        /// </summary>
        private void CompressFolder(string path, ZipOutputStream zipStream, int folderOffset)
        {

            // Files in this folder are written before recursing into subfolders, and the same
            // offset is passed down so names keep their path relative to the top folder.
            string[] files = Directory.GetFiles(path);

            foreach (string filename in files)
            {
                FileInfo fi = new FileInfo(filename);

                string entryName = filename.Substring(folderOffset); // Makes the name in zip based on the folder
                entryName = ZipEntry.CleanName(entryName); // Removes drive from name and fixes slash direction
                ZipEntry newEntry = new ZipEntry(entryName);
                newEntry.DateTime = fi.LastWriteTime; // Note the zip format stores 2 second granularity

                // To permit the zip to be unpacked by built-in extractor in WinXP and Server2003, WinZip 8, Java, and other older code,
                // you need to do one of the following: Specify UseZip64.Off, or set the Size.
                // If the file may be bigger than 4GB, or you do not need WinXP built-in compatibility, you do not need either,
                // but the zip will be in Zip64 format which not all utilities can understand.
                newEntry.Size = fi.Length;


                // PutNextEntry writes the entry header; CloseEntry must follow the data copy
                // before the next entry can start.
                zipStream.PutNextEntry(newEntry);

                // Zip the file in buffered chunks
                // the "using" will close the stream even if an exception occurs
                byte[] buffer = new byte[4096];

                using (FileStream streamReader = File.OpenRead(filename))
                {
                    StreamUtils.Copy(streamReader, zipStream, buffer);

                }
                zipStream.CloseEntry();
            }


            string[] folders = Directory.GetDirectories(path);

            foreach (string folder in folders)
            {
                CompressFolder(folder, zipStream, folderOffset);
            }
        }

        /// <summary>
        /// Looks up the simulation with its Files and Recordings and writes both as an uncompressed
        /// Zip64 archive into outputStream, which is left open. simulationName is set before any
        /// data is written. Recordings go under "Recordings/" named by their id; files are
        /// re-protected through Protect and placed at the archive root. A FileNotFoundException
        /// only skips that item after logging, while other exceptions leave the method.
        /// </summary>
        public void StreamSimulationZip(Guid simulationId, out string simulationName, Stream outputStream)
        {
            var simulation = _unitOfWork.Simulation.Get(x => x.Id == simulationId, null, new[] { "Files", "Recordings" }).SingleOrDefault();

            simulationName = simulation.Name;

            var zipOutputStream = new ZipOutputStream(outputStream);
            {
                zipOutputStream.SetLevel(0); // 0 - store only to 9 - means best compression
                // The caller owns outputStream, so the Close at the end finishes the archive
                // without closing it.
                zipOutputStream.IsStreamOwner = false;
                zipOutputStream.UseZip64 = UseZip64.On;

                // Captured once before the loops; outside an ASP.NET request it is null, and then
                // neither the disconnect check nor the flushing is done.
                var webContext = HttpContext.Current;
                const int bufferSize = 1024 * 64; // 64 kb. Max, no need for 1024 * 256
                var buffer = new byte[bufferSize];

                simulation.Recordings.ToList().ForEach(file =>
                {
                    try
                    {
                        // Crc and Size are set on the entry before its header is written, which is
                        // why each recording is read twice: once here to compute the CRC-32 and
                        // again below to copy the bytes.
                        var entryCrc32 = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                        using (var fs = File.OpenRead(file.PathAndFilename))
                        {
                            int bytesRead;
                            while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                entryCrc32.Update(new ArraySegment<byte>(buffer, 0, bytesRead));
                            }
                        }

                        var fileInfo = new FileInfo(file.PathAndFilename);
                        // For a recording with id 7 at "D:\rec\cam1.mp4" the entry is
                        // "Recordings/7.mp4"; CleanName turns the backslash that Path.Combine
                        // inserts into a forward slash.
                        var zipEntry = new ZipEntry(ZipEntry.CleanName(Path.Combine("Recordings", file.Id + Path.GetExtension(file.PathAndFilename))));
                        zipEntry.DateTime = fileInfo.LastWriteTime;
                        zipEntry.Size = fileInfo.Length;
                        zipEntry.CompressionMethod = CompressionMethod.Stored;
                        zipEntry.Crc = entryCrc32.Value;
                        zipEntry.ForceZip64();

                        zipOutputStream.PutNextEntry(zipEntry);
                        using (var fs = fileInfo.OpenRead())
                        {
                            var read = fs.Read(buffer, 0, buffer.Length);
                            while (read > 0)
                            {
                                zipOutputStream.Write(buffer, 0, read);
                                read = fs.Read(buffer, 0, buffer.Length);

                                // Stops copying this recording once the client has gone; otherwise
                                // every 64 KB chunk is flushed so data reaches the client as it is
                                // produced.
                                if (webContext != null)
                                {
                                    if (!webContext.Response.IsClientConnected)
                                    {
                                        break;
                                    }
                                    webContext.Response.Flush(); // This ensures that large files are handled correctly.
                                }
                            }
                        }
                        zipOutputStream.CloseEntry();
                    }
                    catch (FileNotFoundException fnfe)
                    {
                        Logger.Instance.LogException(fnfe, "Exception in StreamSimulationZip adding recordings");
                        LoggerManager.LogException(fnfe);
                    }
                });
                simulation.Files.ToList().ForEach(file =>
                {
                    try
                    {
                        // return only leaves this lambda, so after a disconnect ForEach still
                        // visits the remaining files, and each one is skipped here.
                        if (webContext != null)
                        {
                            if (!webContext.Response.IsClientConnected) // If the user closed the window or the network was lost just stop
                            {
                                return;
                            }
                        }

                        var f = new FileInfo(file.ServerPath);

                        // The stored file is read back through Protect and written again,
                        // encrypted or not according to ShouldEncrypt on its original path; the
                        // length of that rewritten stream becomes the entry size.
                        Stream simulationFileStream = Protect.ReadSimulationFileFromFile(file.ServerPath);

                        var ms = Protect.WriteSimulationFile(Protect.ShouldEncrypt(file.OrgPath), s => simulationFileStream.CopyTo(s));

                        // Only the protected file name is kept, so all simulation files sit at the
                        // archive root.
                        var zipEntry = new ZipEntry(Path.GetFileName(Protect.GetProtectedFileName(file.OrgPath)));
                        zipEntry.DateTime = f.LastWriteTime;
                        zipEntry.Size = ms.Length;
                        zipEntry.ForceZip64();

                        zipOutputStream.PutNextEntry(zipEntry);
                        StreamUtils.Copy(ms, zipOutputStream, buffer);
                        zipOutputStream.CloseEntry();
                    }
                    catch (FileNotFoundException fnfe)
                    {
                        Logger.Instance.LogException(fnfe, "Exception in StreamSimulationZip adding files");
                        LoggerManager.LogException(fnfe);
                    }
                });

                // Writes the central directory; because IsStreamOwner is false, outputStream is
                // still open for the caller afterwards.
                zipOutputStream.Close();
            }
        }


        /// <summary>
        /// Zips the folder named after the activity id inside the configured working directory,
        /// such as "&lt;working dir&gt;\&lt;guid&gt;", into the given file.
        /// </summary>
        public void ZipSimulation(Guid simulationActivityId, string zipFileToPathAndFilename)
        {

            CreateZip(zipFileToPathAndFilename,
                      Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), simulationActivityId.ToString()));
        }

        public void ZipSimulation(string outputFileName, string folderToZipPath)
        {
            CreateZip(outputFileName, folderToZipPath);
        }

        /// <summary>
        /// Adds every file below folder to the archive at ssxPath, creating the archive when it
        /// does not exist and, when clearDesinationZip is true, removing all existing entries
        /// first. Nothing is written until CommitUpdate, which applies all queued changes together.
        /// Files under a top-level "Recordings" folder are stored, all others deflated.
        /// </summary>
        internal static void CreateOrUpdateZipWithFolder(string ssxPath, string folder, DateTime changeDate,
            DateTime newDate, bool clearDesinationZip)
        {
            // Same relative-name offset as in CreateZip: "C:\work" gives 8, a trailing backslash
            // adds nothing.
            int folderOffset = folder.Length + (folder.EndsWith("\\") ? 0 : 1);

            ZipFile zipFile = null;

            if (!File.Exists(ssxPath))
            {
                zipFile = ZipFile.Create(ssxPath);
            }
            else
            {
                zipFile = tryOpenZip(ssxPath);
            }

            using (zipFile)
            {
                // Direct mode applies the changes to the archive file itself rather than building
                // a temporary copy.
                var update = new DiskArchiveStorage(zipFile, FileUpdateMode.Direct);
                zipFile.BeginUpdate(update);

                // Every existing entry is queued for removal before the folder's files are queued,
                // so after the commit the archive holds only the folder's content.
                if (clearDesinationZip)
                {
                    DeleteFilesFromZip(zipFile);
                }

                CompressFolder(zipFile, folder, folderOffset);
                zipFile.CommitUpdate();
            }
        }

        /// <summary>
        /// Must run between BeginUpdate and CommitUpdate; Delete there only records the removal,
        /// which is applied when the update is committed.
        /// </summary>
        private static void DeleteFilesFromZip(ZipFile zf)
        {
            IEnumerator enumerator = zf.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current != null)
                {
                    ZipEntry entry = (ZipEntry)enumerator.Current;
                    zf.Delete(entry);
                }
            }
        }

        /// <summary>
        /// Opens the archive read-write while letting other processes read it, retrying on
        /// IOException such as a lock held elsewhere: five attempts 500 ms apart, so the caller
        /// waits about 2 seconds before the fifth failure is rethrown.
        /// </summary>
        private static ICSharpCode.SharpZipLib.Zip.ZipFile tryOpenZip(string ssxPath)
        {
            ZipFile zipFile = null;
            int retry = 5;

            while (zipFile == null && retry > 0)
            {
                try
                {
                    zipFile = new ZipFile(File.Open(ssxPath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read));
                }
                catch (System.IO.IOException ioex)
                {
                    if (--retry == 0)
                    {
                        throw ioex;
                    }

                    System.Threading.Thread.Sleep(500);
                }
            }

            return zipFile;
        }

        /// <summary>
        /// Recursively compresses a folder structure
        /// </summary>
        private static void CompressFolder(ZipFile zipFile, string path, int folderOffset)
        {

            // Each file is queued as a disk data source that is read only when CommitUpdate runs,
            // so the files must still exist at that point.
            string[] files = Directory.GetFiles(path);

            foreach (string filename in files)
            {
                string entryName = filename.Substring(folderOffset); // Makes the name in zip based on the folder
                entryName = ZipEntry.CleanName(entryName); // Removes drive from name and fixes slash direction
                CompressionMethod theMethod = CompressionMethod.Deflated;
                // Only names starting with a top-level "Recordings/" are stored:
                // "Recordings/cam1.mp4" is stored, while "data/Recordings/x" is deflated.
                if (entryName.StartsWith("Recordings/"))
                {
                    theMethod = CompressionMethod.Stored;
                }
                zipFile.Add(new StaticDiskDataSource(filename), entryName, theMethod);
            }

            string[] folders = Directory.GetDirectories(path);

            foreach (string folder in folders)
            {
                CompressFolder(zipFile, folder, folderOffset);
            }
        }

        /// <summary>
        /// Lists the archive's file entries: most are reduced to their bare file name, while .THX
        /// entries (in any letter case) keep their full path inside the archive.
        /// </summary>
        internal static List<string> GetFilenames(string ssxPath)
        {
            List<string> fnl = new List<string>();
            using (var zf = new ZipFile(ssxPath))
            {
                foreach (ZipEntry zipEntry in zf)
                {

                    if (!zipEntry.IsFile)
                    {
                        continue;
                    }

                    if (Path.GetExtension(zipEntry.Name).ToUpper() != ".THX")
                    {
                        fnl.Add(Path.GetFileName(zipEntry.Name));
                    }
                    else
                    {
                        fnl.Add(zipEntry.Name);
                    }
                }
            }
            return fnl;
        }

        /// <summary>
        /// Same listing as GetFilenames but read from a stream, with every name reduced to its file
        /// name and no .THX exception.
        /// </summary>
        internal static List<string> GetFilenamesFromScxStream(Stream s)
        {
            List<string> fnl = new List<string>();
            using (var zf = new ZipFile(s))
            {
                foreach (ZipEntry zipEntry in zf)
                {

                    if (!zipEntry.IsFile)
                    {
                        continue;
                    }

                    fnl.Add(Path.GetFileName(zipEntry.Name));
                }
            }
            return fnl;
        }


        /// <summary>
        /// Copies the first entry whose file name matches entryName into ms, leaving ms positioned
        /// at the end of the copied data; if nothing matches, ms is closed. A failed read is
        /// retried once with the archive password, and a second failure propagates.
        /// </summary>
        internal static void CopyEntryInputStream(Stream fs, string entryName, MemoryStream ms, bool isSimStore = false)
        {
            using (ZipFile zf = new ZipFile(fs))
            {
                ZipEntry entryOut = null;
                if (isSimStore)
                {
                    zf.Password = Lannoro.Util.GetZipPassword();
                }
                
                foreach (ZipEntry zipEntry in zf)
                {
                    string zfn = Path.GetFileName(zipEntry.Name);
                    // zfn is already a bare file name without "/", so the check below amounts to
                    // an exact name match: "data/Scenario.xml" matches "Scenario.xml", while
                    // "OldScenario.xml" passes EndsWith but fails the length test.
                    if (zipEntry.IsFile && zfn.EndsWith(entryName)) // Ignorerer alle underkataloger
                    {
                        // Handle potential security hole:
                        if (zfn.Length == entryName.Length ||
                            zfn.Substring(zfn.Length - entryName.Length, 1) == "/")
                        {
                            entryOut = zipEntry;
                            break;
                        }
                    }
                }

                if (entryOut == null)
                {
                    ms.Close();
                    return;
                }

                // The password is set before the first read only for simstore archives; if that
                // read fails, for example on an encrypted entry, it is repeated with the password.
                try
                {
                    using (Stream zipStream = zf.GetInputStream(entryOut))
                    {
                        // Unzip file in buffered chunks. This is just as fast as unpacking
                        // to a buffer the full size of the file, but does not waste memory.
                        // The "using" will close the stream even if an exception occurs.
                        byte[] buffer = new byte[4096]; // 4K is optimum

                        StreamUtils.Copy(zipStream, ms, buffer);
                    }
                }
                catch (Exception)
                {
                    zf.Password = Lannoro.Util.GetZipPassword();
                    using (Stream zipStream = zf.GetInputStream(entryOut))
                    {
                        byte[] buffer = new byte[4096]; // 4K is optimum

                        StreamUtils.Copy(zipStream, ms, buffer);
                    }
                }

            }
        }

        /// <summary>
        /// Same search and password retry as the overload above, but returns a new MemoryStream
        /// sized to the entry's uncompressed length, or null when no entry matches. The returned
        /// stream is positioned at its end, which is why FindZipEntry rewinds it.
        /// </summary>
        internal static MemoryStream CopyEntryInputStream(Stream fs, string entryName, bool isSimStore = false)
        {
            MemoryStream ms = null;
            using (ZipFile zf = new ZipFile(fs))
            {
                ZipEntry entryOut = null;

                if (isSimStore)
                {
                    zf.Password = Lannoro.Util.GetZipPassword();
                }

                foreach (ZipEntry zipEntry in zf)
                {
                    string zfn = Path.GetFileName(zipEntry.Name);
                    if (zipEntry.IsFile && zfn.EndsWith(entryName)) // Ignorerer alle underkataloger
                    {
                        // Handle potential security hole:
                        if (zfn.Length == entryName.Length ||
                            zfn.Substring(zfn.Length - entryName.Length, 1) == "/")
                        {
                            entryOut = zipEntry;
                            break;
                        }
                    }
                }

                if (entryOut == null)
                {
                    return ms;
                }

                try
                {
                    using (Stream zipStream = zf.GetInputStream(entryOut))
                    {
                        byte[] buffer = new byte[4096]; // 4K is optimum
                        ms = new MemoryStream((int) entryOut.Size);
                        StreamUtils.Copy(zipStream, ms, buffer);
                    }
                }
                catch (Exception)
                {
                    zf.Password = Lannoro.Util.GetZipPassword();
                    using (Stream zipStream = zf.GetInputStream(entryOut))
                    {
                        byte[] buffer = new byte[4096]; // 4K is optimum
                        ms = new MemoryStream((int) entryOut.Size);
                        StreamUtils.Copy(zipStream, ms, buffer);
                    }
                }
            }
            return ms;
        }
    }
}
