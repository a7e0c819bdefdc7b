// Part of the device stand-ins (simHost, AudioCaptureLib.dll): one delivered media sample as the
// IMediaSamples payload the live streams read (a Media Foundation sample header plus the sample bytes).
using System;
using System.Runtime.InteropServices;
using Interop.Core;
using jalderia.multimedia.foundation.core;

internal class MediaSamples : BaseInterface, IMediaSamples, IDisposable
{
    [StructLayout(LayoutKind.Sequential)]
    private struct Header
    {
        public int hrStatus;
        public uint dwStreamIndex;
        public uint dwStreamFlags;
        public long llTimestamp;
    }

    private readonly byte[] _data;
    private IntPtr _header;

    public MediaSamples(long timestamp, byte[] data)
    {
        _data = data;
        _header = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Header)));
        Marshal.StructureToPtr(new Header { llTimestamp = timestamp }, _header, false);
    }

    public uint SampleCount()
    {
        return 1;
    }

    public int GetHeader(uint cSample, out uint cbHeader, out nint pHeader)
    {
        cbHeader = (uint)Marshal.SizeOf(typeof(Header));
        pHeader = _header;
        return cSample == 0 ? 0 : unchecked((int)0x8000000B); // E_BOUNDS
    }

    public int GetSample(uint cSample, out BaseInterface sample)
    {
        sample = null;
        return unchecked((int)0x80004001); // E_NOTIMPL: no separate sample objects
    }

    public unsafe int Copy(uint cSample, ref uint cbBuffer, byte* pBuffer)
    {
        if (cSample != 0)
        {
            return unchecked((int)0x8000000B);
        }
        if (pBuffer == null)
        {
            cbBuffer = (uint)_data.Length;
            return 0;
        }
        if (cbBuffer < _data.Length)
        {
            return unchecked((int)0x8007007A);
        }
        Marshal.Copy(_data, 0, (IntPtr)pBuffer, _data.Length);
        cbBuffer = (uint)_data.Length;
        return 0;
    }

    public void Dispose()
    {
        Marshal.FreeHGlobal(_header);
        _header = IntPtr.Zero;
    }
}
