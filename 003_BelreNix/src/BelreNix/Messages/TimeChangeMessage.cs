/*
 * Carries several long time values (plain, including pauses, initial and scrubber) and a flag that
 * says whether a seek is in progress.
 */
namespace BelreNix.Messages
{
    public class LogTimeChangeMessage : MessageBase
    {
        public long Time { get; set; }

        public long TimeIncludingPauses { get; set; }

        public bool Seeking { get; set; }

        public long InitialTime { get; set; }

        public long ScrubberTime { get; set; }
    }
}
