namespace PrivoVio.Feed.Live
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Media;
    using System.Linq;
    using System.Threading;
    using Dramevan.Utilities;
    using System.Net;

    using DirectoryLib.Model;
    using PrivoVio.Feed.Utilities;
    using System.Windows.Media.Imaging;
    using PrivoVio.Utilities;
    using Imaging.Decoder;
    using System.Windows;
    using System.Windows.Controls;
    using System.Globalization;
	using PrivoVio.Helpers;

	/// <summary>
	/// A media stream source supporting live real time video and audio streams transmitted using the HTTP protocol
	/// </summary>
    public class HttpMediaStreamSource : MediaStreamSource
    {
        /// <summary>
        /// Delegate for the <see cref="eOnDiscontinuity"/> event
        /// </summary>
        /// <param name="type">The type of streaming media that caused the discontuity</param>
        /// <param name="time">The time when the discontuinity is occurring</param>
        public delegate void tFnOnDiscontinuity(MediaStreamType type, long time);

		/// <summary>
		/// Delegate for the <see cref="eOnErrorMessage"/> event
		/// </summary>
		/// <param name="message">The error message text</param>
        public delegate void tFnOnErrorMessage(string message);

		/// <summary>
		/// Delegate for the <see cref="eOnResetMessage"/> event
		/// </summary>
        public delegate void tFnOnResetMessage();

		/// <summary>
		/// Event that is raised when a live media stream is discontinuous 
		/// </summary>
		public event tFnOnDiscontinuity eOnDiscontinuity;

		/// <summary>
		/// Event that is raised when a live media stream sends an error message
		/// </summary>
		public event tFnOnErrorMessage eOnErrorMessage;

		/// <summary>
		/// Event that is raised when a live media stream sends a reset message
		/// </summary>
        public event tFnOnResetMessage eOnResetMessage;

		/// <summary>
		/// Event raised when the Render method is called and <see cref="LiveImage"/> is set
		/// </summary>
        public event Action eRender;

        /// <summary>
        /// True if the live stream has an audio stream, false otherwise
        /// <remarks>
        /// This is used by the UI to decide whether or not to display audio controls.
        /// </remarks>
        /// </summary>
        static public bool HasAudio
        {
            get => _hasAudio;
            set 
            {
                if (value == true) // make sure it can only go true
                    _hasAudio = true;
            }
        }

        #region Attributes
        /// <summary>
        /// The source <see cref="Uri"/> of the live feed
        /// </summary>
        public Uri Source{get;protected set;}

		/// <summary>
		/// The <see cref="MediaStreamQueue"/>s processed by this instance
		/// </summary>
        public MediaStreamQueue [] Queues {get{return _queues;}}

		/// <summary>
		/// The <see cref="BitmapImage"/> live image that the MediaStreamSource reports to a
		/// <see cref="MediaElement"/> when the Render method is called
		/// </summary>
		public BitmapImage LiveImage {get{return _liveImage;} set{_liveImage=value;}}

		/// <summary>
		/// The <see cref="Guid"/> media type for the incoming live stream
		/// </summary>
		public Guid	MediaSourceSubType{get{return _secondaryType;}}

		/// <summary>
		/// The size of the source media
		/// </summary>
		public Size SourceMediaSize { get; set; }
        #endregion Attributes

		/// <summary>
		/// Starts each of the <see cref="MediaStreamQueue"/>s of this instance
		/// </summary>
        public void Play()
        {
            foreach (var queue in _queues)
            {
                if (queue != null)
                {
                    queue.Start();
                }
            }
        }

        /// <summary>
        /// Begins an asynchronous request for the opening of a live stream content
        /// </summary>
        /// <param name="uri">Url for the live streaming session</param>
        /// <param name="callback">Operation completion callback</param>
        /// <param name="state">User defined state</param>
        /// <returns>An instance of IAsyncResult</returns>
        public IAsyncResult BeginOpen(Uri uri, AsyncCallback callback, object state)
        {
            Source = uri;

            AsyncResult result = new AsyncResult(callback, state);
            _arOpened = result;
            try
            {
                System.Uri _newUri = new System.Uri(Source.ToString() + "&action=start&id=" + System.Uri.EscapeUriString(_read.Id.ToString()));
                _read.BeginRequest(_newUri, _BeginRequest_Complete, result);
            }
            catch (Exception e)
            {
                _arOpened = null;
                result.Complete(e);
            }
            return result;
        }

        /// <summary>
        /// Ends an asynchronous request for the opening of a live stream content
        /// </summary>
        /// <param name="result">
        /// An instance of IAsyncResult identitying the request. The value for
        /// result is returned from a previous call to BeginOpen.
        /// </param>
        public void EndOpen(IAsyncResult result)
        {
            AsyncResult.GetResult(result);
        }

        /// <summary>
        /// Aborts all pending asynchronous requests and disconnects
        /// from the source
        /// </summary>
        public void Close()
        {
            AsyncReader read = null;
            lock (this)
            {
                read = _read;
                _read = null;
            }
            if (read != null)
            {
                // Suppress the close exception.
                read.IsAborting = true;
                // Connect to the service stop the video feed for this Reader
                HttpWebRequest request = WebRequest.CreateHttp(new System.Uri(Source.ToString() + "&action=stop&id=" + System.Uri.EscapeUriString(read.Id.ToString())));
                request.BeginGetResponse(_BeginClose_Complete, request);
            }
        }

		/// <summary>
		/// Get the first <see cref="MediaStreamQueue"/> that is not <b>null</b>
		/// </summary>
        public MediaStreamQueue Queue
        {
            get
            {
                if (_queues != null)
                {
                    foreach (var queue in _queues)
                    {
                        if (queue != null)
                        {
                            return queue;
                        }
                    }
                }
                return null;
            }
        }

		/// <summary>
		/// The internal name of this live stream which forms the last query element after the last ampersand in the <see cref="Source"/> url
		/// </summary>
	    public string Name
		{
			get
			{
				string result = "Unknown";
				var source = Source.ToString();
				var lioffs = source.IndexOf("&camera");
				if( lioffs == -1 ) lioffs = source.IndexOf("?camera");
				if( lioffs >= 0 ) result = source.Substring(lioffs + 1);
				return result;
			}
		}

		#region Fields

		/// <summary>
		///  The <see cref="MediaStreamDescription"/> for each of the incoming media streams
		/// </summary>
		protected MediaStreamDescription[] _descriptions = new MediaStreamDescription[3];
        
		/// <summary>
		/// The<see cref="MediaStreamQueue"/> for each of the incoming media streams
		/// </summary>
        protected MediaStreamQueue[] _queues = new MediaStreamQueue[3];

		/// <summary>
		/// The <see cref="AsyncReader"/> that receives and dispatches messages for this live stream
		/// <remarks>
		/// When this is set to null the connection to the server is disconnected. Attempts are made
		/// to reconnect automatically if the service is still alive.
		/// </remarks>
		/// </summary>
		protected AsyncReader _read;

		/// <summary>
		/// The media source attributes reported when the media is opened
		/// </summary>
		protected IDictionary<MediaSourceAttributesKeys, string> _mediaStreamAttributes;

		/// <summary>
		/// The primary media type for the incoming source
		/// </summary>
		protected Guid _primaryType;

		/// <summary>
		/// The secondary media type for the incoming source
		/// </summary>
		protected Guid _secondaryType;

		/// <summary>
		/// The private data for each of the incoming media streams
		/// </summary>
        protected byte[][]  _privateDatas = new byte[3][];
        
		private int _avgBytesSec = 0;
        private long _thisStreamNumber = 0;
        private long _frameOffset = 0;
		private long _newFrameTimeStamp;

		/// <summary>
		/// A counter which is incremented for each frame received for diagnostic purposes
		/// </summary>
        private long _frameCounter = 0;
        private long _firstFrameServerTimeStamp = -1;


        private static long _baseTimeStamp = -1;
        private static long _streamCounter = 0;
        private static bool _hasAudio = false;
        private BitmapImage _liveImage;

        /// <summary>
        /// The decoder for raw MJPEG frames returned from the DRAMEVAN service
        /// </summary>
        protected IDecoder _decoder;

		/// <summary>
		/// the <see cref="AsyncResult"/> that is asynchronously returned from the request to open this live stream.
		/// </summary>
        protected AsyncResult _arOpened;

		/// <summary>
		/// An <see cref="AutoResetEvent"/> that is signaled when this instance performs a UI action
		/// </summary>
        protected AutoResetEvent _event = new AutoResetEvent(false);

		/// <summary>
		/// Delegate for the <see cref="_dUiAction"/> field
		/// </summary>
        /// <param name="stream">Processed video buffer passed to the UI for display</param>
        protected delegate void tUiAction(MemoryStream stream);

        /// <summary>
        /// Empty dictionary passed to the <see cref="MediaStreamSample"/> constructor since we're not utilizing this argument
        /// </summary>
        protected static Dictionary<MediaSampleAttributeKeys, string> _emptyDict = new Dictionary<MediaSampleAttributeKeys, string>();

        /// <summary>
        /// The UI thread callback for BitmapImage decoding
        /// </summary>
        protected tUiAction _dUiAction;

        /// <summary>
        /// Delegate for the _dUiActionReset field
        /// </summary>
        /// <param name="stream"></param>
        protected delegate void tUiActionReset(MemoryStream stream);

        /// <summary>
        /// The UI thread callback for Video Reset
        /// </summary>
        protected tUiActionReset _dUiActionReset;

        /// <summary>
        /// A diagnostic log to record live events
        /// </summary>
        public DebugLog debugLog     = new DebugLog("HttpMediaStreamSource");

		/// <summary>
		/// True if the current image needs to be rendered, false otherwise
		/// </summary>
        private int _dirty;
		#endregion Fields

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpMediaStreamSource"/> class.
		/// </summary>
        public HttpMediaStreamSource()
        {
            _dirty = 0;
 	        _read = new AsyncReader();
			_read.eClosed          += _OnClosed;
            _read.eMessage         += _OnMessage;
	    }

		/// <summary>
		/// Called when [closed].
		/// </summary>
		/// <param name="exception">The exception.</param>
		protected void _OnClosed(Exception exception)
        {
            _baseTimeStamp = -1;
            _streamCounter = 0;

            if (_read != null) 
            {
                _read.eClosed -= _OnClosed;
                _read.eMessage -= _OnMessage;
                _read = null;
            }

            if (exception != null && typeof (ArgumentOutOfRangeException) != exception.GetType())
            {
                return;
            }

			_read = new AsyncReader();
			_read.eClosed += _OnClosed;
			_read.eMessage += _OnMessage;

            _Reconnect();
        }

        /// <summary>
        /// Attempt to reconnect if the service is still alive.
        /// <remarks>This occurs when the service lost the connection but is still running and not available.</remarks>
        /// </summary>
        public void _Reconnect()
        {
            try
            {
				LoggerManager.Log("Reconnecting to web server.");
                System.Uri _newUri = new System.Uri(Source.ToString() + "&action=start&id=" + System.Uri.EscapeUriString(_read.Id.ToString()));
                _read.BeginRequest(_newUri, _BeginRequest_Complete, null);
            }
            catch (Exception e)
            {
                Dramevan.Utilities.Application.IgnoredException(e);
                App.LogToServer(e);
            }
        }

		/// <summary>
		/// Called when [message].
		/// </summary>
		/// <param name="msg">The MSG.</param>
		/// <param name="readerId">The reader id.</param>
		/// <returns>
		/// 	<c>true</c> if [message] got message; otherwise, <c>false</c>.
		/// </returns>
        protected bool _OnMessage(Message msg, Guid readerId)
        {
			try
			{
				switch ((LiveCommands)msg.Command)
				{
					case LiveCommands.ReportOpenMediaCompleted:
						_ReportOpenMediaCompleted(msg);
						break;
					case LiveCommands.ReportVideoSample:
						_ReportSample(MediaStreamType.Video, msg);
						break;
					case LiveCommands.ReportAudioSample:
						_ReportSample(MediaStreamType.Audio, msg);
						break;
					case LiveCommands.ReportErrorMessage:
						Deployment.Current.Dispatcher.BeginInvoke(() => { eOnErrorMessage(Encoding.UTF8.GetString(msg.Payload, 0, msg.Payload.Length)); });
						break;
					case LiveCommands.ReportResetVideoSource:
						Deployment.Current.Dispatcher.BeginInvoke(() => { eOnResetMessage(); });
						break;
					case LiveCommands.ReportNoop:
						_ReportNoop(msg);
						break;
					case LiveCommands.ReportScriptSample:
						break;
				}
			}
			catch (Exception ex)
			{
				Dramevan.Utilities.Application.UnhandledException(ex);
				App.LogToServer(ex);
			}
            return true;
        }

		/// <summary>
		/// Processes the "OpenMediaCompleted" command received from the internal <see cref="_read"/> <see cref="AsyncReader"/>
		/// </summary>
		/// <param name="msg">The message received</param>
		protected void _ReportOpenMediaCompleted(Message msg)
        {
            if (_arOpened == null) return;

            try
            {
                _MediaStreamDescription videoMediaStreamDescription = null;
                Dictionary<MediaSourceAttributesKeys, string> mediaSourceAttributes = null;
                byte [] privateData;
                using (MemoryStream stream = new MemoryStream(msg.Payload))
                {
                    Int64 offset = 0;
                    _primaryType = new Guid(stream.ReadBytes(ref offset, 16));
                    _secondaryType = new Guid(stream.ReadBytes(ref offset, 16));
                    privateData = stream.ReadBytes(ref offset, msg.Payload.Length - (int) offset);
                }
                string duration = TimeSpan.FromDays(5).Ticks.ToString(CultureInfo.InvariantCulture);

                var _MediaStreamDescriptions = new List<_MediaStreamDescription>();

                if (_primaryType == ixroTor.Media.MediaTypes.guidMediaType_Video)
                {
					if (_secondaryType == ixroTor.Media.MediaTypes.guidMediaSubType_H264)
					{
						var videoAttributes = new Dictionary<MediaStreamAttributeKeys, string>();
						videoAttributes[MediaStreamAttributeKeys.VideoFourCC] = "H264";
						videoMediaStreamDescription = new _MediaStreamDescription
						{
							MediaAttributes = videoAttributes,
							Type = MediaStreamType.Video,
							privateData = privateData
						};
					}
					else if (_secondaryType == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
					{
						_decoder = DecoderFactory.Create();
						try
						{
							var mt = new DeviceMediaType(privateData);
							SetLiveImageSize((int)mt.FrameSize.Width, (int)mt.FrameSize.Height);
						}
						catch (Exception)
						{
							var frameSize = PMLegacyPrivateDataDecoder.ParsePatientMonitorPrivateData(privateData);
							SetLiveImageSize((int)frameSize.Width, (int)frameSize.Height);
						}
						var videoAttributes = new Dictionary<MediaStreamAttributeKeys, string>();
						videoAttributes[MediaStreamAttributeKeys.VideoFourCC] = "RGBA";
						videoMediaStreamDescription = new _MediaStreamDescription { Type = MediaStreamType.Video, MediaAttributes = videoAttributes };
					}

                    mediaSourceAttributes = new Dictionary<MediaSourceAttributesKeys, string>();
                    mediaSourceAttributes[MediaSourceAttributesKeys.Duration] = duration; // media is live and has no duration
					mediaSourceAttributes[MediaSourceAttributesKeys.CanSeek] = true.ToString();
                }

                if (_primaryType == ixroTor.Media.MediaTypes.guidMediaType_Audio)
                {
					bool parsed = false;
					try
					{
						StringBuilder sb = new StringBuilder(privateData.Length * 2);
						foreach (byte b in privateData)
							sb.AppendFormat("{0:x2}", b);

						var s = sb.ToString();
						var mt = new DeviceMediaType(privateData);
						mt.WaveFormat.ValidateWaveFormat();
						_avgBytesSec = mt.WaveFormat.AvgBytesPerSec;
						var mediaAttributes = new Dictionary<MediaStreamAttributeKeys, string>();
						if (_secondaryType == ixroTor.Media.MediaTypes.guidMediaSubType_PCMAudio)
						{
							debugLog.WriteLine("Audioformat: " + mt.WaveFormat.ToString().Replace("\r\n", "; "));
							mediaAttributes[MediaStreamAttributeKeys.CodecPrivateData] = mt.WaveFormat.ToHexString();
							videoMediaStreamDescription = new _MediaStreamDescription
							{
								MediaAttributes = mediaAttributes,
								Type = MediaStreamType.Audio,
								privateData = privateData
							};
						}
						parsed = true;
					}
					catch (Exception ex) { App.LogToServer(ex); }

                    if (!parsed)
                    {
                        var waveFormat = new PrivoVio.Feed.Audio.WaveFormatEx();
                        waveFormat.SetFromByteArray(privateData);
                        _avgBytesSec = waveFormat.AvgBytesPerSec;
                        waveFormat.ValidateWaveFormat();
                        debugLog.WriteLine("Audioformat: " + waveFormat.ToString().Replace("\r\n", "; "));
                        var mediaAttributes = new Dictionary<MediaStreamAttributeKeys, string>();
                        mediaAttributes[MediaStreamAttributeKeys.CodecPrivateData] = waveFormat.ToHexString();
                        videoMediaStreamDescription = new _MediaStreamDescription
                        {
                            MediaAttributes = mediaAttributes,
                            Type = MediaStreamType.Audio,
                            privateData = privateData
                        };
                    }
                    mediaSourceAttributes = new Dictionary<MediaSourceAttributesKeys, string>();
                    mediaSourceAttributes[MediaSourceAttributesKeys.Duration] = duration; // media is live and has no duration
                    mediaSourceAttributes[MediaSourceAttributesKeys.CanSeek] = true.ToString();
                }

                if (videoMediaStreamDescription == null)
                {
                    throw new NotSupportedException("The primary format type " + _primaryType.ToString() + " and secondaryformat type " + _secondaryType.ToString() + "is not supported");
                }

                _MediaStreamDescriptions.Add(videoMediaStreamDescription);

                _mediaStreamAttributes = mediaSourceAttributes;
                foreach (var streamDescription in _MediaStreamDescriptions)
                {
                    var index = (int)streamDescription.Type;
                    _descriptions[index] = streamDescription.Convert();
                    _queues[index] = new MediaStreamQueue(streamDescription.Type, ReportGetSampleCompleted, ReportGetSampleProgress);
                    _privateDatas[index] = streamDescription.privateData;
                    StringBuilder sb = new StringBuilder(streamDescription.privateData.Length*2);
                    foreach (byte b in streamDescription.privateData)
                        sb.AppendFormat("{0:x2}", b);

                    var s = sb.ToString();
                }
                _arOpened.Complete();
            }
            catch (Exception e)
            {
                App.LogToServer(e);
                _arOpened.Complete(e);
            }
            _arOpened = null;
        }

        private void SetLiveImageSize(int width, int height)
        {
            ManualResetEvent ev = new ManualResetEvent(false);
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                _liveImage = new BitmapImage();
                ev.Set();
            });
            ev.WaitOne();
        }

		/// <summary>
		/// Processes the "NoOp" command received from the internal <see cref="_read"/> <see cref="AsyncReader"/>
		/// <remarks>Does nothing. Exists to allow the server to send a no-operation command to a client</remarks>
		/// </summary>
		/// <param name="msg">The message received</param>
		protected void _ReportNoop(Message msg)
        {
        }

        /// <summary>
        /// Processes a video or audio frame
        /// </summary>
        /// <param name="type">Sets the media type to <see cref="MediaStreamType.Audio"/> or <see cref="MediaStreamType.Video"/></param>
        /// <param name="buffer">Contains the sample to process</param>
        /// <returns>A new media stream used to send comands to<see cref="Media.MediaStreamQueue"/></returns>
        protected MediaStreamSample _ReadSample(MediaStreamType type, byte[] buffer)
        {
            // send the samples to the player using _queue
            switch (type)
            {
                case MediaStreamType.Audio:
                    return CreateSample_Offsets(type, buffer);
                case MediaStreamType.Video:
                    return CreateSample_Offsets(type, buffer);
                default:
                    throw new NotSupportedException("MediaStreamType " + type.ToString() + " is not supported.");
            }
        }
        
    private MediaStreamSample CreateSample_Offsets(MediaStreamType type, byte[] buffer)
        {
            Int64 offset = 0;
            if (_thisStreamNumber == 0)
            {
                _thisStreamNumber = _streamCounter = _streamCounter + 1;
            }
            _frameCounter++;

			var stream = new MemoryStream(buffer);
			var cbSample = BitConverter.ToInt64(stream.ReadBytes(ref offset, 8), 0);
			var frameTimeStamp = BitConverter.ToInt64(stream.ReadBytes(ref offset, 8), 0);
			var flags = BitConverter.ToInt32(stream.ReadBytes(ref offset, 4), 0);
			BitConverter.ToInt32(stream.ReadBytes(ref offset, 4), 0); // pad

			// Drop samples whose declared size does not fit in the received payload.
			if (cbSample < 0 || cbSample > buffer.Length - offset)
			{
				return null;
			}

			if (_firstFrameServerTimeStamp == -1 && type == MediaStreamType.Video && flags == 0)
			{
				// Ignore initial P-Frames which precede the first Key Frame. We don't have a reference for decoding.
				return null;
			}

			_newFrameTimeStamp = frameTimeStamp;

            if(_baseTimeStamp == -1)
            {
                _baseTimeStamp = _newFrameTimeStamp;
            }

            long output_time;

			bool firstFrame = (_firstFrameServerTimeStamp == -1);

			if (firstFrame)
            {
                if (type == MediaStreamType.Video)
                {
                    if (_newFrameTimeStamp < _baseTimeStamp)
                        return null;
                }
                
				if (type == MediaStreamType.Audio)
				{
					long t = _avgBytesSec != 0 ? _newFrameTimeStamp + cbSample * TimeSpan.TicksPerSecond / _avgBytesSec : 0;
					if (t < _baseTimeStamp)
						return null;
				}

                _firstFrameServerTimeStamp = _newFrameTimeStamp;

                _frameOffset = _newFrameTimeStamp - _baseTimeStamp;
                output_time = _frameOffset;
            }
            else 
            {
                output_time = _newFrameTimeStamp - _firstFrameServerTimeStamp + _frameOffset;
            }

            Stream output_stream;
			long output_offset;

            if (firstFrame)
            {
                if (type == MediaStreamType.Video)
                {
                    byte[] video = new byte[cbSample];
                    stream.Read(video, 0, (int)cbSample);
                    output_stream = new MemoryStream(video);
                    output_offset = 0;
                }
                else if (type == MediaStreamType.Audio)
                {
                    output_stream = stream;
					output_offset = offset;

					// If the frame offset is negative we drop the earlier audio data.
					if (_frameOffset < 0)
					{
						long cbLost = (-1 * _frameOffset * _avgBytesSec) / TimeSpan.TicksPerSecond;
						_frameOffset = 0;

						if (cbSample > cbLost)
						{
							output_offset += cbLost;
							cbSample -= cbLost;
							output_time = 0;
						}
					}
                }
                else
                {
                    output_stream = stream;
					output_offset = offset;
				}
            }
            else
            {
                output_stream = stream;
				output_offset = offset;
			}

            return new MediaStreamSample(_descriptions[(int) type], output_stream, output_offset, cbSample, output_time, _emptyDict);
        }

        private MediaStreamSample CreateSample_Audio(MediaStreamType type, byte[] buffer)
        {
            Int64 offset = 0;

			var stream = new MemoryStream(buffer);
			var cbSample = BitConverter.ToInt64(stream.ReadBytes(ref offset, 8), 0);
			_newFrameTimeStamp = BitConverter.ToInt64(stream.ReadBytes(ref offset, 8), 0);
			BitConverter.ToInt32(stream.ReadBytes(ref offset, 4), 0); // flags
			BitConverter.ToInt32(stream.ReadBytes(ref offset, 4), 0); // pad

			// Drop samples whose declared size does not fit in the received payload.
			if (cbSample < 0 || cbSample > buffer.Length - offset)
			{
				return null;
			}

			var firstFrame = (_firstFrameServerTimeStamp == -1);

			// The audio and video streams may arrive in different orders of sampling time.
			if (_baseTimeStamp == -1)
			{
			    if (HasAudio)
			    {
                    if (type == MediaStreamType.Audio)
                    {
                        _baseTimeStamp = _newFrameTimeStamp;
                    }
                    else
                    {
                        return null;
                    }
                }
			    else
                {
                    _baseTimeStamp = _newFrameTimeStamp;
                }
			}

			long output_time;

			if (firstFrame)
			{
				_frameOffset = _newFrameTimeStamp - _baseTimeStamp;
				if (_frameOffset < 0)
					return null;
				_firstFrameServerTimeStamp = _newFrameTimeStamp;
				output_time = _frameOffset;
			}
			else
			{
				output_time = _newFrameTimeStamp - _firstFrameServerTimeStamp + _frameOffset;
			}

			Stream output_stream;
			long output_offset;
			
			if (firstFrame)
			{
				if (type == MediaStreamType.Video)
				{
					byte[] video = new byte[cbSample];
					stream.Read(video, 0, (int)cbSample);
					output_stream = new MemoryStream(video);
					output_offset = 0;
				}
				else
				{
					output_stream = stream;
					output_offset = offset;
				}
			}
			else
			{
				output_stream = stream;
				output_offset = offset;
			}

            return new MediaStreamSample(_descriptions[(int)type], output_stream, output_offset, cbSample, output_time, _emptyDict);
        }

		/// <summary>
		/// Handles a reset of the video source. Does nothing.
		/// </summary>
		/// <param name="msg">The message received</param>
		protected void _ResetVideoSource(Message msg)
        {
        }

		/// <summary>
		/// Processes the video or audio commands "VideoSample" and "AudioSample" respectively
		/// </summary>
		/// <param name="type">The sample type to process</param>
		/// <param name="msg">The message wit the video or audio sample as the payload</param>
		protected void _ReportSample(MediaStreamType type, Message msg)
        {
            if (_secondaryType == ixroTor.Media.MediaTypes.guidMediaSubType_VideoMJPEG)
            {
                DecodeMJPEG(msg);
                return;
            }

            var sample = _ReadSample(type, msg.Payload);
            // sample can be null when we drop video samples before the live view starts
            // for audio we should never return null here if it's needed in the beginning we need base timestamp from audio data.
            if (sample != null)
            {
                // normal sample so enqueue it.
                var samples = _queues[(int) type].Enqueue(sample);
                // we are out of sync on audio vs. video, so call the onDiscontinuity
                if (samples == 0)
                {
                    eOnDiscontinuity(type, sample.Timestamp);
                    debugLog.WriteLine("OnDiscontinuity fired for " + type.ToString() + ": " + sample.Timestamp.ToString("G", CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Decodes an MJPEG sample and marks the live image for rendering
        /// </summary>
        private void DecodeMJPEG(Message msg)
        {            
            {
                Decode(msg);
                if (_dirty == 0)
                {
                    _dirty = 1;
                    eRender += delegate { _dirty = 0; };
                }
            }
        }

        /// <summary>
        /// Strips data that went in our header from the message so that jpeg decoder can decode it
        /// </summary>
        /// <param name="msg">Sample received from the network</param>
        /// <returns>raw jpeg buffer</returns>
        private byte[] GetImageData(Message msg)
        {
            return msg.Payload.Skip(24).Take(msg.Payload.Length - 24).ToArray();
        }

        /// <summary>
        /// Decode an image sample
        /// </summary>
        /// <param name="msg"></param>
        private void Decode(Message msg)
        {            
            using (MemoryStream stream = new MemoryStream(msg.Payload.Skip(24).Take(msg.Payload.Length - 24).ToArray()))
            {
                _uiSync(stream);
            }
        }

        /// <summary>
        /// Forces the synchronous execution of a function call on the UI thread
        /// </summary>
        /// <param name="stream">Data buffer containing the video to decode</param>
        protected void _uiAction(MemoryStream stream)
        {
            try 
            {
                LiveImage.SetSource(stream);
            }
            catch
            {
                //The error is very likely "malformed image" - we just discard a single malformed video frame
            }
            finally
            {
                _event.Set();
            }            
        }

        /// <summary>
        /// Gets data on the UI thread in a synchronous call for playback on the UI thread
        /// </summary>
        /// <param name="stream">Data buffer containing the video to decode</param>
        protected void _uiSync(MemoryStream stream)
        {
            if (_dUiAction == null)
                _dUiAction = _uiAction;
            Deployment.Current.Dispatcher.BeginInvoke(_dUiAction, stream);
            _event.WaitOne();
        }

        /// <summary>
        /// Resets graphics connections
        /// </summary>
        /// <param name="stream">Data buffer containing the video to decode</param>
        protected void _uiActionReset(MemoryStream stream)
        {
            try 
            {
                Close();
                LiveImage.SetSource(stream);
            }
            catch 
            {
                //The error is very likely "malformed image" - we just discard a single malformed video frame
            }
            finally
            {
                _event.Set();
            }            
        }

        /// <summary>
        /// Fn to setup dUiActionReset
        /// </summary>
        /// <param name="stream">Data buffer containing the video to decode</param>
        protected void _uiSyncReset(MemoryStream stream)
        {
            if (_dUiActionReset == null)
                _dUiActionReset = _uiActionReset;
            Deployment.Current.Dispatcher.BeginInvoke(_dUiActionReset, stream);
            _event.WaitOne();
        }

		/// <summary>
		/// Raises the <see cref="eRender"/> event
		/// <remarks>Raises the event only if the <see cref="HttpMediaStreamSource"/> has set the live image</remarks>
		/// </summary>
		public void Render()
        {
            if (_liveImage == null) return;
            if (eRender == null) return;
			// guarantee a uniform update
			Action call = eRender;
			eRender = null;
            call.Invoke();
        }

        /// <summary>
        /// Called when the media is closed.
        /// </summary>
        protected override void CloseMedia()
        {
            debugLog.WriteLine("CloseMedia");
        }

        /// <summary>
        /// Gets the diagnostic.
        /// </summary>
        /// <param name="diagnosticKind">Kind of the diagnostic.</param>
        protected override void GetDiagnosticAsync(MediaStreamSourceDiagnosticKind diagnosticKind)
        {
            debugLog.WriteLine("GetDiagnosticAsync");
        }

        /// <summary>
        /// Gets the sample async.
        /// </summary>
        /// <param name="mediaStreamType">Type of the media stream.</param>
        protected override void GetSampleAsync(MediaStreamType mediaStreamType)
        {
            _queues[(int)mediaStreamType].Dequeue();
        }

        /// <summary>
        /// Opens the media async.
        /// </summary>
        protected override void OpenMediaAsync()
        {
            debugLog.WriteLine("OpenMediaAsync");
            var availableStreams = new List<MediaStreamDescription>();
            // All media streams for the MediaStreamSource must be reported here.
            foreach (var _description in _descriptions)
            {
                if (_description != null)
                {
                    availableStreams.Add(_description);
                }
            }
            if (_mediaStreamAttributes != null)
            {
                // Provide the media attributes.
                ReportOpenMediaCompleted(_mediaStreamAttributes, availableStreams);
            }
        }

        /// <summary>
        /// Seeks the async.
        /// </summary>
        /// <param name="seekToTime">The seek to time.</param>
        protected override void SeekAsync(long seekToTime)
        {
            debugLog.WriteLine("SeekAsync");

            ReportSeekCompleted(seekToTime);
        }

        /// <summary>
        /// Switches the media stream async.
        /// </summary>
        /// <param name="mediaStreamDescription">The media stream description.</param>
        protected override void SwitchMediaStreamAsync(MediaStreamDescription mediaStreamDescription)
        {
            debugLog.WriteLine("SwitchMediaStreamAsync");
        }
        
        /// <summary>
        /// Gets the new frame time stamp.
        /// </summary>
        public long NewFrameTimeStamp
        {
            get { return _newFrameTimeStamp; }
        }

		/// <summary>
		/// Method callback for the <see cref="WebResponse"/> of an <see cref="HttpWebRequest"/> initiated in the <see cref="BeginOpen"/> method.
		/// </summary>
		/// <param name="result">The result of the asynchronous operation</param>
		protected void _BeginRequest_Complete(IAsyncResult result)
        {
            try
            {
                _read.EndRequest(result);
            }
            catch (Exception e)
            {
                if (_arOpened != null)
                {
                    _arOpened.Complete(e);
                }
                else
                {
                    Dramevan.Utilities.Application.UnhandledException(e);
                }
                App.LogToServer(e);
            }
        }

		/// <summary>
		/// Method callback for the <see cref="WebResponse"/> of an <see cref="HttpWebRequest"/> initiated in the <see cref="Close"/> method.
		/// </summary>
		/// <param name="result">The result of the asynchronous operation</param>
		protected void _BeginClose_Complete(IAsyncResult result)
        {
            HttpWebRequest read = (HttpWebRequest)result.AsyncState;

            try
            {
                read.EndGetResponse(result);
            }
            catch (Exception e)
            {
                Dramevan.Utilities.Application.IgnoredException(e);
                App.LogToServer(e);
            }
        }

    }

    public class cmdReportOpenMediaCompleted
    {
        public IDictionary<MediaSourceAttributesKeys, string> mediaStreamAttributes { get; set; }
        public IEnumerable<_MediaStreamDescription> availableMediaStreams { get; set; }
    }
}
