using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using Zalrevel.CPRCardDataLib;

namespace CprImport.Tests
{
    /// <summary>
    /// SimViewer's CPR card import (SimViewer/OpenCPRCardData): the server reads the card on the reader through 013's proxy
    /// and the plug-in in its bin/ (015, with the FEIG stand-in holding the card image FEIG_CARD_IMAGE names), and makes a
    /// session of the chosen episodes.
    /// </summary>
    public class CprImportTests : IDisposable
    {
        private static readonly CprImportSite Site = CprImportSite.Site;
        private readonly string _image = Path.Combine(Path.GetTempPath(), "cprimport-" + Guid.NewGuid().ToString("N") + ".bin");

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FEIG_CARD_IMAGE", null);
            File.Delete(_image);
        }

        // A card image as the FEIG stand-in reads it: the UID, then 0x240 blocks of 4 bytes (erased: 0xFF); the lifetime
        // section's last episode index at block 0x20, episode i at block 0x40 + 10 i.
        private static byte[] Card(byte lastEpisode, params int[] episodes)
        {
            var card = Enumerable.Repeat((byte)0xFF, 8 + 0x240 * 4).ToArray();
            new byte[] { 0xE0, 0x02, 0x2C, 0x01, 0x23, 0x45, 0x67, 0x89 }.CopyTo(card, 0);
            card[8 + 0x20 * 4 + 10] = lastEpisode;
            foreach (var e in episodes)
            {
                var o = 8 + (0x40 + 10 * e) * 4;
                for (var b = 0; b < 18; b++) card[o + 4 + b] = (byte)(e + b);         // depth, rate, pause bins
                new byte[] { 52, 110, 75, 80, 63 }.CopyTo(card, o + 25);               // avg depth/rate, % adequate depth/rate, hands on
                BitConverter.GetBytes((ushort)(300 + e)).CopyTo(card, o + 30);         // compressions
                BitConverter.GetBytes((ushort)10).CopyTo(card, o + 32);                // cycles
                BitConverter.GetBytes((ushort)125).CopyTo(card, o + 34);               // duration
                BitConverter.GetBytes((uint)(1709649000 + 60 * e)).CopyTo(card, o + 36); // 2024-03-05 14:30 UTC + e minutes
            }
            return card;
        }

        private static string[] Sessions()
        {
            return Directory.GetDirectories(CprImportSite.Simulations);
        }

        [Fact]
        public void ChosenEpisodesOfTheCardBecomeASessionsCPRCardData()
        {
            File.WriteAllBytes(_image, Card(5, 0, 3, 5));
            Environment.SetEnvironmentVariable("FEIG_CARD_IMAGE", _image);

            var response = Site.Post("SimViewer/OpenCPRCardData",
                "cprCardDataEpisodeTimeStamps=2024-03-05T14%3A33%3A00&cprCardDataEpisodeTimeStamps=2024-03-05T14%3A35%3A00");

            Assert.Equal("200", response[0]);
            var id = Regex.Match(response[1], "\"SimulationID\":\"([0-9a-f-]{36})\"").Groups[1].Value;
            var data = new CPRCardData();
            data.FromXmlFile(Path.Combine(CprImportSite.Simulations, id, "CPRCardData.xml"));
            Assert.Equal(new[] { "2024-03-05T14:33:00", "2024-03-05T14:35:00" },
                data.SessionCol.Select(s => s.TimeStamp.AsDateTime.ToString("yyyy-MM-ddTHH:mm:ss")));
            var session = data.SessionCol[1];
            Assert.Equal("8967452301", session.CardNo);
            Assert.Equal(new[] { 10, 305, 125, 52, 110, 75, 80, 63 }, new[] { session.Cycles, session.Compressions, session.Duration_Seconds,
                session.AverageDepth_mm, session.AverageRate_perMinute, session.AdequateDepth_Percent, session.AdequateRate_Percent, session.HandsOnTime_Seconds });
            Assert.Equal(new[] { 5, 6, 7, 8, 9, 10 }, session.Depth_mmCol);
            Assert.Equal(new[] { 11, 12, 13, 14, 15, 16 }, session.Rate_perMinuteCol);
            Assert.Equal(new[] { 17, 18, 19, 20, 21, 22 }, session.PauseCol);
        }

        [Fact]
        public void ServiceReadsTheEpisodesOfTheCardOnTheReader()
        {
            File.WriteAllBytes(_image, Card(1, 0, 1));
            Environment.SetEnvironmentVariable("FEIG_CARD_IMAGE", _image);

            var response = Site.Service("importcprcarddata");

            Assert.Equal("200", response[0]);
            // the card as the viewers' episode list reads it (JSON of CardDataResult), and no error
            Assert.StartsWith("{\"cardData\":{\"CardNo1\":\"8967452301\",\"CardNo2\":\"2C02E0\",\"Episodes\":[", response[1]);
            Assert.Contains("{\"AdqDepth\":75,\"AdqRate\":80,\"AvgDepth\":52,\"AvgRate\":110,\"Compressions\":301,\"DepthBins\":[1,2,3,4,5,6],\"Duration\":125," +
                "\"FlowTime\":63,\"PauseBins\":[13,14,15,16,17,18],\"RateBins\":[7,8,9,10,11,12],\"SeriesTot\":10,\"TimeStamp\":\"2024-03-05T14:31:00\"}", response[1]);
            Assert.EndsWith("\"ErrorCode\":0},\"errorMessage\":\"\"}", response[1]);
        }

        [Fact]
        public void NoReaderOrNoCardReportsItsErrorAndMakesNoSession()
        {
            var before = Sessions().Length;
            var noReader = Site.Post("SimViewer/OpenCPRCardData", "cprCardDataEpisodeTimeStamps=2024-03-05T14%3A30%3A00");
            Environment.SetEnvironmentVariable("FEIG_CARD_IMAGE", _image); // a reader, but no card on it
            var noCard = Site.Post("SimViewer/OpenCPRCardData", "cprCardDataEpisodeTimeStamps=2024-03-05T14%3A30%3A00");

            Assert.Equal(new[] { "200", "{\"ErrorMessage\":\"READER_NOT_FOUND\"}" }, noReader);
            Assert.Equal(new[] { "200", "{\"ErrorMessage\":\"CARD_NOT_FOUND\"}" }, noCard);
            Assert.Equal(before, Sessions().Length);
        }

        [Fact]
        public void OpenShowsTheSessionFileTheWindowOpens()
        {
            var ssx = Path.Combine(Path.GetTempPath(), "Session " + Guid.NewGuid().ToString("N") + ".ssx");

            var open = Site.Open(ssx);

            Assert.Contains("data-ssx=\"" + ssx + "\"", open[0]);
            Assert.Contains(Path.GetFileNameWithoutExtension(ssx), open[0]);
            Assert.Equal(ssx, open[1]);
        }
    }
}
