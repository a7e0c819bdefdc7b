#pragma warning disable 1591
#pragma warning disable 1587
#pragma warning disable 1572
#pragma warning disable 1570

using System;
using System.Windows;
using System.Windows.Media;

namespace PrivoVio.Feed.Playback
{
    public interface IMediaSourceHandlerFactory
    {
        IMediaSourceHandler Create(Guid primary, Guid secondary, byte[] privateData);
    }

    // IMediaSourceHandler interface is the base interface for all the stream handlers i.e. for audio/video.
    // It has all the proprties and methods which needs to be implemented by both the stream handlers.
    public interface IMediaSourceHandler
    {
        // the type of the stream handled.
        MediaStreamType Type { get; }

        System.Collections.Generic.Dictionary<MediaSourceAttributesKeys, string> MediaStreamAttributes { get; }

        // proprty used for accessing the MediaStreamDiscription list.
        System.Collections.Generic.List<MediaStreamDescription> MediaStreamDescriptions { get; }

        // creates the stream sample for the given storage sample.
        MediaStreamSample Sample(Dramevan.Storage.Sample sample, byte[] frameData, byte[] privateData, bool isFirst);
    }
}
