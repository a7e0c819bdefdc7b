/*
 * Carries whether the video is visible, plus the inherited Callback.
 */
namespace BelreNix.Messages
{
    public class VideoVisibleMessage : MessageBase
    {
        public bool IsVisible { get; set; }
    }
}
