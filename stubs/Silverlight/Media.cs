// Stand-in for Silverlight's media pipeline (System.Windows.Media.MediaStreamSource and its samples, descriptions and
// keys), which WPF lacks. A source reports its streams and samples to the element that plays it; here the reports are
// kept on the source (OpenedStreams, Samples, LastError...) for whoever drives it.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Windows.Media
{
    public enum MediaStreamType
    {
        Audio,
        Video,
        Script
    }

    public enum MediaSourceAttributesKeys
    {
        Duration,
        CanSeek,
        DRMHeader
    }

    public enum MediaStreamAttributeKeys
    {
        CodecPrivateData,
        VideoFourCC,
        Height,
        Width
    }

    public enum MediaSampleAttributeKeys
    {
        KeyFrameFlag,
        DRMInitializationVector,
        BufferWidth,
        BufferHeight,
        FrameWidth,
        FrameHeight
    }

    public enum MediaStreamSourceDiagnosticKind
    {
        DownloadProgressAsPercent,
        BufferLevelInMilliseconds,
        BufferLevelInBytes
    }

    public enum MediaElementState
    {
        Closed,
        Opening,
        Individualizing,
        AcquiringLicense,
        Buffering,
        Playing,
        Paused,
        Stopped
    }

    public class MediaStreamDescription
    {
        private static int nextId;

        public MediaStreamDescription(MediaStreamType type, IDictionary<MediaStreamAttributeKeys, string> mediaStreamAttributes)
        {
            Type = type;
            MediaAttributes = mediaStreamAttributes;
            StreamId = nextId++;
        }

        public MediaStreamType Type { get; private set; }
        public IDictionary<MediaStreamAttributeKeys, string> MediaAttributes { get; private set; }
        public int StreamId { get; private set; }
    }

    public class MediaStreamSample
    {
        public MediaStreamSample(MediaStreamDescription mediaStreamDescription, Stream stream, long offset, long count, long timestamp, IDictionary<MediaSampleAttributeKeys, string> attributes)
            : this(mediaStreamDescription, stream, offset, count, timestamp, 0, attributes)
        {
        }

        public MediaStreamSample(MediaStreamDescription mediaStreamDescription, Stream stream, long offset, long count, long timestamp, long duration, IDictionary<MediaSampleAttributeKeys, string> attributes)
        {
            MediaStreamDescription = mediaStreamDescription;
            Stream = stream;
            Offset = offset;
            Count = count;
            Timestamp = timestamp;
            Duration = duration;
            Attributes = attributes;
        }

        public MediaStreamDescription MediaStreamDescription { get; private set; }
        public Stream Stream { get; private set; }
        public long Offset { get; private set; }
        public long Count { get; private set; }
        public long Timestamp { get; private set; }
        public long Duration { get; private set; }
        public IDictionary<MediaSampleAttributeKeys, string> Attributes { get; private set; }
    }

    /// <summary>A source of media samples that an element plays: it answers the element's requests (open, seek, get a
    /// sample...) with the Report* calls.</summary>
    public abstract class MediaStreamSource
    {
        public readonly List<MediaStreamSample> Samples = new List<MediaStreamSample>();

        public IDictionary<MediaSourceAttributesKeys, string> OpenedAttributes { get; private set; }
        public IEnumerable<MediaStreamDescription> OpenedStreams { get; private set; }
        public long? SeekedTo { get; private set; }
        public double BufferingProgress { get; private set; }
        public string LastError { get; private set; }

        public int AudioBufferLength { get; set; }

        protected abstract void OpenMediaAsync();
        protected abstract void SeekAsync(long seekToTime);
        protected abstract void GetSampleAsync(MediaStreamType mediaStreamType);
        protected abstract void SwitchMediaStreamAsync(MediaStreamDescription mediaStreamDescription);
        protected abstract void GetDiagnosticAsync(MediaStreamSourceDiagnosticKind diagnosticKind);
        protected abstract void CloseMedia();

        // the element's side
        public void Open()
        {
            OpenMediaAsync();
        }

        public void Seek(long seekToTime)
        {
            SeekAsync(seekToTime);
        }

        public void RequestSample(MediaStreamType type)
        {
            GetSampleAsync(type);
        }

        public void Close()
        {
            CloseMedia();
        }

        protected void ReportOpenMediaCompleted(IDictionary<MediaSourceAttributesKeys, string> mediaStreamAttributes, IEnumerable<MediaStreamDescription> availableMediaStreams)
        {
            OpenedAttributes = mediaStreamAttributes;
            OpenedStreams = availableMediaStreams;
        }

        protected void ReportSeekCompleted(long timeSeekedTo)
        {
            SeekedTo = timeSeekedTo;
        }

        protected void ReportGetSampleCompleted(MediaStreamSample mediaStreamSample)
        {
            lock (Samples)
                Samples.Add(mediaStreamSample);
        }

        protected void ReportGetSampleProgress(double bufferingProgress)
        {
            BufferingProgress = bufferingProgress;
        }

        protected void ReportSwitchMediaStreamCompleted(MediaStreamDescription mediaStreamDescription)
        {
        }

        protected void ReportGetDiagnosticCompleted(MediaStreamSourceDiagnosticKind diagnosticKind, long diagnosticValue)
        {
        }

        protected void ErrorOccurred(string errorDescription)
        {
            LastError = errorDescription;
        }
    }

    public class LogReadyRoutedEventArgs : RoutedEventArgs
    {
        public string Log { get; set; }
        public LogSource LogSource { get; set; }
    }

    public delegate void LogReadyRoutedEventHandler(object sender, LogReadyRoutedEventArgs e);

    public enum LogSource
    {
        RequestLog,
        Stop
    }
}

namespace System.Windows.Media.Imaging
{
    public static class Silverlight17ImagingExtensions
    {
        /// <summary>Silverlight's BitmapSource.SetSource: the image is read from the stream now.</summary>
        public static void SetSource(this BitmapImage image, Stream streamSource)
        {
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = streamSource;
            image.EndInit();
        }
    }
}
