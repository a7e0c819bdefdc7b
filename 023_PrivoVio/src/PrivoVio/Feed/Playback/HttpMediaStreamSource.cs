using System;
using System.Collections.Generic;
using System.Windows.Media;
using Dramevan.Utilities;
using System.Threading;
using Dramevan.Storage;

#if __IOS__
using System.Windows;
#else
using System.Windows.Browser;
#endif

using PrivoVio.Model;
using ixroTor.Media;
using PrivoVio.Helpers;
using PrivoVio.Feed.Playback.Handlers;
using System.Globalization;

namespace PrivoVio.Feed.Playback
{
    /// <summary>
    /// HttpMediaStreamSource class implements the MediaStreamSource abstract type.
    /// This class is the main interface between the MediaElement and your data source.
    /// The data source can be any type you need that supplies the data for the MediaStreamSource abstract 
    /// type.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001", Justification = "Disposed in StopPlaying()")]
    public class HttpMediaStreamSource : MediaStreamSource
    {
        public delegate void tFnOnDiscontinuity(MediaStreamType type, long time);

        private static int _idCounter;
        private int _id;

        public event tFnOnDiscontinuity eOnDiscontinuity;

        public ManualResetEvent SourceIsReady { get; set; }

        private StorageReader _storageReader = null;
        public StorageReader StorageReader
        {
            get { return _storageReader; }
        }

        private IDiagnosticsTracer _tracer;
        
        private IMediaSourceHandlerFactory _sourceHandlerFactory;
        public IMediaSourceHandler _sourceHandler;

        public long LastSampleStart
        {
            get
            {
                return Interlocked.Add(ref _lastSampleStart, 0);
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
        }
        
        // private data of the stream description
        private byte[] _streamPrivateData = null;
        private long _lastSampleStart = 0;

        private bool _isRawBuffer = false;

        PlayerType _type = PlayerType.Video;

        /// <summary>
        /// Creates the HttpMediaStreamSource and the storage reader feeding it
        /// </summary>
        public HttpMediaStreamSource(IMediaSourceHandlerFactory sourceHandlerFactory, IDiagnosticsTracer tracer)
        {
            _tracer = tracer;

            Interlocked.Increment(ref _idCounter);
            _id = _idCounter;

            SourceIsReady = new ManualResetEvent(false);

            _sourceHandlerFactory = sourceHandlerFactory;
            _storageReader = new StorageReader(_id, tracer, _OnNewSample, _OnBufferingProgress);
            _storageReader.RaiseDiscontinuity += HandleDiscontinuityEvent;
            _storageReader.RaiseStreamDescriptions += HandleStreamDescriptionsEvent;
            
        }
        /// <summary>
        /// Creates the HttpMediaStreamSource and the storage reader feeding it for the given player type
        /// </summary>
        public HttpMediaStreamSource(IMediaSourceHandlerFactory sourceHandlerFactory, IDiagnosticsTracer tracer, PlayerType type)
        {
            _type = type;

            _tracer = tracer;

            Interlocked.Increment(ref _idCounter);
            _id = _idCounter;

            SourceIsReady = new ManualResetEvent(false);

            _sourceHandlerFactory = sourceHandlerFactory;
            _storageReader = new StorageReader(_id, tracer, _OnNewSample, _OnBufferingProgress, type);
            _storageReader.RaiseDiscontinuity += HandleDiscontinuityEvent;
            _storageReader.RaiseStreamDescriptions += HandleStreamDescriptionsEvent;
        }

        /// <summary>
        /// Starts streaming from the storage reader at the given time.
        /// </summary>
        public IAsyncResult BeginStreaming(ulong time, AsyncCallback callback, object state)
        {
            return _storageReader.BeginStreaming(time, callback, state);
        }

        /// <summary>
        /// Completes the asynchronous open operation.
        /// </summary>
        /// <param name="result">IAsyncResult result</param>
        public void EndOpen(IAsyncResult result)
        {
            _tracer.Debug(_id, 5, "EndOpen");

            AsyncResult.GetResult(result);

            return;

        }

        /// <summary>
        /// Closes the underlying storage reader.
        /// </summary>
        public void Close()
        {
            _storageReader.Close();
        }

        #region MediaStreamSource Methods

        /// <summary>
        /// This method is called as part of Raw H264 lifecycle
        /// It can be used to implement a routine to deactivate MediaStreamSource
        /// and clean resources
        /// </summary>
        protected override void CloseMedia()
        {
            _tracer.Debug(_id, 5, "CloseMedia");
        }

        /// <summary>
        /// This method is called as part of the MediaStreamSource spec
        /// It can be used to implement a routine for providing diagnostic info
        /// </summary>
        /// <param name="diagnosticKind">diagnostic kind</param>

        protected override void GetDiagnosticAsync(MediaStreamSourceDiagnosticKind diagnosticKind)
        {
            _tracer.Debug(_id, 5, "GetDiagnosticAsync", string.Format("diagnosticKind={0}", diagnosticKind.ToString()));
        }

        /// <summary>
        /// This method is called when the MediaElement requests
        /// the next audio/video sample for rendering
        /// </summary>
        /// <param name="mediaStreamType">audio or video stream type</param>
        protected override void GetSampleAsync(MediaStreamType mediaStreamType)
        {
            _storageReader.GenerateSamples();
        }

        /// <summary>
        /// Reports the stream attributes and descriptions of the source handler
        /// </summary>
        protected override void OpenMediaAsync()
        {
            _tracer.Debug(_id, 5, "OpenMediaAsync", string.Format("MediaStream has {0} attributes, {1} descriptions", _sourceHandler.MediaStreamAttributes.Count, _sourceHandler.MediaStreamDescriptions.Count));
            ReportOpenMediaCompleted(_sourceHandler.MediaStreamAttributes, _sourceHandler.MediaStreamDescriptions);
        }

        /// <summary>
        /// Reports the seek as completed at the requested time.
        /// </summary>
        /// <param name="seekToTime">Specifies the Time to seek too in timescale.</param>
        protected override void SeekAsync(long seekToTime)
        {
            ReportSeekCompleted(seekToTime);
        }

        /// <summary>
        /// This method is called as part of Raw H264 lifecycle
        /// It is an indication to MediaStreamSource that a stream/channel switch is required
        /// </summary>
        protected override void SwitchMediaStreamAsync(MediaStreamDescription mediaStreamDescription)
        {
            _tracer.Debug(_id, 5, "SwitchMediaStreamAsync", "Description=" + mediaStreamDescription.ToString());
        }

        public MediaSampleQueue[] Queues { get { return new [] { _storageReader.Queue }; } }

        public bool IsRawBuffer { get { return _isRawBuffer; } }
        public byte[] RawBuffer { get; private set; }
        /// <summary>
        /// The following method _OnNewSample is invoked whenever a new media sample is ready to be feed into the 
        /// method that pulls media data.
        /// </summary>
        /// <param name="mediaSample"></param>
        private void _OnNewSample(MediaSample mediaSample)
        {
            MediaStreamSample streamSample = null;
            try
            {
                streamSample = _sourceHandler.Sample(mediaSample.Sample, mediaSample.FrameData, _streamPrivateData, mediaSample.IsFirst);
                Interlocked.Exchange(ref _lastSampleStart, (long)mediaSample.Sample.Start);

            }
            catch (Exception ex)
            {
                _tracer.Debug(_id, 5, "_OnNewSample", "Failed to create media sample: " + ex.Message);
                throw;
            }

            ReportGetSampleCompleted(streamSample);
        }

        private void _OnBufferingProgress(double progress)
        {
            ReportGetSampleProgress(progress);
        }

        private void HandleStreamDescriptionsEvent(object sender, StreamDescriptionsEventArgs e)
        {
            if (_sourceHandler == null && e.Descriptions.Count >= 1)
            {
                _streamPrivateData = e.Descriptions[0].PrivateData;
                _sourceHandler = _sourceHandlerFactory.Create(e.Descriptions[0].Primary, e.Descriptions[0].Secondary, _streamPrivateData);
                if (e.Descriptions[0].Secondary == MediaTypes.guidMediaSubType_VideoMJPEG)
                {
                    _isRawBuffer = true;
                    MJPEG h = (MJPEG)_sourceHandler;
                    _storageReader.Queue.SetProcessFn(h._OnPreProcess, h._OnPostProcess, h._OnFlush);
                }
            }

        }

        private void HandleDiscontinuityEvent(object sender, DiscontinuityEventArgs e)
        {
            _tracer.Debug(_id, 5, "HandleDiscontinuityEvent", "OnDiscontinuity fired for " + _sourceHandler.Type.ToString() + ": " + e.Time.ToString("G", CultureInfo.InvariantCulture));
            if (eOnDiscontinuity != null)
            {
              long lGap = TimeHelper.ConvertToSilverlightVideoTimeStamp(e.Time);
              if (lGap >= 0) 
              {
                eOnDiscontinuity(_sourceHandler.Type, lGap);
              }
            }
        }

        #endregion
    }
}
