/*
 * Carries whether the timeline is visible, plus the inherited Callback.
 */
namespace BelreNix.Messages
{
    public class TimeLineVisibleMessage : MessageBase
    {
        public bool IsVisible { get; set; }
    }
}
