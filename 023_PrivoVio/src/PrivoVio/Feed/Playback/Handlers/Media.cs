// The playback feed's pieces that the first commit lacks: the H.264 sample handler (as the MJPEG/PCM handlers beside
// it: one video stream described by its codec data, a sample per stored frame), the JPEG decoder factory of the MJPEG
// handler and the live source, and the WAVEFORMATEX reading/writing the PCM handler calls on 016's WaveFormatEx.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PrivoVio.Feed.Audio;
using PrivoVio.Helpers;

namespace PrivoVio.Feed.Playback.Handlers
{
    public class VideoH264 : IMediaSourceHandler
    {
        private static readonly Dictionary<MediaSampleAttributeKeys, string> _emptyDictionary = new Dictionary<MediaSampleAttributeKeys, string>();
        private readonly Dictionary<MediaSourceAttributesKeys, string> _mediaStreamAttributes = new Dictionary<MediaSourceAttributesKeys, string>();
        private MediaStreamDescription _mediaStreamDescription;

        public VideoH264()
        {
            _mediaStreamAttributes[MediaSourceAttributesKeys.Duration] = TimeSpan.FromSeconds(10000000.0).Ticks.ToString(CultureInfo.InvariantCulture);
            _mediaStreamAttributes[MediaSourceAttributesKeys.CanSeek] = true.ToString();
        }

        public MediaStreamType Type
        {
            get { return MediaStreamType.Video; }
        }

        public Dictionary<MediaSourceAttributesKeys, string> MediaStreamAttributes
        {
            get { return _mediaStreamAttributes; }
        }

        public List<MediaStreamDescription> MediaStreamDescriptions
        {
            get { return new List<MediaStreamDescription> { Description(null) }; }
        }

        /// <summary>A sample of one stored access unit (H.264 Annex B); the first one's private data (SPS/PPS) describes the stream.</summary>
        public MediaStreamSample Sample(Dramevan.Storage.Sample sample, byte[] frameData, byte[] privateData, bool isFirst)
        {
            var timeStamp = TimeHelper.ConvertToSilverlightVideoTimeStamp((long)sample.Start);
            if (timeStamp < 0)
                return null;
            return new MediaStreamSample(Description(isFirst ? privateData : null), new MemoryStream(frameData), 0, (long)sample.Size, timeStamp, _emptyDictionary);
        }

        private MediaStreamDescription Description(byte[] privateData)
        {
            if (_mediaStreamDescription == null || privateData != null && privateData.Length > 0)
            {
                var attributes = new Dictionary<MediaStreamAttributeKeys, string>();
                attributes[MediaStreamAttributeKeys.VideoFourCC] = "H264";
                if (privateData != null && privateData.Length > 0)
                    attributes[MediaStreamAttributeKeys.CodecPrivateData] = BitConverter.ToString(privateData).Replace("-", string.Empty);
                _mediaStreamDescription = new MediaStreamDescription(MediaStreamType.Video, attributes);
            }
            return _mediaStreamDescription;
        }
    }
}

namespace Imaging.Decoder
{
    /// <summary>The JPEG decoder: frames to 32-bit BGRA pixels.</summary>
    public static class DecoderFactory
    {
        public static IDecoder Create()
        {
            return new JpegDecoder();
        }

        private class JpegDecoder : IDecoder
        {
            public void Decode(byte[] source, byte[] dest)
            {
                tProperties properties;
                var pixels = DecodeToByte(source, out properties);
                Buffer.BlockCopy(pixels, 0, dest, 0, Math.Min(pixels.Length, dest.Length));
            }

            public void Decode(byte[] source, int[] dest)
            {
                tProperties properties;
                var pixels = DecodeToByte(source, out properties);
                Buffer.BlockCopy(pixels, 0, dest, 0, Math.Min(pixels.Length, dest.Length * 4));
            }

            public byte[] DecodeToByte(byte[] source, out tProperties properties)
            {
                var frame = new JpegBitmapDecoder(new MemoryStream(source), BitmapCreateOptions.None, BitmapCacheOption.OnLoad).Frames[0];
                var bgra = new FormatConvertedBitmap(frame, PixelFormats.Bgra32, null, 0);
                var stride = bgra.PixelWidth * 4;
                var pixels = new byte[stride * bgra.PixelHeight];
                bgra.CopyPixels(pixels, stride, 0);
                properties = new tProperties { cFrames = 1, cpWidth = (uint)bgra.PixelWidth, cpHeight = (uint)bgra.PixelHeight, dpiWidth = frame.DpiX, dpiHeight = frame.DpiY };
                return pixels;
            }

            public int[] DecodeToInt(byte[] source, out tProperties properties)
            {
                var pixels = DecodeToByte(source, out properties);
                var result = new int[pixels.Length / 4];
                Buffer.BlockCopy(pixels, 0, result, 0, pixels.Length);
                return result;
            }
        }
    }
}

namespace PrivoVio.Feed
{
    /// <summary>WAVEFORMATEX (little-endian: format tag, channels, samples/s, bytes/s, block align, bits/sample, extra size).</summary>
    public static class WaveFormatExExtensions
    {
        public static void SetFromByteArray(this WaveFormatEx format, byte[] data)
        {
            if (data == null || data.Length < 16)
                throw new ArgumentException("A WAVEFORMATEX is at least 16 bytes.");
            format.FormatTag = BitConverter.ToInt16(data, 0);
            format.Channels = BitConverter.ToInt16(data, 2);
            format.SamplesPerSec = BitConverter.ToInt32(data, 4);
            format.AvgBytesPerSec = BitConverter.ToInt32(data, 8);
            format.BlockAlign = BitConverter.ToInt16(data, 12);
            format.BitsPerSample = BitConverter.ToInt16(data, 14);
        }

        /// <summary>Throws when the PCM figures disagree with each other.</summary>
        public static void ValidateWaveFormat(this WaveFormatEx format)
        {
            if (format.Channels <= 0 || format.SamplesPerSec <= 0 || format.BitsPerSample <= 0)
                throw new ArgumentException("The wave format has no channels, rate or sample size.");
            if (format.BlockAlign != format.Channels * format.BitsPerSample / 8)
                throw new ArgumentException("BlockAlign must be Channels * BitsPerSample / 8.");
            if (format.AvgBytesPerSec != format.SamplesPerSec * format.BlockAlign)
                throw new ArgumentException("AvgBytesPerSec must be SamplesPerSec * BlockAlign.");
        }

        /// <summary>The 18-byte structure (no extra data) in hex, as a media stream's codec private data.</summary>
        public static string ToHexString(this WaveFormatEx format)
        {
            var text = new StringBuilder();
            foreach (var bytes in new[] { BitConverter.GetBytes(format.FormatTag), BitConverter.GetBytes(format.Channels), BitConverter.GetBytes(format.SamplesPerSec),
                BitConverter.GetBytes(format.AvgBytesPerSec), BitConverter.GetBytes(format.BlockAlign), BitConverter.GetBytes(format.BitsPerSample), BitConverter.GetBytes((short)0) })
                foreach (var b in bytes)
                    text.Append(b.ToString("X2"));
            return text.ToString();
        }
    }
}
