/*
 * Has no payload. Its type is the signal, and it adds nothing to MessageBase.
 */
namespace BelreNix.Messages
{
    public class ImportCPRCardDataMessage : MessageBase
    {
    }
}
