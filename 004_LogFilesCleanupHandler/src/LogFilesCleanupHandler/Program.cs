/*
 * Deletes files in a fixed folder under the machine-wide application data directory when their
 * last write is more than seven days old.
 */
using System;
using System.IO;

namespace LogFilesCleanupHandler
{
    class Program
    {
        private static readonly string PROGRAMDATA_DIRECTORY = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TelbeTra", "SimViewServer");

        static void Main(string[] args)
        {
            // Only files directly in the folder are listed, so subfolders are not searched.
            var filePaths = Directory.GetFiles(PROGRAMDATA_DIRECTORY);

            foreach (string filePath in filePaths)
            {
                var fileInfo = new FileInfo(filePath);
                // Comparing in UTC keeps daylight-saving shifts from moving the cutoff.
                if (fileInfo.LastWriteTimeUtc < DateTime.UtcNow.AddDays(-7))
                {
                    fileInfo.Delete();
                }
            }
        }
    }
}
