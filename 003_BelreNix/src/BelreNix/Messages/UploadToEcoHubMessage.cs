/*
 * Has no payload. Its type alone is the signal, with the inherited Callback.
 */
namespace BelreNix.Messages
{
    public class UploadToEcoHubMessage : MessageBase
    {
    }
}
