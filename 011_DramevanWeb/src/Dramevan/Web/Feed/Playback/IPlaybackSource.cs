/*
 * Contract for requesting numbered pages of a playback file, asynchronously, into an
 * HttpResponseStreamer.
 */
using System;

namespace Dramevan.Web.Feed.Playback
{
    public interface IPlaybackSource
    {
        IAsyncResult RequestPages(HttpResponseStreamer streamer, string file, int[] pageNumbers, int size, int session, string ssxPath);
    }
}
