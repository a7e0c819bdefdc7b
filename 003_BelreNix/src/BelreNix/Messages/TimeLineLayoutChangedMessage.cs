/*
 * Carries whether the timeline is expanded, plus the inherited Callback.
 */
namespace BelreNix.Messages
{
    public class TimeLineLayoutChangedMessage : MessageBase
    {
        public bool IsExpanded { get; set; }
    }
}
