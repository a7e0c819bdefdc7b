/*
 * Creates or overwrites the file at the given path and copies the stream into it from the stream's
 * current position.
 */
using System.IO; // Stream
using System.Threading.Tasks; // Task

namespace BelreNix.Helpers
{
    public class SaveFileHelper
    {
        public static void UpdateFile(string filePath, Stream inputStream)
        {
            using (var fs = System.IO.File.Create(filePath))
                inputStream.CopyTo(fs);
        }
    }
}
