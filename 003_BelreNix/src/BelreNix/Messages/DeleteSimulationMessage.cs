/*
 * Has no payload. Its type alone is the signal, with only the inherited Callback.
 */
namespace BelreNix.Messages
{
    public class DeleteSimulationMessage : MessageBase
    {
    }
}
