/*
 * Carries a player command, a seek time as a long, and whether to pause after the seek.
 */
namespace BelreNix.Messages
{
    public class PlayerInstructionMessage : MessageBase
    {
        public PlayerCommand Command { get; set; }

        public long SeekTime { get; set; }

        public bool PauseAfterSeek { get; set; }
    }
}
