/*
 * Holds one uploaded part: its content type, file name and raw bytes.
 */
namespace Dramevan.Web.Helpers
{
    public class MultipartContent
    {
        public string ContentType;
        public string FileName;
        public byte[] FileContents;
    }
}
