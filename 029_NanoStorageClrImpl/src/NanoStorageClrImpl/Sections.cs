using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace nanostorage
{
    public interface INanoStorageClr
    {
        string[] getSectionsNames();
        IDictionary<string, DictionaryEntry> getSectionsMap();
        IDictionary<string, uint> getSizeOfMap();
        IDTSection createSection(string sec);
        IDTSection createSection(string sec, byte[] buffer);
        IDTSection[] createMultiSection(string sec);
        IDTSection[] createMultiSection(string sec, IDictionary<string, string> argMap);
        IDTSection[] createMultiSection(string sec, byte[][] buffer, IDictionary<string, string> argMap);
    }

    /// <summary>
    /// Handler of one card section: its place on the card (rf address and length in 4-byte rf words),
    /// its raw bytes, and the named fields decoded from them.
    /// </summary>
    public interface IDTSection
    {
        byte[] getRawData();
        void setRawData(byte[] data);
        uint rfAddr();
        uint numOfRfWords();
        IDictionary<string, string> getProperties();
    }

    /// <summary>
    /// Common part of the section handlers. A field is (name, byte offset, width 1/2/4), little endian, as the
    /// section layouts of the C++ library read them (the *OffsetAt*/FieldAt* accessors); fields whose meaning the
    /// library does not tell are named after their offset.
    /// </summary>
    public abstract class DTSSection : IDTSection
    {
        private readonly uint _rfAddr;
        private readonly uint _numOfRfWords;
        private readonly byte[] _data;

        protected DTSSection(uint rfAddr, uint numOfRfWords)
        {
            _rfAddr = rfAddr;
            _numOfRfWords = numOfRfWords;
            _data = new byte[numOfRfWords * 4];
        }

        protected virtual object[][] Fields { get { return new object[0][]; } }

        public void init(byte[] buffer)
        {
            if (buffer != null)
            {
                setRawData(buffer);
            }
        }

        public byte[] getRawData() { return (byte[])_data.Clone(); }
        public void setRawData(byte[] data) { Array.Copy(data, _data, _data.Length); }
        public uint rfAddr() { return _rfAddr; }
        public uint numOfRfWords() { return _numOfRfWords; }

        protected uint Read(int offset, int width)
        {
            uint v = 0;
            for (int i = width - 1; i >= 0; i--)
            {
                v = (v << 8) | _data[offset + i];
            }
            return v;
        }

        public virtual IDictionary<string, string> getProperties()
        {
            IDictionary<string, string> res = new Dictionary<string, string>();
            foreach (object[] f in Fields)
            {
                res[(string)f[0]] = Read((int)f[1], (int)f[2]).ToString(CultureInfo.InvariantCulture);
            }
            return res;
        }
    }

    /// <summary>Firmware section, rf 0x00, 5 words: bytes 0-15, shorts 16, 18.</summary>
    public class DTSFirmwareSection : DTSSection
    {
        public DTSFirmwareSection(uint rfAddr, uint numOfRfWords) : base(rfAddr, numOfRfWords) { }

        protected override object[][] Fields
        {
            get
            {
                return new[] {
                    new object[] { "FieldAt8", 8, 1 }, new object[] { "FieldAt9", 9, 1 }, new object[] { "FieldAt10", 10, 1 },
                    new object[] { "FieldAt11", 11, 1 }, new object[] { "FieldAt12", 12, 1 }, new object[] { "FieldAt13", 13, 1 },
                    new object[] { "FieldAt14", 14, 1 }, new object[] { "FieldAt15", 15, 1 },
                    new object[] { "FieldAt16", 16, 2 }, new object[] { "FieldAt18", 18, 2 } };
            }
        }
    }

    /// <summary>Lifetime counter section, rf 0x20, 6 words: short 4, bytes 6-20, short 22; byte 10 is the index of the last episode written (0xFF: none).</summary>
    public class DTSLifetimeSection : DTSSection
    {
        public DTSLifetimeSection(uint rfAddr, uint numOfRfWords) : base(rfAddr, numOfRfWords) { }

        protected override object[][] Fields
        {
            get
            {
                return new[] {
                    new object[] { "FieldAt4", 4, 2 }, new object[] { "LastEpisodeIndex", 10, 1 }, new object[] { "FieldAt12", 12, 1 },
                    new object[] { "FieldAt14", 14, 1 }, new object[] { "FieldAt16", 16, 1 }, new object[] { "FieldAt18", 18, 1 },
                    new object[] { "FieldAt20", 20, 1 }, new object[] { "FieldAt22", 22, 2 } };
            }
        }
    }

    /// <summary>Exchange data section, rf 0xE0, 4 words: word 0, bytes 4, 8, 12.</summary>
    public class DTSExchangeSection : DTSSection
    {
        public DTSExchangeSection(uint rfAddr, uint numOfRfWords) : base(rfAddr, numOfRfWords) { }

        protected override object[][] Fields
        {
            get
            {
                return new[] {
                    new object[] { "FieldAt0", 0, 4 }, new object[] { "FieldAt4", 4, 1 },
                    new object[] { "FieldAt8", 8, 1 }, new object[] { "FieldAt12", 12, 1 } };
            }
        }
    }

    /// <summary>The recorded episodes, 16 episodes of 0x0A words from rf 0x40; each one is read through a <see cref="DTSEpisode"/>.</summary>
    public class DTSEpisodesSection : DTSSection
    {
        public DTSEpisodesSection(uint rfAddr, uint numOfRfWords) : base(rfAddr, numOfRfWords) { }
    }

    /// <summary>Firmware update section, rf 0x200, 0x40 words (raw data only).</summary>
    public class DTSFwUpdateSection : DTSSection
    {
        public DTSFwUpdateSection(uint rfAddr, uint numOfRfWords) : base(rfAddr, numOfRfWords) { }
    }

    /// <summary>
    /// One CPR episode, 0x0A words: bytes 4-21 the depth, rate and inactivity histograms (percent), bytes 25-29 the averages
    /// and percentages, shorts 30-34 the counters, word 36 the start time (seconds since 1970, UTC).
    /// </summary>
    public class DTSEpisode : DTSSection
    {
        public DTSEpisode(uint rfAddr, uint numOfRfWords) : base(rfAddr, numOfRfWords) { }

        protected override object[][] Fields
        {
            get
            {
                return new[] {
                    new object[] { "PercentDepthLessThan30", 4, 1 }, new object[] { "PercentDepthFrom30To40", 5, 1 },
                    new object[] { "PercentDepthFrom40To50", 6, 1 }, new object[] { "PercentDepthFrom50To60", 7, 1 },
                    new object[] { "PercentDepthFrom60To70", 8, 1 }, new object[] { "PercentDepthGreaterEqual70", 9, 1 },
                    new object[] { "PercentRateLessThan60", 10, 1 }, new object[] { "PercentRate60To80", 11, 1 },
                    new object[] { "PercentRate80To100", 12, 1 }, new object[] { "PercentRate100To120", 13, 1 },
                    new object[] { "PercentRate120To140", 14, 1 }, new object[] { "PercentRateGreaterEqual140", 15, 1 },
                    new object[] { "PercentInactivityLessThan5", 16, 1 }, new object[] { "PercentInactivityFrom5To10", 17, 1 },
                    new object[] { "PercentInactivityFrom10To15", 18, 1 }, new object[] { "PercentInactivityFrom15To30", 19, 1 },
                    new object[] { "PercentInactivityFrom30To60", 20, 1 }, new object[] { "PercentInactivityGreaterEqual60", 21, 1 },
                    new object[] { "AverageCompressionDepth", 25, 1 }, new object[] { "AverageCompressionRate", 26, 1 },
                    new object[] { "PercentAdequateCompressionDepth", 27, 1 }, new object[] { "PercentAdequateCompressionRate", 28, 1 },
                    new object[] { "PercentHandsOn", 29, 1 }, new object[] { "TotalNumberOfCompressions", 30, 2 },
                    new object[] { "TotalNumberOfCompressionCycles", 32, 2 }, new object[] { "TotalTime", 34, 2 } };
            }
        }

        public override IDictionary<string, string> getProperties()
        {
            IDictionary<string, string> res = base.getProperties();
            res["TimeStamp"] = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(Read(36, 4)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return res;
        }
    }
}
