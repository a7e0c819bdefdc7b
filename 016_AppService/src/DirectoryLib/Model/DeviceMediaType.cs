/*
 * Turns the serialized media type returned by a device's select-format command into typed values.
 * The constructor deserializes the bytes into attributes keyed by Guid, reads major type and
 * subtype, then fills FrameSize and Rate for the video major type or WaveFormat for the audio one;
 * the other properties are not set here. AspectRatio, FrameRate and MediaResolution each unpack a
 * 64-bit value whose high 32 bits hold the first number and low 32 bits the second.
 */
using System;
using System.Collections.Generic;
using jalderia;
using jalderia.multimedia.foundation.core;
using System.Runtime.InteropServices;

namespace DirectoryLib.Model
{
    public class DeviceMediaType
    {
        /// <summary>
        /// Filled once in the constructor from MediaType.Deserialize and read by the Parse methods,
        /// keyed by MediaTypeAttributeId Guids.
        /// </summary>
        private Dictionary<Guid, MediaType.Attribute> _attributes;

        public MediaResolution FrameSize { get; set; }

        public uint AverageBitrate { get; set; }

        public Guid MajorType { get; set; }

        public Guid SubType { get; set; }

        public Guid FormatType { get; set; }

        public uint FixedSizeSamples { get; set; }

        public FrameRate Rate { get; set; }

        public FrameRate RateMin { get; set; }

        public FrameRate RateMax { get; set; }

        public AspectRatio PixelAspectRatio { get; set; }

        public bool IsAllSamplesindependent { get; set; }

        public uint SampleSize { get; set; }

        public InterlaceMode Interlace { get; set; }

        public PrivoVio.Feed.Audio.WaveFormatEx WaveFormat { get; set; }

        public DeviceMediaType(byte[] privateData)
        {
            // ParsePrivateData reads _attributes, so it has to run after this assignment.
            MediaType mt = MediaType.Deserialize(privateData, true);
            _attributes = mt.Attributes;

            ParsePrivateData();
        }

        /// <summary>
        /// Parses attribute properties accordingly to known atributes categories.
        /// </summary>
        private void ParsePrivateData()
        {
            //Get Major type
            MediaType.Attribute usbAttrMajorType = new MediaType.Attribute();
            // The Attribute created above is replaced by the out value of TryGetValue, and its
            // data is cast straight to Guid.
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_MAJOR_TYPE, out usbAttrMajorType);
            MajorType = (Guid)usbAttrMajorType.var.data;

            //Get sub type
            MediaType.Attribute usbAttrSubType = new MediaType.Attribute();
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_SUBTYPE, out usbAttrSubType);
            SubType = (Guid)usbAttrSubType.var.data;

            //Video specification
            if (MajorType == MediaTypeAttributeId.VIDEO_MAJOR_TYPE_VALUE)
            {
                ParseVideoData();
            }

            //Audio specification
            if (MajorType == MediaTypeAttributeId.AUDIO_MAJOR_TYPE_VALUE)
            {
                ParseAudioData();
            }
        }

        private void ParseVideoData()
        {
            //Get width and height
            MediaType.Attribute usbAttrFormat = new MediaType.Attribute();
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_FRAME_SIZE, out usbAttrFormat);
            // Width comes from the high 32 bits and height from the low 32 bits: 1280x720 arrives
            // as (1280 << 32) | 720.
            FrameSize = new MediaResolution(Convert.ToUInt64(usbAttrFormat.var.data));

            //Get frame rate
            MediaType.Attribute usbAttrFrameRate = new MediaType.Attribute();
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_FRAME_RATE, out usbAttrFrameRate);
            Rate = new FrameRate(Convert.ToUInt64(usbAttrFrameRate.var.data));
        }

        private void ParseAudioData()
        {
            WaveFormat = new PrivoVio.Feed.Audio.WaveFormatEx();

            // FormatTag is assigned 1 directly rather than read from the attributes.
            WaveFormat.FormatTag = 1;

            //Audio channel count
            MediaType.Attribute usbAttrNumberOfChannels = new MediaType.Attribute();
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_NUM_CHANNELS, out usbAttrNumberOfChannels);            
            // Convert.ToInt16 and Convert.ToInt32 throw OverflowException when a value does not
            // fit its field, for example a block alignment above 32767.
            WaveFormat.Channels = Convert.ToInt16(usbAttrNumberOfChannels.var.data);

            //Audio block alignment
            MediaType.Attribute usbAttrBlockAlignment = new MediaType.Attribute();
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_BLOCK_ALIGNMENT, out usbAttrBlockAlignment);
            WaveFormat.BlockAlign = Convert.ToInt16(usbAttrBlockAlignment.var.data);

            //Audio average bytes per second
            MediaType.Attribute usbAttrBytesPerSecond = new MediaType.Attribute();
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_AVG_BYTES_PER_SECOND, out usbAttrBytesPerSecond);
            WaveFormat.AvgBytesPerSec = Convert.ToInt32(usbAttrBytesPerSecond.var.data);

            //Audio samples per second
            MediaType.Attribute usbAttrSamplesPerSecond = new MediaType.Attribute();
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_SAMPLES_PER_SECOND, out usbAttrSamplesPerSecond);
            WaveFormat.SamplesPerSec = Convert.ToInt32(usbAttrSamplesPerSecond.var.data);

            //Audio samples bits per sample
            MediaType.Attribute usbAttrBitsPerSample = new MediaType.Attribute();
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_BITS_PER_SAMPLE, out usbAttrBitsPerSample);
            WaveFormat.BitsPerSample = Convert.ToInt16(usbAttrBitsPerSample.var.data);
        }
    }

    /// <summary> Represents the allowed pixel aspect ratios for a video media. </summary>
    public class AspectRatio
    {
        private uint _horizontal;
        private uint _vertical;

        /// <summary>
        /// Horizontal comes from the high 32 bits and vertical from the low 32 bits, as in
        /// MediaResolution.
        /// </summary>
        public AspectRatio(UInt64 aspect)
        {
            uint horizontalAspect = (uint)(aspect >> 32);
            uint verticalAspect = (uint)(aspect & 0xffffffff);

            _horizontal = horizontalAspect;
            _vertical = verticalAspect;
        }

        public UInt32 Horizontal { get { return _horizontal; } }
        public UInt32 Vertical { get { return _vertical; } }
    }

    public class FrameRate
    {
        /// <summary>
        /// _rate is computed once by CalculateFrameRate, and numerator and denominator cannot
        /// change afterwards, so it stays consistent with them.
        /// </summary>
        private decimal _rate;
        private uint _numerator;
        private uint _denominator;

        /// <summary>
        /// High 32 bits give the numerator and low 32 bits the denominator.
        /// </summary>
        public FrameRate(UInt64 frameRate)
        {
            uint numerator = (uint)(frameRate >> 32);
            uint denominator = (uint)(frameRate & 0xffffffff);

            _numerator = numerator;
            _denominator = denominator;

            CalculateFrameRate();
        }

        public FrameRate(uint numerator, uint denominator)
        {
            _numerator = numerator;
            _denominator = denominator;

            CalculateFrameRate();
        }

        private void CalculateFrameRate()
        {
            // Rounds to two decimal places, so 30/1 gives 30 and 30000/1001 gives 29.97; a zero
            // denominator yields 0 rather than a DivideByZeroException.
            _rate = _denominator == 0 ? 0 : Math.Round(decimal.Divide(_numerator, _denominator), 2);
        }

        public decimal Rate { get { return _rate; } }
    }

    public class MediaResolution
    {
        private uint _width;
        private uint _height;

        public MediaResolution(uint width, uint height)
        {
            _width = width;
            _height = height;
        }

        /// <summary>
        /// Width and Height remain settable after construction, unlike the read-only values of
        /// FrameRate and AspectRatio.
        /// </summary>
        public MediaResolution(UInt64 widthAndHeight)
        {
            _width = (uint)(widthAndHeight >> 32);
            _height = (uint)(widthAndHeight & 0xffffffff);
        }

        public uint Width
        {
            get { return _width; }
            set { this._width = value; }
        }

        public uint Height
        {
            get { return _height; }
            set { this._height = value; }
        }
    }
}
