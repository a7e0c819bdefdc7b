// Part of the engine/device stand-ins: writes a media type as the attribute blob that the devices hand
// out as private data (read back by DirectoryLib's jalderia.multimedia.foundation.core.MediaType).
using System;
using System.IO;

internal static class MediaTypeBlob
{
    public static readonly Guid MajorType = new Guid("48eba18e-f8c9-4687-bf11-0a74c9f96a8f");
    public static readonly Guid SubType = new Guid("f7e34c9a-42e8-4714-b74b-cb29d72c35e5");
    public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
    public static readonly Guid Audio = new Guid("73647561-0000-0010-8000-00aa00389b71");
    public static readonly Guid Mjpeg = new Guid("47504a4d-0000-0010-8000-00aa00389b71");
    public static readonly Guid Pcm = new Guid("00000001-0000-0010-8000-00aa00389b71");

    public static byte[] ForVideo(int width, int height, int fps)
    {
        return Write(w =>
        {
            Guid(w, MajorType, Video);
            Guid(w, SubType, Mjpeg);
            UInt64(w, new Guid("1652c33d-d6b2-4012-b834-72030849a37d"), ((ulong)width << 32) | (uint)height);
            UInt64(w, new Guid("c459a2e8-3d2c-4e44-b132-fee5156c7bb0"), ((ulong)fps << 32) | 1u);
        }, 4);
    }

    public static byte[] ForAudio(int channels, int rate, int bits)
    {
        return Write(w =>
        {
            Guid(w, MajorType, Audio);
            Guid(w, SubType, Pcm);
            UInt32(w, new Guid("37e48bf5-645e-4c5b-89de-ada9e29b696a"), (uint)channels);
            UInt32(w, new Guid("5faeeae7-0290-4c31-9e8a-c534f68d9dba"), (uint)rate);
            UInt32(w, new Guid("322de230-9eeb-43bd-ab7a-ff412251541d"), (uint)(channels * bits / 8));
            UInt32(w, new Guid("1aab75c8-cfef-451c-ab95-ac034b8e1731"), (uint)(rate * channels * bits / 8));
            UInt32(w, new Guid("f2deb57f-40fa-4764-aa33-ed4f2d1ff669"), (uint)bits);
        }, 7);
    }

    private static byte[] Write(Action<BinaryWriter> attributes, uint count)
    {
        using (MemoryStream ms = new MemoryStream())
        using (BinaryWriter w = new BinaryWriter(ms))
        {
            w.Write(count);
            attributes(w);
            w.Flush();
            return ms.ToArray();
        }
    }

    private static void Guid(BinaryWriter w, Guid key, Guid value)
    {
        w.Write(key.ToByteArray());
        w.Write((ushort)0x48);
        w.Write(value.ToByteArray());
    }

    private static void UInt32(BinaryWriter w, Guid key, uint value)
    {
        w.Write(key.ToByteArray());
        w.Write((ushort)0x13);
        w.Write(value);
    }

    private static void UInt64(BinaryWriter w, Guid key, ulong value)
    {
        w.Write(key.ToByteArray());
        w.Write((ushort)0x15);
        w.Write(value);
    }
}
