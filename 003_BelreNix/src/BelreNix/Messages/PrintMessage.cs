/*
 * Has no payload. Only its type and the inherited Callback carry meaning.
 */
namespace BelreNix.Messages
{
    public class PrintMessage : MessageBase
    {
    }
}
