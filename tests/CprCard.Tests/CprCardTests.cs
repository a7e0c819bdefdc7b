using System;
using System.Collections.Generic;
using System.IO;
using Dramevan.CPRCardData;
using Xunit;

namespace CprCard.Tests
{
    public class CprCardTests : IDisposable
    {
        // the stand-in reader is plugged in while FEIG_CARD_IMAGE is set, and holds the card image file it names
        private readonly string _image = Path.Combine(Path.GetTempPath(), "cprcard-" + Guid.NewGuid().ToString("N") + ".bin");

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FEIG_CARD_IMAGE", null);
            File.Delete(_image);
        }

        // A card image: UID E0022C0123456789, then 0x240 blocks of 4 bytes (erased: 0xFF); lifetime section at block 0x20
        // (byte 10: last episode index), episode i at block 0x40 + 10 i (40 bytes).
        private static byte[] Card(byte lastEpisode, params int[] episodes)
        {
            byte[] card = new byte[8 + 0x240 * 4];
            for (int i = 8; i < card.Length; i++) card[i] = 0xFF;
            new byte[] { 0xE0, 0x02, 0x2C, 0x01, 0x23, 0x45, 0x67, 0x89 }.CopyTo(card, 0);
            card[8 + 0x20 * 4 + 10] = lastEpisode;
            foreach (int e in episodes)
            {
                int o = 8 + (0x40 + 10 * e) * 4;
                for (int b = 0; b < 18; b++) card[o + 4 + b] = (byte)(e + b);   // depth, rate, inactivity bins
                new byte[] { 52, 110, 75, 80, 63 }.CopyTo(card, o + 25);         // avg depth, avg rate, % adequate depth/rate, % hands on
                BitConverter.GetBytes((ushort)(300 + e)).CopyTo(card, o + 30);   // compressions
                BitConverter.GetBytes((ushort)10).CopyTo(card, o + 32);          // cycles
                BitConverter.GetBytes((ushort)125).CopyTo(card, o + 34);         // total time
                BitConverter.GetBytes((uint)(1709649000 + 60 * e)).CopyTo(card, o + 36); // 2024-03-05 14:30:00 UTC + e minutes
            }
            return card;
        }

        private static CardData Import()
        {
            using (Dramevan.CPRCardData.CPRCardReader reader = new Dramevan.CPRCardData.CPRCardReader())
            {
                return reader.Import();
            }
        }

        [Fact]
        public void ImportReadsAllEpisodesOfTheCardOnTheReader()
        {
            File.WriteAllBytes(_image, Card(12, 0, 9, 12, 15));
            Environment.SetEnvironmentVariable("FEIG_CARD_IMAGE", _image);

            CardData data = Import();

            Assert.Equal(ErrorCode.OK, data.ErrorCode);
            Assert.Equal("8967452301", data.CardNo1);
            Assert.Equal("2C02E0", data.CardNo2);
            Assert.Equal(16, data.Episodes.Count);
            foreach (int e in new[] { 0, 9, 12, 15 })
            {
                Episode ep = data.Episodes[e];
                Assert.Equal(new[] { 52, 110, 75, 80, 63 }, new[] { ep.AvgDepth, ep.AvgRate, ep.AdqDepth, ep.AdqRate, ep.FlowTime });
                Assert.Equal(new[] { 300 + e, 10, 125 }, new[] { ep.Compressions, ep.SeriesTot, ep.Duration });
                Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0).AddMinutes(e).ToString("yyyy-MM-ddTHH:mm:ss"), ep.TimeStamp);
                Assert.Equal(new[] { e, e + 1, e + 2, e + 3, e + 4, e + 5 }, ep.DepthBins);
                Assert.Equal(new[] { e + 6, e + 7, e + 8, e + 9, e + 10, e + 11 }, ep.RateBins);
                Assert.Equal(new[] { e + 12, e + 13, e + 14, e + 15, e + 16, e + 17 }, ep.PauseBins);
            }
            Assert.Equal(255, data.Episodes[1].AvgDepth); // an erased slot
        }

        [Fact]
        public void CardWithoutEpisodesGivesAnEmptyList()
        {
            File.WriteAllBytes(_image, Card(0xFF));
            Environment.SetEnvironmentVariable("FEIG_CARD_IMAGE", _image);

            CardData data = Import();

            Assert.Equal(ErrorCode.OK, data.ErrorCode);
            Assert.Empty(data.Episodes);
        }

        [Fact]
        public void NoReaderOrNoCardReportsItsError()
        {
            CardData noReader = Import();
            Environment.SetEnvironmentVariable("FEIG_CARD_IMAGE", _image); // a reader, but no card on it
            CardData noCard = Import();

            Assert.Equal(ErrorCode.READER_NOT_FOUND, noReader.ErrorCode);
            Assert.Equal("READER_NOT_FOUND", noReader.ErrorCode.ToString());
            Assert.Null(noReader.Episodes);
            Assert.Equal(ErrorCode.CARD_NOT_FOUND, noCard.ErrorCode);
            Assert.Null(noCard.Episodes);
        }

        [Theory]
        [InlineData("16")]
        [InlineData("1,x")]
        [InlineData("")]
        public void EpisodeIndicesOutsideTheCardAreRefused(string indices)
        {
            Dictionary<string, string> args = new Dictionary<string, string> { { "Indicies", indices } };
            Assert.Throws<ArgumentException>(() => new nanostorage.NanoStorageClr().createMultiSection("EpisodesSection", args));
        }
    }
}
