/*
 * Turns stored media frames into playback samples and publishes the stream descriptions a media
 * source needs. MJPEG describes an RGBA video stream whose size comes from the private data and
 * wraps raw frame bytes in samples. It also runs a decode pipeline: _OnPreProcess queues a sample
 * and starts a thread-pool worker, _Decoder decodes queued frames into pooled width*height*4
 * buffers and marks them ready, and _OnPostProcess gives any still-unready sample the last decoded
 * image. All of this pipeline state is guarded by lock(this), while the buffer pool has its own
 * lock. AudioPCM builds the audio description from a wave format and wraps PCM bytes unchanged.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows;
using PrivoVio.Feed.Utilities;
using PrivoVio.Helpers;
using System.IO;
using PrivoVio.Feed.Playback;
using DirectoryLib.Model;
using Imaging.Decoder;
using System.Windows.Media;

namespace PrivoVio.Feed.Playback.Handlers
{
    /// <summary>
    /// Sample that can hand a frame buffer back to an MJPEG pool when it is garbage collected; the
    /// hand-back happens only once SetRecycle has been called.
    /// </summary>
    public class MMS : MediaStreamSample
    {
        protected MJPEG _parent = null;
        protected byte[] _buffer = null;

        public MMS(
            MediaStreamDescription mediaStreamDescription, 
            Stream stream, 
            long offset,
            long count, 
            long timestamp, 
            IDictionary<MediaSampleAttributeKeys, String> attributes) : 
        base(mediaStreamDescription, stream, offset, count, timestamp, attributes)
        {
        }

        public MMS(
            MediaStreamDescription mediaStreamDescription, 
            Stream stream,
            long offset, 
            long count, 
            long timestamp, 
            long duration, 
            IDictionary<MediaSampleAttributeKeys, String> attributes)
            : base(mediaStreamDescription, stream, offset, count, timestamp, duration, attributes)
        {
        }

        /// <summary>
        /// Records the pool owner and the buffer to return; if this is never called, _parent stays
        /// null and the finalizer returns nothing.
        /// </summary>
        public void SetRecycle(MJPEG parent, byte[] buffer)
        {
            _parent = parent;
            _buffer = buffer;
        }
        /// <summary>
        /// Runs on the finalizer thread; Recycle takes the pool lock, so this return cannot overlap
        /// with _Alloc.
        /// </summary>
        ~MMS()
        {
            if (_parent != null)
                _parent.Recycle(_buffer);
        }
    };

    public class MJPEG : IMediaSourceHandler
    {
        /// <summary>
        /// Builds a new one-element list on every read, so changes callers make to the list never
        /// reach this handler.
        /// </summary>
        public List<MediaStreamDescription> MediaStreamDescriptions
        { get { return new List<MediaStreamDescription> { _mediaStreamDescription }; } }
        private MediaStreamDescription _mediaStreamDescription = null;

        public Dictionary<MediaSourceAttributesKeys, string> MediaStreamAttributes
        { get { return _mediaStreamAttributes; } }
        private Dictionary<MediaSourceAttributesKeys, string> _mediaStreamAttributes = new Dictionary<MediaSourceAttributesKeys, string>();
        
        public MediaStreamType Type
        { get { return _type; } }
        private MediaStreamType _type = MediaStreamType.Video;

        /// <summary>
        /// Private data must be parsed first, because InitializeBase sizes _lastFrame and writes
        /// the Width and Height attributes from _width and _height.
        /// </summary>
        public MJPEG(byte[] privateData)
        {
            InitializePrivateData(privateData);
            InitializeBase();
        }

        /// <summary>
        /// With no private data, the field defaults of 1280x720 are used.
        /// </summary>
        public MJPEG()
        {
            InitializeBase();
        }

		/// <summary>
		/// Null input leaves the default size unchanged. Any exception from the DeviceMediaType
		/// parse falls back to the legacy decoder, which also fills _frameRate.
		/// </summary>
		protected void InitializePrivateData(byte[] privateData)
		{
			if (null == privateData)
				return;

			try
			{
				DeviceMediaType deviceMediaType = new DeviceMediaType(privateData);
				_width = deviceMediaType.FrameSize.Width;
				_height = deviceMediaType.FrameSize.Height;
			}
			catch (Exception)
			{
				Size size = PMLegacyPrivateDataDecoder.ParsePatientMonitorPrivateData(privateData, out _frameRate);
				_width = (uint)size.Width;
				_height = (uint)size.Height;
			}
		}

        protected void InitializeBase()
        {
            _nativedecoder = DecoderFactory.Create();
            _fnDecoder = _Decoder;
            // Four bytes per pixel to match the RGBA FourCC; at the default 1280x720 this is
            // 1280*720*4 = 3,686,400 bytes.
            _lastFrame = new byte[_width * _height * 4];

            var attributes = new Dictionary<MediaStreamAttributeKeys, string>();
            attributes[MediaStreamAttributeKeys.VideoFourCC] = "RGBA";
            attributes[MediaStreamAttributeKeys.Height] = _height.ToString();
            attributes[MediaStreamAttributeKeys.Width] = _width.ToString();
            _mediaStreamDescription = new MediaStreamDescription(Type, attributes);
            _mediaStreamAttributes = new Dictionary<MediaSourceAttributesKeys, string>();
            // 10,000,000 seconds expressed in 100 ns ticks gives 10^14 ticks.
            _mediaStreamAttributes[MediaSourceAttributesKeys.Duration] = TimeSpan.FromSeconds(10000000.0).Ticks.ToString();
            _mediaStreamAttributes[MediaSourceAttributesKeys.CanSeek] = true.ToString();
            new ManualResetEvent(false);
        }

        /// <summary>
        /// Wraps the undecoded frameData in a MemoryStream covering the whole array, with the
        /// timestamp converted from sample.Start. Every sample shares the static empty attribute
        /// dictionary.
        /// </summary>
        public MediaStreamSample Sample(Dramevan.Storage.Sample sample, byte[] frameData, byte[] privateData, bool isFirst)
        {
            var timeStamp = TimeHelper.ConvertToSilverlightVideoTimeStamp((long)sample.Start);
            if (null == frameData)
                System.Diagnostics.Debugger.Break();
            return new MMS(
                _mediaStreamDescription,
                new MemoryStream(frameData),
                0,
                frameData.Length,
                timeStamp,
                _emptyDictionary);
        }

        private static Dictionary<MediaSampleAttributeKeys, String> _emptyDictionary = new Dictionary<MediaSampleAttributeKeys, String>();

        #region movethese / jpeg pool
        /// <summary>
        /// A buffer is added only while the pool holds 10 or fewer, so the pool never grows past
        /// 11; extra buffers are left to the garbage collector.
        /// </summary>
        public void Recycle(byte[] buffer)
        {
            lock (_pool)
            {
                if (10 < _pool.Count)
                    return;
                _pool.Enqueue(buffer);
            }
        }
        /// <summary>
        /// Reuses a pooled buffer when one exists; otherwise it allocates a fresh width*height*4
        /// buffer after releasing the lock.
        /// </summary>
        protected byte[] _Alloc()
        {
            lock (_pool)
            {
                if (0 < _pool.Count)
                    return _pool.Dequeue();
            }
            return new byte[_width * _height * 4];
        }

        #endregion

        /// <summary>
        /// Thread-pool worker. Each pass takes the next queued sample under the lock, decodes
        /// outside the lock so producers are not blocked, and then publishes the result under the
        /// lock again. It exits, clearing _busy, when the queue is empty or when too many ready
        /// frames are waiting.
        /// </summary>
        public void _Decoder(object state)
        {
            MediaSample sample = null;
            byte[] bits = null;
            while (true)
            {
                lock (this)
                {
                    if (_samples.Count == 0)
                    {
                        _busy = false;
                        break;
                    }
                    sample = _samples.Dequeue();
                    // A sample that _OnPostProcess already filled is ready, so its data is not
                    // read here.
                    if (!sample.IsReady)
                        bits = sample.FrameData;
                }
                byte[] bitmap = null;
                try
                {
                    if (bits != null && 0 < bits.Length)
                    {
                        // convert to bitmap
                        bitmap = _Alloc();
                        _nativedecoder.Decode(bits, bitmap);
                    }
                }
                catch (Exception e)
                {
                    bitmap = null;
                    LoggerManager.LogException(e);
                }

                lock (this)
                {
                    if (bitmap != null)
                        _lastFrame = bitmap;
                    // _cFrames counts frames that are decoded but not yet consumed; _OnPostProcess
                    // decrements it.
                    if (!sample.IsReady)
                    {
                        _cFrames++;
                        sample.FrameData = _lastFrame;
                        sample.IsReady = true;
                    }
                    // With cMaxFrames = 3, decoding pauses once the fourth ready frame is waiting;
                    // _OnPostProcess later restarts it through _LockedCheckWorker.
                    if (_samples.Count == 0 || cMaxFrames < _cFrames)
                    {
                        _busy = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Caller must hold lock(this). _busy ensures at most one worker is queued, and no worker
        /// starts while more than cMaxFrames decoded frames are unconsumed.
        /// </summary>
        protected void _LockedCheckWorker()
        {
            if (_busy)
                return;
            if (cMaxFrames < _cFrames)
                return;
            _busy = true;
            ThreadPool.QueueUserWorkItem(_fnDecoder);
        }

        /// <summary>
        /// Marks the sample unready before queuing it, so both the worker and _OnPostProcess can
        /// tell whether it has been filled.
        /// </summary>
        public MediaSample _OnPreProcess(MediaSample sample)
        {
            sample.IsReady = false;
            lock (this)
            {
                _samples.Enqueue(sample);
                _LockedCheckWorker();
            }
            return sample;
        }

        /// <summary>
        /// Runs when the sample is consumed. If the worker has not reached the sample yet, it is
        /// dropped from the queue head and given _lastFrame, so the previous image is repeated. If
        /// it was already decoded, the backlog count drops by one.
        /// </summary>
        public MediaSample _OnPostProcess(MediaSample sample)
        {
            lock (this)
            {
                if (0 < _samples.Count && sample == _samples.Peek())
                    _samples.Dequeue();
                if (!sample.IsReady)
                {
                    sample.FrameData = _lastFrame;
                    sample.IsReady = true;
                }
                else
                {
                    _cFrames--;
                }
                _LockedCheckWorker();
            }
            return sample;
        }

        /// <summary>
        /// Drops pending samples and resets the backlog count. _busy is left as it is; a running
        /// worker clears it when it finds the queue empty.
        /// </summary>
        public void _OnFlush()
        {
            lock (this)
            {
                _cFrames = 0;
                _samples.Clear();
            }
        }


		private uint _width = 1280;
        private uint _height = 720;
		
        /// <summary>
        /// Recycled RGBA buffers, guarded by their own lock rather than lock(this).
        /// </summary>
        protected Queue<byte[]> _pool = new Queue<byte[]>();

        protected Queue<MediaSample> _samples = new Queue<MediaSample>();

        private decimal _frameRate = 0;
        private Imaging.Decoder.IDecoder _nativedecoder = null;

        protected WaitCallback _fnDecoder;

        /// <summary>
        /// Most recent decoded image; it is handed to samples that could not be decoded in time or
        /// failed to decode.
        /// </summary>
        private byte[] _lastFrame = null;

        protected bool _busy = false;

        protected const int cMaxFrames = 3;
        protected int _cFrames = 0;

    }

    /// <summary>
    /// Audio handler that passes PCM frame bytes through without decoding.
    /// </summary>
    public class AudioPCM : IMediaSourceHandler
    {
        public List<MediaStreamDescription> MediaStreamDescriptions
        { get { return new List<MediaStreamDescription> { _mediaStreamDescription }; } }
        private MediaStreamDescription _mediaStreamDescription = null;

        public Dictionary<MediaSourceAttributesKeys, string> MediaStreamAttributes
        { get { return _mediaStreamAttributes; } }
        private Dictionary<MediaSourceAttributesKeys, string> _mediaStreamAttributes = new Dictionary<MediaSourceAttributesKeys, string>();

        public MediaStreamType Type
        {
            get { return _type; }
        }
        private MediaStreamType _type = MediaStreamType.Audio;

        private TimeSpan _intervalTime = new TimeSpan(0);

        /// <summary>
        /// Takes the wave format from DeviceMediaType when that parse succeeds. Otherwise it reads
        /// the raw private data as a wave format; an empty array leaves the default format, which
        /// is then validated.
        /// </summary>
        public AudioPCM(byte[] privateData)
        {
            Audio.WaveFormatEx waveFormat = null;
            try
            {
                DeviceMediaType deviceMediaType = new DeviceMediaType(privateData);
                waveFormat = deviceMediaType.WaveFormat;
            }
            catch (Exception)
            {
            }

            if (null == waveFormat)
			{
				waveFormat = new Audio.WaveFormatEx();
				if (0 != privateData.Length)
				{
					waveFormat.SetFromByteArray(privateData);
				}
				waveFormat.ValidateWaveFormat();
			}

            var attributes = new Dictionary<MediaStreamAttributeKeys, string>();
            // The wave format reaches the media pipeline as a hex string in CodecPrivateData.
            attributes[MediaStreamAttributeKeys.CodecPrivateData] = waveFormat.ToHexString();
            _mediaStreamDescription = new MediaStreamDescription(Type, attributes);

            _mediaStreamAttributes = new Dictionary<MediaSourceAttributesKeys, string>();
            _mediaStreamAttributes[MediaSourceAttributesKeys.Duration] = TimeSpan.FromSeconds(10000000.0).Ticks.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _mediaStreamAttributes[MediaSourceAttributesKeys.CanSeek] = true.ToString();
		}

		#region IMediaSourceHandler

		/// <summary>
		/// Returns null when the converted timestamp is negative. The sample length comes from
		/// sample.Size rather than frameData.Length.
		/// </summary>
		public MediaStreamSample Sample(Dramevan.Storage.Sample sample, byte[] frameData, byte[] privateData, bool isFirst)
        {
            var memoryStream = new MemoryStream(frameData);
            var timeStamp = TimeHelper.ConvertToSilverlightVideoTimeStamp((long)sample.Start);

		    if(timeStamp >= 0)
			{
                return new MediaStreamSample(
                    _mediaStreamDescription,
                    memoryStream, 
                    0,
                    (long)sample.Size, 
                    timeStamp,
                    _emptyDictionary);
            }

            return null;

		}

		private static Dictionary<MediaSampleAttributeKeys, String> _emptyDictionary = new Dictionary<MediaSampleAttributeKeys, String>();
		#endregion
	}
}
