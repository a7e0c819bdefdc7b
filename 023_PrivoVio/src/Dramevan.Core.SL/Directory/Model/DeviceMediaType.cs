/*
 * Builds a typed media format description from serialized bytes. The constructor deserializes them
 * into an attribute dictionary keyed by Guid. ParsePrivateData then reads the major type and
 * subtype and branches to a video or audio parser. The video parser fills FrameSize and Rate from
 * packed 64-bit values. The audio parser fills a WaveFormatEx from five numeric attributes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Resources;
using jalderia.multimedia.foundation.core;
using PrivoVio.Feed.Audio;

namespace DirectoryLib.Model
{
    public class DeviceMediaType
    {
        /// <summary>
        /// The attribute map from the deserialized MediaType; every parse method looks its values
        /// up here by attribute id.
        /// </summary>
        private Dictionary<Guid, MediaType.Attribute> _attributes;
        public MediaResolution FrameSize {get;set;}
        public UInt32 AverageBitrate { get; set; }
        public Guid MajorType { get; set;  }
        public Guid SubType { get; set; }
        public Guid FormatType { get; set; }
        public UInt32 FixedSizeSamples { get; set; }
        public FrameRate Rate { get; set; }
        public FrameRate RateMin { get; set; }
        public FrameRate RateMax { get; set; }
        public AspectRatio PixelAspectRatio { get; set; }
        public bool IsAllSamplesindependent { get; set; }
        public UInt32 SampleSize { get; set; }
        public InterlaceMode Interlace { get; set; }
        public WaveFormatEx WaveFormat { get; set; }
        
        public DeviceMediaType(byte[] privateData)
        {
             MediaType mt = MediaType.Deserialize(privateData, true);
             _attributes = mt.Attributes;
             // This runs after _attributes is assigned, because each parser reads from that map.
             ParsePrivateData();
        }

        void ParsePrivateData()
        {
            MediaType.Attribute attribute;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_MAJOR_TYPE, out attribute);
            // var.data is unboxed straight to Guid, so the stored value must be a boxed Guid or
            // the cast throws InvalidCastException.
            MajorType = (Guid)attribute.var.data;

            MediaType.Attribute attribute2;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_SUBTYPE, out attribute2);
            SubType = (Guid)attribute2.var.data;

            // Only these two major types are parsed further; any other major type leaves the
            // format properties at their default values.
            if (MajorType == MediaTypeAttributeId.VIDEO_MAJOR_TYPE_VALUE)
                ParseVideoData();
            if (MajorType == MediaTypeAttributeId.AUDIO_MAJOR_TYPE_VALUE)
                ParseAudioData();
        }

        private void ParseVideoData()
        {
            MediaType.Attribute attribute;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_FRAME_SIZE, out attribute);
            FrameSize = new MediaResolution(Convert.ToUInt64(attribute.var.data));

            MediaType.Attribute attribute2;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_FRAME_RATE, out attribute2);
            // FrameRate puts the high 32 bits in the numerator and the low 32 bits in the
            // denominator, so 0x0000001E00000001 becomes 30/1, a rate of 30.
            Rate = new FrameRate(Convert.ToUInt64(attribute2.var.data));
        }
        private void ParseAudioData()
        {
            // A new WaveFormatEx is created on each call and its format tag is fixed rather than
            // read; the remaining fields come from the attribute map.
            WaveFormat = new WaveFormatEx();
            WaveFormat.FormatTag = 1;

            MediaType.Attribute attributeChannels;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_NUM_CHANNELS, out attributeChannels);
            // Convert.ToInt16 throws OverflowException when the stored value is outside Int16
            // range, for example 40000.
            WaveFormat.Channels = Convert.ToInt16(attributeChannels.var.data);

            MediaType.Attribute attributeBlockAlign;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_BLOCK_ALIGNMENT, out attributeBlockAlign);
            WaveFormat.BlockAlign = Convert.ToInt16(attributeBlockAlign.var.data);

            MediaType.Attribute attributeAvgBytesPerSec;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_AVG_BYTES_PER_SECOND, out attributeAvgBytesPerSec);
            // The byte rate and the sample rate are narrowed to Int32, so values above
            // Int32.MaxValue throw OverflowException.
            WaveFormat.AvgBytesPerSec = Convert.ToInt32(attributeAvgBytesPerSec.var.data);

            MediaType.Attribute attributeSamplesPerSec;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_SAMPLES_PER_SECOND, out attributeSamplesPerSec);
            WaveFormat.SamplesPerSec = Convert.ToInt32(attributeSamplesPerSec.var.data);

            MediaType.Attribute attributeBitsPerSample;
            _attributes.TryGetValue(MediaTypeAttributeId.MF_MT_AUDIO_BITS_PER_SAMPLE, out attributeBitsPerSample);
            WaveFormat.BitsPerSample = Convert.ToInt16(attributeBitsPerSample.var.data);
        }
    }
}
