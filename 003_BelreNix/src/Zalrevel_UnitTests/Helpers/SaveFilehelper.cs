using System.IO; // Stream
using System.Threading.Tasks; // Task

namespace BelreNix.Helpers
{
    public class SaveFileHelper
    {
        public static void UpdateFile(string filePath, Stream inputStream)
        {
            var fs = System.IO.File.OpenWrite(filePath);
            inputStream.CopyToAsync(fs).ContinueWith(t => fs.Dispose());
        }
    }
}
