/*
 * Carries a volume level as a double, plus the inherited Callback.
 */
namespace BelreNix.Messages
{
    public class SetVolumeMessage : MessageBase
    {
        public double Volume { get; set; }
    }
}
