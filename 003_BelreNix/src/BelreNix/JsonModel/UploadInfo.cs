/*
 * Upload progress held as public fields. Both text fields start as empty strings, not null.
 */
namespace BelreNix.JsonModel
{
    public class UploadInfo
    {
        public string progressText = "";

        public int percentage;

        public bool done;

        public bool failed;

        public string redirectUrl = "";
    }
}
