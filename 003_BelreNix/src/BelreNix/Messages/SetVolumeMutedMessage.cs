/*
 * Carries a muted flag. It does not derive from MessageBase, so it has no Callback.
 */
namespace BelreNix.Messages
{
    public class SetVolumeMutedMessage
    {
        public bool IsMuted { get; set; }
    }
}
