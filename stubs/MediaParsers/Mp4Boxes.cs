// Stand-in for MediaParsers.Mp4Parser (the project's MP4 muxer library, not public): the members the server's Mp4Writer
// calls to write a QuickTime/MP4 file with one H.264 video track whose samples lie in the recordings (.dramevan files):
// ftyp, moov (mvhd, trak: tkhd, edts/elst, mdia: mdhd, hdlr, minf: vmhd, dinf, stbl: stsd/avc1/avcC, stts, ctts, stss,
// stsc, stsz, stco) and mdat, whose data is copied from the recordings while it is written. One sample per chunk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace MediaParsers.Mp4Parser
{
    public enum Mp4TrackType { Video, Audio }

    public static class Mp4Util
    {
        /// <summary>A four-character code as a number ("qt  ", "isom", ...).</summary>
        public static uint Create(string fourcc)
        {
            return (uint)(fourcc[0] << 24 | fourcc[1] << 16 | fourcc[2] << 8 | fourcc[3]);
        }

        internal static uint Seconds1904(DateTime time)
        {
            return (uint)Math.Max(0, (time.ToUniversalTime() - new DateTime(1904, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
        }
    }

    /// <summary>A stream boxes are written to (big-endian) or samples are read from.</summary>
    public class Mp4Stream
    {
        public Mp4Stream(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; private set; }

        public void Write(byte[] data)
        {
            Stream.Write(data, 0, data.Length);
        }

        public void WriteUInt(ulong value, int bytes)
        {
            for (int i = bytes - 1; i >= 0; i--)
                Stream.WriteByte((byte)(value >> (8 * i)));
        }
    }

    public class Mp4Box
    {
        private readonly List<Mp4Box> _children = new List<Mp4Box>();

        public Mp4Box(string type)
        {
            Type = type;
        }

        public string Type { get; private set; }

        public void AddChild(Mp4Box box)
        {
            _children.Add(box);
        }

        public void AddChild(Mp4Box box, int index)
        {
            _children.Insert(Math.Min(index, _children.Count), box);
        }

        /// <summary>The box's own fields, after its header and before its children.</summary>
        protected virtual void WriteFields(Mp4Stream stream)
        {
        }

        private byte[] Fields()
        {
            var fields = new MemoryStream();
            WriteFields(new Mp4Stream(fields));
            return fields.ToArray();
        }

        public virtual uint Size
        {
            get { return (uint)(8 + Fields().Length + _children.Sum(c => c.Size)); }
        }

        public virtual void Write(Mp4Stream stream)
        {
            stream.WriteUInt(Size, 4);
            stream.Write(Encoding.ASCII.GetBytes(Type));
            stream.Write(Fields());
            foreach (var child in _children)
                child.Write(stream);
        }

        internal static void WriteMatrix(Mp4Stream stream)
        {
            foreach (uint value in new uint[] { 0x10000, 0, 0, 0, 0x10000, 0, 0, 0, 0x40000000 })
                stream.WriteUInt(value, 4);
        }
    }

    public class Mp4FtypBox : Mp4Box
    {
        private readonly uint _major, _minor;
        private readonly uint[] _compatible;

        public Mp4FtypBox(uint majorBrand, uint minorVersion, params uint[] compatibleBrands) : base("ftyp")
        {
            _major = majorBrand;
            _minor = minorVersion;
            _compatible = compatibleBrands;
        }

        protected override void WriteFields(Mp4Stream stream)
        {
            stream.WriteUInt(_major, 4);
            stream.WriteUInt(_minor, 4);
            foreach (var brand in _compatible)
                stream.WriteUInt(brand, 4);
        }
    }

    public class Mp4MvhdBox : Mp4Box
    {
        public Mp4MvhdBox() : base("mvhd")
        {
            TimeScale = 1000;
            NextTrackId = 1;
            Created = DateTime.UtcNow;
        }

        public uint TimeScale { get; set; }
        public ulong Duration { get; set; }
        public uint NextTrackId { get; set; }
        public DateTime Created { get; set; }

        protected override void WriteFields(Mp4Stream stream)
        {
            stream.WriteUInt(0, 4);
            stream.WriteUInt(Mp4Util.Seconds1904(Created), 4);
            stream.WriteUInt(Mp4Util.Seconds1904(Created), 4);
            stream.WriteUInt(TimeScale, 4);
            stream.WriteUInt(Duration, 4);
            stream.WriteUInt(0x10000, 4);
            stream.WriteUInt(0x100, 2);
            stream.Write(new byte[10]);
            WriteMatrix(stream);
            stream.Write(new byte[24]);
            stream.WriteUInt(NextTrackId, 4);
        }
    }

    public class Mp4Movie
    {
        public Mp4Movie()
        {
            MvhdBox = new Mp4MvhdBox();
            MoovBox = new Mp4Box("moov");
            MoovBox.AddChild(MvhdBox);
            Tracks = new List<Mp4Track>();
        }

        public Mp4MvhdBox MvhdBox { get; private set; }
        public Mp4Box MoovBox { get; private set; }
        public List<Mp4Track> Tracks { get; private set; }
    }

    public class Mp4File
    {
        public Mp4File(Mp4Movie movie)
        {
            Movie = movie;
            Boxes = new List<Mp4Box>();
        }

        public Mp4Movie Movie { get; private set; }
        public List<Mp4Box> Boxes { get; private set; }
    }

    /// <summary>A sample whose data lies in pieces (offset, size) of a source stream.</summary>
    public class Mp4Sample
    {
        private readonly Mp4Stream _source;
        private readonly List<long> _offsets;
        private readonly List<int> _sizes;

        public Mp4Sample(Mp4Stream source, List<long> offsets, List<int> sizes, uint duration, uint ctsDelta, ulong dts, uint descriptionIndex, bool isSync)
        {
            _source = source;
            _offsets = offsets;
            _sizes = sizes;
            Duration = duration;
            CtsDelta = ctsDelta;
            Dts = dts;
            IsSync = isSync;
        }

        public ulong Dts { get; set; }
        public uint CtsDelta { get; set; }
        public uint Duration { get; set; }
        public bool IsSync { get; set; }

        /// <summary>Composition time: decoding time plus the composition offset.</summary>
        public ulong Cts
        {
            get { return Dts + CtsDelta; }
        }

        public int Size
        {
            get { return _sizes.Sum(); }
        }

        public void CopyTo(Stream output)
        {
            var buffer = new byte[64 * 1024];
            for (int i = 0; i < _offsets.Count; i++)
            {
                _source.Stream.Seek(_offsets[i], SeekOrigin.Begin);
                for (int left = _sizes[i]; left > 0;)
                {
                    int read = _source.Stream.Read(buffer, 0, Math.Min(buffer.Length, left));
                    if (read <= 0)
                        throw new EndOfStreamException("Sample data past the end of its recording");
                    output.Write(buffer, 0, read);
                    left -= read;
                }
            }
        }
    }

    public class Mp4SyntheticSampleTable
    {
        public Mp4SyntheticSampleTable()
        {
            Samples = new List<Mp4Sample>();
            SampleDescriptions = new List<Mp4Box>();
        }

        public List<Mp4Sample> Samples { get; private set; }
        public List<Mp4Box> SampleDescriptions { get; private set; }

        public int SampleCount
        {
            get { return Samples.Count; }
        }

        public void AddSample(Mp4Sample sample)
        {
            Samples.Add(sample);
        }

        public void AddSampleDescription(Mp4Box sampleEntry)
        {
            SampleDescriptions.Add(sampleEntry);
        }
    }

    public class Mp4AvccBox : Mp4Box
    {
        private readonly byte _version, _profile, _level, _compatibility, _lengthSize;
        private readonly List<byte[]> _sps, _pps;

        public Mp4AvccBox(byte version, byte profile, byte level, byte compatibility, byte nalLengthSize, List<byte[]> sequenceParameters, List<byte[]> pictureParameters)
            : base("avcC")
        {
            _version = version;
            _profile = profile;
            _level = level;
            _compatibility = compatibility;
            _lengthSize = nalLengthSize;
            _sps = sequenceParameters;
            _pps = pictureParameters;
        }

        protected override void WriteFields(Mp4Stream stream)
        {
            stream.WriteUInt(_version, 1);
            stream.WriteUInt(_profile, 1);
            stream.WriteUInt(_compatibility, 1);
            stream.WriteUInt(_level, 1);
            stream.WriteUInt(0xFCu | (uint)(_lengthSize - 1), 1);
            stream.WriteUInt(0xE0u | (uint)_sps.Count, 1);
            foreach (var sps in _sps)
            {
                stream.WriteUInt((ulong)sps.Length, 2);
                stream.Write(sps);
            }
            stream.WriteUInt((ulong)_pps.Count, 1);
            foreach (var pps in _pps)
            {
                stream.WriteUInt((ulong)pps.Length, 2);
                stream.Write(pps);
            }
        }
    }

    public class Mp4Avc1SampleEntry : Mp4Box
    {
        private readonly ushort _width, _height, _depth;
        private readonly string _compressor;

        public Mp4Avc1SampleEntry(ushort width, ushort height, ushort depth, string compressorName, Mp4AvccBox avcc) : base("avc1")
        {
            _width = width;
            _height = height;
            _depth = depth;
            _compressor = compressorName ?? "";
            AddChild(avcc);
        }

        protected override void WriteFields(Mp4Stream stream)
        {
            stream.Write(new byte[6]);
            stream.WriteUInt(1, 2);         // data reference index
            stream.Write(new byte[16]);
            stream.WriteUInt(_width, 2);
            stream.WriteUInt(_height, 2);
            stream.WriteUInt(0x480000, 4);  // 72 dpi
            stream.WriteUInt(0x480000, 4);
            stream.WriteUInt(0, 4);
            stream.WriteUInt(1, 2);         // frame count
            var name = new byte[32];
            var text = Encoding.ASCII.GetBytes(_compressor);
            name[0] = (byte)Math.Min(31, text.Length);
            Buffer.BlockCopy(text, 0, name, 1, name[0]);
            stream.Write(name);
            stream.WriteUInt(_depth, 2);
            stream.WriteUInt(0xFFFF, 2);
        }
    }

    public class Mp4ElstEntry
    {
        public Mp4ElstEntry(ulong segmentDuration, long mediaTime, int mediaRate)
        {
            SegmentDuration = segmentDuration;
            MediaTime = mediaTime;
            MediaRate = mediaRate;
        }

        public ulong SegmentDuration { get; private set; }
        public long MediaTime { get; private set; }
        public int MediaRate { get; private set; }
    }

    public class Mp4EdtsBox : Mp4Box
    {
        public Mp4EdtsBox() : base("edts")
        {
        }
    }

    public class Mp4ElstBox : Mp4Box
    {
        private readonly List<Mp4ElstEntry> _entries;

        public Mp4ElstBox(List<Mp4ElstEntry> entries) : base("elst")
        {
            _entries = entries;
        }

        protected override void WriteFields(Mp4Stream stream)
        {
            stream.WriteUInt(0, 4);
            stream.WriteUInt((ulong)_entries.Count, 4);
            foreach (var entry in _entries)
            {
                stream.WriteUInt(entry.SegmentDuration, 4);
                stream.WriteUInt((ulong)entry.MediaTime, 4);
                stream.WriteUInt((ulong)entry.MediaRate, 2);
                stream.WriteUInt(0, 2);
            }
        }
    }

    /// <summary>A box of fixed fields written by a delegate (tkhd, mdhd, hdlr, tables).</summary>
    internal class Mp4FieldsBox : Mp4Box
    {
        private readonly Action<Mp4Stream> _fields;

        public Mp4FieldsBox(string type, Action<Mp4Stream> fields) : base(type)
        {
            _fields = fields;
        }

        protected override void WriteFields(Mp4Stream stream)
        {
            _fields(stream);
        }
    }

    public class Mp4TrakBox : Mp4Box
    {
        public Mp4TrakBox() : base("trak")
        {
            ChunkOffsets = new List<ulong>();
        }

        /// <summary>Where each chunk (one sample each) begins in the file; written into stco.</summary>
        public List<ulong> ChunkOffsets { get; set; }
    }

    public class Mp4Track
    {
        public Mp4Track(Mp4TrackType type, Mp4SyntheticSampleTable sampleTable, uint trackId, DateTime created, DateTime modified,
                        ulong duration, uint mediaTimeScale, ulong mediaDuration, string language, uint width, uint height)
        {
            TrakBox = new Mp4TrakBox();
            var samples = sampleTable.Samples;
            ulong offset = 0;
            foreach (var sample in samples)
            {
                TrakBox.ChunkOffsets.Add(offset);
                offset += (ulong)sample.Size;
            }
            bool video = type == Mp4TrackType.Video;

            TrakBox.AddChild(new Mp4FieldsBox("tkhd", s =>
            {
                s.WriteUInt(7, 4); // version 0, enabled | in movie | in preview
                s.WriteUInt(Mp4Util.Seconds1904(created), 4);
                s.WriteUInt(Mp4Util.Seconds1904(modified), 4);
                s.WriteUInt(trackId, 4);
                s.WriteUInt(0, 4);
                s.WriteUInt(duration, 4);
                s.Write(new byte[8]);
                s.WriteUInt(0, 4);               // layer, alternate group
                s.WriteUInt(video ? 0u : 0x100u, 2);
                s.WriteUInt(0, 2);
                Mp4Box.WriteMatrix(s);
                s.WriteUInt(width, 4);
                s.WriteUInt(height, 4);
            }));

            var mdia = new Mp4Box("mdia");
            mdia.AddChild(new Mp4FieldsBox("mdhd", s =>
            {
                s.WriteUInt(0, 4);
                s.WriteUInt(Mp4Util.Seconds1904(created), 4);
                s.WriteUInt(Mp4Util.Seconds1904(modified), 4);
                s.WriteUInt(mediaTimeScale, 4);
                s.WriteUInt(mediaDuration, 4);
                var lang = (language ?? "und").PadRight(3, '`');
                s.WriteUInt((ulong)(((lang[0] - 0x60) & 31) << 10 | ((lang[1] - 0x60) & 31) << 5 | ((lang[2] - 0x60) & 31)), 2);
                s.WriteUInt(0, 2);
            }));
            mdia.AddChild(new Mp4FieldsBox("hdlr", s =>
            {
                s.WriteUInt(0, 4);
                s.WriteUInt(0, 4);
                s.WriteUInt(Mp4Util.Create(video ? "vide" : "soun"), 4);
                s.Write(new byte[12]);
                s.Write(Encoding.ASCII.GetBytes((video ? "VideoHandler" : "SoundHandler") + "\0"));
            }));

            var minf = new Mp4Box("minf");
            minf.AddChild(video
                ? new Mp4FieldsBox("vmhd", s => { s.WriteUInt(1, 4); s.Write(new byte[8]); })
                : new Mp4FieldsBox("smhd", s => { s.WriteUInt(0, 4); s.WriteUInt(0, 4); }));
            var dinf = new Mp4Box("dinf");
            var dref = new Mp4FieldsBox("dref", s => { s.WriteUInt(0, 4); s.WriteUInt(1, 4); });
            dref.AddChild(new Mp4FieldsBox("url ", s => s.WriteUInt(1, 4)));
            dinf.AddChild(dref);
            minf.AddChild(dinf);

            var stbl = new Mp4Box("stbl");
            var stsd = new Mp4FieldsBox("stsd", s => { s.WriteUInt(0, 4); s.WriteUInt((ulong)sampleTable.SampleDescriptions.Count, 4); });
            sampleTable.SampleDescriptions.ForEach(stsd.AddChild);
            stbl.AddChild(stsd);
            stbl.AddChild(new Mp4FieldsBox("stts", s => WriteRuns(s, samples.Select(x => x.Duration).ToList())));
            if (samples.Any(x => x.CtsDelta != 0))
                stbl.AddChild(new Mp4FieldsBox("ctts", s => WriteRuns(s, samples.Select(x => x.CtsDelta).ToList())));
            if (samples.Any(x => !x.IsSync))
                stbl.AddChild(new Mp4FieldsBox("stss", s =>
                {
                    var sync = Enumerable.Range(1, samples.Count).Where(n => samples[n - 1].IsSync).ToList();
                    s.WriteUInt(0, 4);
                    s.WriteUInt((ulong)sync.Count, 4);
                    sync.ForEach(n => s.WriteUInt((ulong)n, 4));
                }));
            stbl.AddChild(new Mp4FieldsBox("stsc", s =>
            {
                s.WriteUInt(0, 4);
                s.WriteUInt(1, 4);
                s.WriteUInt(1, 4);
                s.WriteUInt(1, 4);
                s.WriteUInt(1, 4);
            }));
            stbl.AddChild(new Mp4FieldsBox("stsz", s =>
            {
                s.WriteUInt(0, 4);
                s.WriteUInt(0, 4);
                s.WriteUInt((ulong)samples.Count, 4);
                samples.ForEach(x => s.WriteUInt((ulong)x.Size, 4));
            }));
            stbl.AddChild(new Mp4FieldsBox("stco", s =>
            {
                s.WriteUInt(0, 4);
                s.WriteUInt((ulong)TrakBox.ChunkOffsets.Count, 4);
                TrakBox.ChunkOffsets.ForEach(o => s.WriteUInt(o, 4));
            }));
            minf.AddChild(stbl);
            mdia.AddChild(minf);
            TrakBox.AddChild(mdia);
        }

        public Mp4TrakBox TrakBox { get; private set; }

        public void Attach(Mp4Box moovBox)
        {
            moovBox.AddChild(TrakBox);
        }

        private static void WriteRuns(Mp4Stream stream, List<uint> values)
        {
            var runs = new List<KeyValuePair<uint, uint>>();
            foreach (var value in values)
            {
                if (runs.Count > 0 && runs[runs.Count - 1].Value == value)
                    runs[runs.Count - 1] = new KeyValuePair<uint, uint>(runs[runs.Count - 1].Key + 1, value);
                else
                    runs.Add(new KeyValuePair<uint, uint>(1, value));
            }
            stream.WriteUInt(0, 4);
            stream.WriteUInt((ulong)runs.Count, 4);
            foreach (var run in runs)
            {
                stream.WriteUInt(run.Key, 4);
                stream.WriteUInt(run.Value, 4);
            }
        }
    }

    /// <summary>The mdat box: the samples' data, copied from their recordings in the order of the sample table.</summary>
    public class Mp4MdatBoxWriter : Mp4Box
    {
        private readonly Mp4SyntheticSampleTable _sampleTable;

        public Mp4MdatBoxWriter(Mp4SyntheticSampleTable sampleTable) : base("mdat")
        {
            _sampleTable = sampleTable;
        }

        public int HeaderSize
        {
            get { return 8; }
        }

        public override uint Size
        {
            get { return (uint)(HeaderSize + _sampleTable.Samples.Sum(s => (long)s.Size)); }
        }

        public override void Write(Mp4Stream stream)
        {
            stream.WriteUInt(Size, 4);
            stream.Write(Encoding.ASCII.GetBytes(Type));
            foreach (var sample in _sampleTable.Samples)
                sample.CopyTo(stream.Stream);
        }
    }
}
