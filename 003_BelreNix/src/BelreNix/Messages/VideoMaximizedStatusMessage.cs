/*
 * Carries whether the video is maximized, plus the inherited Callback.
 */
namespace BelreNix.Messages
{
    public class VideoMaximizedStatusMessage : MessageBase
    {
        public bool IsMaximized { get; set; }
    }
}
