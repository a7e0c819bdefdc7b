// Part of the simHost stand-in: the command encoder the host hands out (a command = interface id,
// method id and its written arguments) and the response envelope a device returns (response header
// plus attachment sections).
using System;
using System.Collections.Generic;
using Interop.Core;
using jalderia.invocation;

internal class CommandEncoder : BaseInterface, ICommandEncoder, IEnvelopeEncoder, ICommandEnvelope
{
    public Guid Interface;
    public uint Method;
    public readonly List<object> Arguments = new List<object>();
    private bool _open;

    public int BeginCommand(ref Guid idInterface, uint idMethod)
    {
        Interface = idInterface;
        Method = idMethod;
        Arguments.Clear();
        _open = true;
        return 0;
    }

    public int EndCommand()
    {
        if (!_open)
        {
            return unchecked((int)0x8000FFFF);
        }
        _open = false;
        return 0;
    }

    public int GetCommand(ref tCommand command)
    {
        command.iidIterface = Interface;
        command.piidMethod = Method;
        return 0;
    }

    public int GetArguments(ref tSectionHeader section, ref nint ppDirect, nint pBuffer)
    {
        return unchecked((int)0x80004001);
    }

    private int Add(object value)
    {
        if (!_open)
        {
            return unchecked((int)0x8000FFFF);
        }
        Arguments.Add(value);
        return 0;
    }

    public int WriteSByte(sbyte v) { return Add(v); }
    public int WriteByte(byte v) { return Add(v); }
    public int WriteInt16(short v) { return Add(v); }
    public int WriteUInt16(ushort v) { return Add(v); }
    public int WriteInt32(int v) { return Add(v); }
    public int WriteUInt32(uint v) { return Add(v); }
    public int WriteInt64(long v) { return Add(v); }
    public int WriteUInt64(ulong v) { return Add(v); }
    public int WriteFloat(float v) { return Add(v); }
    public int WriteDouble(double v) { return Add(v); }
    public int WriteGuid(ref Guid g) { return Add(g); }
    public int WriteStr(string p) { return Add(p); }
    public int WriteWStr(string p) { return Add(p); }
    // array arguments: no device command of this host takes one
    public unsafe int WriteSByteArray(sbyte* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteByteArray(byte* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteInt16Array(short* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteUInt16Array(ushort* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteInt32Array(int* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteUInt32Array(uint* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteInt64Array(long* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteUInt64Array(ulong* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteFloatArray(float* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteDoubleArray(double* p, uint c) { return unchecked((int)0x80004001); }
    public unsafe int WriteGuidArray(Guid* p, uint c) { return unchecked((int)0x80004001); }
}

internal class ResponseEnvelope : BaseInterface, IResponseEnvelope, IEnvelope
{
    private readonly CommandEncoder _command;
    private readonly int _hr;
    private readonly byte[][] _attachments;

    public ResponseEnvelope(CommandEncoder command, int hr, params byte[][] attachments)
    {
        _command = command;
        _hr = hr;
        _attachments = attachments;
    }

    public int GetResponse(ref tResponse response)
    {
        response.iidIterface = _command.Interface;
        response.piidMethod = _command.Method;
        response.hrResult = _hr;
        return 0;
    }

    public unsafe int GetArguments(ref tSectionHeader section, nint ppDirect, byte* pBuffer)
    {
        return unchecked((int)0x80004001);
    }

    public Guid Schema()
    {
        return _command.Interface;
    }

    public uint SectionCount()
    {
        return (uint)_attachments.Length;
    }

    public int MoveFirst(out tCursor pCursor)
    {
        pCursor = new tCursor();
        return _attachments.Length > 0 ? 0 : 1; // S_FALSE: no section
    }

    public int MoveNext(ref tCursor pCursor)
    {
        if (pCursor.cbOffset + 1 >= _attachments.Length)
        {
            return unchecked((int)0x8000000B); // E_BOUNDS
        }
        pCursor.cbOffset++;
        return 0;
    }

    public int GetHeader(ref tCursor pCursor, out tSectionHeader header)
    {
        header = new tSectionHeader { cbSection = (uint)_attachments[pCursor.cbOffset].Length };
        return 0;
    }

    public unsafe int GetPayload(ref tCursor pCursor, ref uint cbBuffer, byte* pBuffer)
    {
        if (pCursor.cbOffset >= _attachments.Length)
        {
            return unchecked((int)0x8000000B);
        }
        byte[] data = _attachments[pCursor.cbOffset];
        if (pBuffer != null)
        {
            if (cbBuffer < data.Length)
            {
                return unchecked((int)0x8007007A);
            }
            System.Runtime.InteropServices.Marshal.Copy(data, 0, (IntPtr)pBuffer, data.Length);
        }
        cbBuffer = (uint)data.Length;
        return 0;
    }
}
