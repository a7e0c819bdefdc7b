namespace BelreNix.Messages
{
    /// <summary>
    /// When a it is to change the time ot another media element e.g. the log.
    /// </summary>
    public class TimeLineTimeChangeMessage : MessageBase
    {
        public long When_Msec { get; set; }
        /// <summary>
        /// Pause defaults to false when the sender leaves it unset.
        /// </summary>
        public bool Pause { get; set; }
    }
}
