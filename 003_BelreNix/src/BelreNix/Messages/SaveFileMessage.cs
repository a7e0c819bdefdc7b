/*
 * Carries two flags: whether to save under a new name and whether to upload.
 */
namespace BelreNix.Messages
{
    public class SaveFileMessage : MessageBase
    {
        public bool SaveAs { get; set; }

        public bool Upload { get; set; }
    }
}
