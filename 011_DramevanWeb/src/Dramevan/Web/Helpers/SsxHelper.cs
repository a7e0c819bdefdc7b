/*
 * Unpacks a zip archive, with a password if one is given, using SharpZipLib. Each file entry is
 * written under a fresh GUID-named folder inside outFolder. Entries that match ignoreFilter, or
 * whose path resolves outside that folder, are skipped.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Dramevan.Web.Helpers
{
  public class SsxHelper
  {
    #region Functions
    /// <summary>
    /// Extracts an SSX-file into a new, uniquely named folder below the given output folder
    /// and returns the path of that folder, or an empty string on failure.
    /// </summary>
    public static string Extract( string archiveFilenameIn, string password, string outFolder, Regex ignoreFilter = null )
    {
      ZipFile zf = null;
      string outPath = string.Empty;

      try
      {
        string outFolderTmp = Path.Combine(outFolder, Guid.NewGuid().ToString());
        // Adds exactly one trailing separator so the prefix test below cannot match a sibling such
        // as "<guid>x". For example, "C:\t\abc" becomes "C:\t\abc\".
        string outFolderFull = Path.GetFullPath(outFolderTmp).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        // The ZipFile closes this stream only once IsStreamOwner is set in the finally block.
        FileStream fs = File.OpenRead(archiveFilenameIn);
        zf = new ZipFile(fs);
        if (!String.IsNullOrEmpty(password))
        {
          zf.Password = password;
        }
        foreach (ZipEntry zipEntry in zf)
        {
          string entryFileName = zipEntry.Name;

          if (zipEntry.IsFile)
          {
            if (ignoreFilter != null && ignoreFilter.Match(entryFileName).Success)
            {
              continue;
            }
            var fullZipToPath = Path.GetFullPath(Path.Combine(outFolderTmp, entryFileName));
            // Entries such as "../x" resolve outside the target folder and are skipped.
            if (!fullZipToPath.StartsWith(outFolderFull, StringComparison.OrdinalIgnoreCase))
            {
              continue;
            }
            using (Stream zipStream = zf.GetInputStream(zipEntry))
            {
              var directoryName = Path.GetDirectoryName(fullZipToPath);
              // Creates the folders of each file, because directory entries themselves are not
              // extracted.
              if (!string.IsNullOrEmpty(directoryName)) Directory.CreateDirectory(directoryName);
              using (FileStream streamWriter = File.Create(fullZipToPath))
                zipStream.CopyTo(streamWriter);

            }

          }

        }
        // Set only after every entry is processed. Any exception leaves an empty result, even
        // though files already extracted stay on disk.
        outPath = outFolderTmp;

      }
      catch (Exception e)
      {
        LoggerManager.LogException(e);
      }
      finally
      {
        if (zf != null)
        {
          // Makes Close also close the FileStream opened above.
          zf.IsStreamOwner = true;
          zf.Close();
        }
      }

      return outPath;
    }
    #endregion
  }
}
