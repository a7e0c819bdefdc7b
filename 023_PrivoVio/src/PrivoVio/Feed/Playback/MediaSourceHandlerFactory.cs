/*
 * Picks the sample handler for a stream from its major and sub format GUIDs: H.264 or MJPEG video,
 * or PCM or IEEE float audio.
 */
using System;
using PrivoVio.Feed.Playback.Handlers;
using ixroTor.Media;

namespace PrivoVio.Feed.Playback
{
    public class MediaSourceHandlerFactory : IMediaSourceHandlerFactory
    {
        public IMediaSourceHandler Create(Guid primary, Guid secondary, byte[] privateData)
        {
            if (primary == MediaTypes.guidMediaType_Video)
            {
                if (secondary == MediaTypes.guidMediaSubType_H264)
                {
                    return new VideoH264();
                }
                else if (secondary == MediaTypes.guidMediaSubType_VideoMJPEG)
                {
                    // Null or empty private data gets the parameterless MJPEG constructor.
                    if (null == privateData || 0 == privateData.Length)
                    {
                        return new MJPEG();
                    }
                    return new MJPEG(privateData);
                }
            }
            else if (primary == MediaTypes.guidMediaType_Audio)
            {
                if (secondary == MediaTypes.guidMediaSubType_PCMAudio || secondary == MediaTypes.guidKSDataFormatSubtypeIeeeFloat)
                {
                    return new AudioPCM(privateData);
                }
            }
            // Any other pairing, including a known major type with an unknown subtype, falls
            // through to this exception.
            throw new NotSupportedException("The primary format type " + primary + " and secondaryformat type " + secondary + "is not supported");
        }
    }
}
