using System;
using System.IO;
using System.Linq;
using BelreNix.Model;
using BelreNix.Utilities;
using BelreNix.ViewModels;
using LiquidTechnologies.Runtime.Net40;
using Xunit;
using Zalrevel.UnifiedLogLib;

namespace BelreNix.Tests
{
    [Collection("BelreNix")]
    public class BLSResultParserTests
    {
        private static BLSResultViewModel Parse(string xml)
        {
            var events = new EventList();
            events.FromXml(xml, new XmlSerializationContext());
            var result = new BLSResultViewModel();
            BLSResultParser.Parse(result, events);
            return result;
        }

        [Fact]
        public void ACprEventsFileGivesScoresCompressionsVentilationsAndShocks()
        {
            var result = Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Session", "CPREvents.xml")));

            Assert.Equal(82, result.OverallScore);
            Assert.Equal(90, result.CompOverallScore);
            Assert.Equal(3, result.CompCount);
            Assert.Equal(54, result.CompMeanDepth); // 5400 hundredths of a mm, rounded
            Assert.Equal("ml", result.VentMeanVolumeUnit);
            Assert.Equal(new double?[] { 52, 55, 48 }, result.Compressions.Where(c => c.Type == CompressionType.Compression).Select(c => c.CompDepth));
            Assert.Equal(1500, result.Compressions.First(c => c.Type == CompressionType.Compression).EndTime);
            Assert.Equal(520, result.Ventilations.Single().VentVolume);
            Assert.Equal(30000, result.Shocks.Single().Msecs);
        }

        [Theory]
        [InlineData("<param type=\"compMeanDepth\" value=\"54\" />", 54)]
        [InlineData("<param type=\"compMeanDepth\" value=\"54\" units=\"mm\" />", 54)]
        [InlineData("<param type=\"compMeanDepth\" value=\"5449\" units=\"hmm\" />", 54)]
        [InlineData("<param type=\"compMeanDepth\" value=\"5450\" units=\"hmm\" />", 55)]
        public void TheMeanDepthIsConvertedOnlyFromHundredthsOfAMillimetre(string param, int depth)
        {
            var result = Parse("<eventList><evt type=\"CprSessionStatistics\" msecs=\"0\">" + param
                + "<param type=\"ventMeanVolume\" value=\"500\" units=\"ml\" /></evt></eventList>");

            Assert.Equal(depth, result.CompMeanDepth);
        }

        [Fact]
        public void AnEventListWithoutEventsGivesAnEmptyResult()
        {
            var result = Parse("<eventList />");

            Assert.Equal(0, result.TotalSessionSeconds);
            Assert.Equal(0, result.TotalSessionMilliSeconds);
        }
    }
}
