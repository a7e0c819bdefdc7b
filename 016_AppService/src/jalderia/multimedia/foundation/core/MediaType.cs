// The serialized media type that the simHost directory returns as a device's private data (a Media
// Foundation attribute list), and the wave format it describes: used by DeviceMediaType, not in the checkout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace jalderia.multimedia.foundation.core
{
    public static class MediaTypeAttributeId
    {
        public static readonly Guid MF_MT_MAJOR_TYPE = new Guid("48eba18e-f8c9-4687-bf11-0a74c9f96a8f");
        public static readonly Guid MF_MT_SUBTYPE = new Guid("f7e34c9a-42e8-4714-b74b-cb29d72c35e5");
        public static readonly Guid MF_MT_FRAME_SIZE = new Guid("1652c33d-d6b2-4012-b834-72030849a37d");
        public static readonly Guid MF_MT_FRAME_RATE = new Guid("c459a2e8-3d2c-4e44-b132-fee5156c7bb0");
        public static readonly Guid MF_MT_AUDIO_NUM_CHANNELS = new Guid("37e48bf5-645e-4c5b-89de-ada9e29b696a");
        public static readonly Guid MF_MT_AUDIO_SAMPLES_PER_SECOND = new Guid("5faeeae7-0290-4c31-9e8a-c534f68d9dba");
        public static readonly Guid MF_MT_AUDIO_BLOCK_ALIGNMENT = new Guid("322de230-9eeb-43bd-ab7a-ff412251541d");
        public static readonly Guid MF_MT_AUDIO_AVG_BYTES_PER_SECOND = new Guid("1aab75c8-cfef-451c-ab95-ac034b8e1731");
        public static readonly Guid MF_MT_AUDIO_BITS_PER_SAMPLE = new Guid("f2deb57f-40fa-4764-aa33-ed4f2d1ff669");

        public static readonly Guid VIDEO_MAJOR_TYPE_VALUE = new Guid("73646976-0000-0010-8000-00aa00389b71");
        public static readonly Guid AUDIO_MAJOR_TYPE_VALUE = new Guid("73647561-0000-0010-8000-00aa00389b71");
    }

    // Layout (little endian): uint32 count, then per attribute: Guid key, uint16 variant type, value.
    // Variant types as MF_ATTRIBUTE_TYPE: 0x13 UINT32, 0x15 UINT64, 0x5 DOUBLE, 0x48 GUID,
    // 0x1f STRING (uint32 char count + UTF-16), 0x1011 BLOB (uint32 byte count + bytes).
    public class MediaType
    {
        public class Variant
        {
            public ushort vt;
            public object data;
        }

        public class Attribute
        {
            public Guid key;
            public Variant var = new Variant();
        }

        public Dictionary<Guid, Attribute> Attributes { get; private set; }

        public MediaType()
        {
            Attributes = new Dictionary<Guid, Attribute>();
        }

        public static MediaType Deserialize(byte[] data, bool fThrowOnUnknown)
        {
            MediaType mt = new MediaType();
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                uint count = reader.ReadUInt32();
                for (uint i = 0; i < count; i++)
                {
                    Attribute attribute = new Attribute();
                    attribute.key = new Guid(reader.ReadBytes(16));
                    attribute.var.vt = reader.ReadUInt16();
                    switch (attribute.var.vt)
                    {
                        case 0x13: attribute.var.data = reader.ReadUInt32(); break;
                        case 0x15: attribute.var.data = reader.ReadUInt64(); break;
                        case 0x05: attribute.var.data = reader.ReadDouble(); break;
                        case 0x48: attribute.var.data = new Guid(reader.ReadBytes(16)); break;
                        case 0x1f: attribute.var.data = Encoding.Unicode.GetString(reader.ReadBytes(2 * (int)reader.ReadUInt32())); break;
                        case 0x1011: attribute.var.data = reader.ReadBytes((int)reader.ReadUInt32()); break;
                        default:
                            if (fThrowOnUnknown)
                            {
                                throw new InvalidDataException("Unknown attribute type " + attribute.var.vt);
                            }
                            return mt;
                    }
                    mt.Attributes[attribute.key] = attribute;
                }
            }
            return mt;
        }
    }
}

namespace PrivoVio.Feed.Audio
{
    public class WaveFormatEx
    {
        public short FormatTag { get; set; }
        public short Channels { get; set; }
        public int SamplesPerSec { get; set; }
        public int AvgBytesPerSec { get; set; }
        public short BlockAlign { get; set; }
        public short BitsPerSample { get; set; }
    }
}
