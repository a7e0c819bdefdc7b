// Part of the ixroTor.dll stand-in: the engine's .dramevan recorder. Writes the paged layout that the
// server's Dramevan.Storage reader (011 src/IndexPage.cs, Segment.cs, Sample.cs, ...) reads:
//  page 0 (index page): FileDescription (type Guid, page size) in its first 4 KiB, then one segment with
//    the stream description (primary, secondary Guid, private data), then a segment of the same stream
//    holding the index entries (timestamp, sample number, page number);
//  pages 1..n: segments (stream, type, sequence, size|padding<<20; data; 4-byte trailer) carrying the
//    samples (start, duration, channel, type, size; data); a sample that does not fit a page continues
//    in a sequence segment at the start of the next page; each page is filled to its end.
using System;
using System.Collections.Generic;
using System.IO;

internal class DramevanWriter : IDisposable
{
    public const int PageSize = 512 * 1024;
    public static readonly Guid FileType = new Guid("6472616d-6576-616e-0001-000000000001");

    private const int SegmentHeader = 16;
    private const int SegmentOverhead = SegmentHeader + 4;
    private const uint TypeDescription = 0x64727473; // "strd"
    private const uint TypeIndex = 0x78646e69;       // "indx"
    private const uint TypeData = 0x61746164;        // "data"

    private readonly FileStream _file;
    private readonly Guid _primary;
    private readonly Guid _secondary;
    private readonly byte[] _privateData;
    private readonly byte[] _page = new byte[PageSize];
    private readonly List<byte[]> _index = new List<byte[]>();
    private int _pos;
    private int _lastSegment = -1;
    private uint _pageNumber = 1;
    private uint _indexedPage;
    private uint _samples;

    public DramevanWriter(string path, Guid primary, Guid secondary, byte[] privateData)
    {
        _primary = primary;
        _secondary = secondary;
        _privateData = privateData ?? new byte[0];
        _file = new FileStream(path, FileMode.Create, FileAccess.Write);
        _file.Write(new byte[PageSize], 0, PageSize); // the index page is written on close
    }

    public void Write(ulong start, uint duration, ushort type, byte[] data)
    {
        if (PageSize - _pos <= SegmentOverhead + 20) // a sample header is never split
        {
            NextPage();
        }
        if (_indexedPage != _pageNumber)
        {
            byte[] entry = new byte[16];
            Put(entry, 0, start);
            Put(entry, 8, _samples);
            Put(entry, 12, _pageNumber);
            _index.Add(entry);
            _indexedPage = _pageNumber;
        }

        byte[] sample = new byte[20 + data.Length];
        Put(sample, 0, start);
        Put(sample, 8, duration);
        Put(sample, 12, (ushort)0);
        Put(sample, 14, type);
        Put(sample, 16, (uint)data.Length);
        Buffer.BlockCopy(data, 0, sample, 20, data.Length);

        uint sequence = 0;
        int offset = 0;
        while (offset < sample.Length)
        {
            if (PageSize - _pos <= SegmentOverhead)
            {
                NextPage();
            }
            int chunk = Math.Min(sample.Length - offset, PageSize - _pos - SegmentOverhead);
            _lastSegment = _pos;
            WriteSegment(_page, _pos, TypeData, sequence, sample, offset, chunk, 0);
            _pos += SegmentOverhead + chunk;
            offset += chunk;
            sequence++;
        }
        _samples++;
    }

    // Closes the last data page and writes the index page.
    public void Dispose()
    {
        if (_pos > 0)
        {
            _lastSegment = -1; // the last page ends with zeros (no segment)
            NextPage();
        }
        byte[] index = new byte[PageSize];
        Buffer.BlockCopy(FileType.ToByteArray(), 0, index, 0, 16);
        Put(index, 16, (uint)PageSize);
        int pos = 4096;

        byte[] description = new byte[32 + _privateData.Length];
        Buffer.BlockCopy(_primary.ToByteArray(), 0, description, 0, 16);
        Buffer.BlockCopy(_secondary.ToByteArray(), 0, description, 16, 16);
        Buffer.BlockCopy(_privateData, 0, description, 32, _privateData.Length);
        WriteSegment(index, pos, TypeDescription, 0, description, 0, description.Length, 0);
        pos += SegmentOverhead + description.Length;

        int entries = Math.Min(_index.Count, (PageSize - pos - SegmentOverhead) / 16);
        byte[] table = new byte[entries * 16];
        for (int i = 0; i < entries; i++)
        {
            Buffer.BlockCopy(_index[i], 0, table, i * 16, 16);
        }
        WriteSegment(index, pos, TypeIndex, 0, table, 0, table.Length, 0);

        _file.Seek(0, SeekOrigin.Begin);
        _file.Write(index, 0, PageSize);
        _file.Dispose();
    }

    private void NextPage()
    {
        int rest = PageSize - _pos;
        if (rest > 0 && _lastSegment >= 0)
        {
            // the last segment of the page takes the rest as padding
            uint sizeAndPadding = BitConverter.ToUInt32(_page, _lastSegment + 12);
            uint size = (sizeAndPadding & 0x000fffff) + (uint)rest;
            uint padding = ((sizeAndPadding & 0xfff00000) >> 20) + (uint)rest;
            Put(_page, _lastSegment + 12, size | (padding << 20));
            Put(_page, _lastSegment + (int)size - 4, size);
        }
        _file.Seek((long)_pageNumber * PageSize, SeekOrigin.Begin);
        _file.Write(_page, 0, PageSize);
        Array.Clear(_page, 0, PageSize);
        _pageNumber++;
        _pos = 0;
        _lastSegment = -1;
    }

    private static void WriteSegment(byte[] page, int pos, uint type, uint sequence, byte[] data, int offset, int count, uint padding)
    {
        uint size = (uint)(SegmentOverhead + count) + padding;
        Put(page, pos, 0u);
        Put(page, pos + 4, type);
        Put(page, pos + 8, sequence);
        Put(page, pos + 12, size | (padding << 20));
        Buffer.BlockCopy(data, offset, page, pos + SegmentHeader, count);
        Put(page, pos + (int)size - 4, size);
    }

    private static void Put(byte[] buffer, int pos, ulong value) { Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buffer, pos, 8); }
    private static void Put(byte[] buffer, int pos, uint value) { Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buffer, pos, 4); }
    private static void Put(byte[] buffer, int pos, ushort value) { Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buffer, pos, 2); }
}
