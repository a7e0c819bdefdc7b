using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using LiquidTechnologies.Runtime.Net40;
using Xunit;
using Ul = Zalrevel.UnifiedLogLib;
using Sim = Zalrevel.SimulationLib;
using Card = Zalrevel.CPRCardDataLib;

namespace XmlLibs.Tests
{
    /// <summary>Each document of UnifiedLogLib, SimulationLib and CPRCardDataLib is read and written back unchanged.</summary>
    public class DocumentTests
    {
        private static string Data(string file) { return File.ReadAllText(Path.Combine("Data", file)); }

        // same XML content: attributes compared as a set; children of an xs:all group in any order
        private static XElement Normal(string xml, bool anyOrder)
        {
            XElement e = XElement.Parse(xml);
            foreach (XElement x in e.DescendantsAndSelf())
                x.ReplaceAttributes(x.Attributes().Where(a => !a.IsNamespaceDeclaration).OrderBy(a => a.Name.ToString()).ToList());
            if (anyOrder) e.ReplaceNodes(e.Elements().OrderBy(c => c.Name.LocalName).ToList());
            return e;
        }

        private static T RoundTrip<T>(string file, bool anyOrder = false) where T : XmlObjectBase, new()
        {
            string input = Data(file);
            T doc = new T();
            doc.FromXml(input);
            string output = doc.ToXml(true, Formatting.Indented, EOLType.LF);
            Assert.True(XNode.DeepEquals(Normal(input, anyOrder), Normal(output, anyOrder)), output);
            T again = new T();
            again.FromXml(output);
            Assert.Equal(output, again.ToXml(true, Formatting.Indented, EOLType.LF));
            return doc;
        }

        [Fact]
        public void EventLog()
        {
            Ul.Log log = RoundTrip<Ul.Log>("EventLog.xml");
            Assert.Equal(6, log.LogElements.LogElementCol.Count);
            Ul.LogElementType edited = log.LogElements.LogElementCol[1];
            Assert.Equal(Ul.Enumerations.EditStatusEnum.EDITED, edited.EditStatus);
            Assert.Equal("CPRStart", edited.LogItem.event_.EventId);
            Assert.Equal("30:2", edited.LogItem.event_.EventValueCol[0]);
            Assert.Equal(12000, edited.OriginalLogElement.When_msec);
            Assert.Equal(0.001, log.LogElements.LogElementCol[2].LogItem.DrugEvent.Dose_ISO);
            Assert.Equal(new DateTime(2024, 3, 5, 9, 15, 30, DateTimeKind.Utc), log.SessionDateTime_UTC.AsUtcDateTime);
        }

        [Fact]
        public void EventLogPostInitMarksOptionalValuesValid()
        {
            Ul.Log log = new Ul.Log();
            log.FromXml("<Log GeneratedBy='g' SessionDateTime_UTC='2024-01-01T00:00:00'><ScenarioName>s</ScenarioName><ScenarioLanguage>en</ScenarioLanguage>"
                + "<Instructors/><Students/><ManikinUsed>m</ManikinUsed><DeviceUsed>d</DeviceUsed><LogElements>"
                + "<LogElement Id='1' When_msec='5' EditStatus='ORIGINAL'><LogItem><Comment Reporter='r'/></LogItem></LogElement></LogElements></Log>");
            Ul.LogElementType e = log.LogElements.LogElementCol[0];
            Assert.True(e.IsValidLevel);
            Assert.True(e.LogItem.Comment.IsValidNumericGrade);
            Assert.Equal("", e.LogItem.Comment.StringGrade);
            Assert.Contains("Level=\"1\"", log.ToXml());
        }

        [Fact]
        public void Guidelines()
        {
            Ul.GuideLineSettings g = RoundTrip<Ul.GuideLineSettings>("CPRGuidelines.xml", anyOrder: true);
            Assert.Equal("50", g.CompressionDepthMin.Value);
            Assert.Equal(Ul.Enumerations.TYPEUnit.Mm, g.CompressionDepthMin.Unit);
            Assert.Equal("true", g.UsingHandPosForScore.Value);
            Assert.Null(g.AedTimePads);
        }

        [Fact]
        public void CprEventsAndWaves()
        {
            Ul.EventList events = RoundTrip<Ul.EventList>("CPREvents.xml");
            Assert.Equal("compRate", events.EvtCol[0].ParamCol[1].Type);
            Ul.WaveFormList waves = RoundTrip<Ul.WaveFormList>("CPRWaves.xml");
            Assert.Equal(0.1f, waves.WaveFormCol[0].Scale.LsbValue);
            Assert.Equal("comp.bin", waves.WaveFormCol[0].ExternalFile.FileName);
            Assert.Null(waves.WaveFormCol[1].ExternalFile);
        }

        [Fact]
        public void VitalSignsAndDeviceInfo()
        {
            Ul.VitalSigns vs = RoundTrip<Ul.VitalSigns>("VitalSignsLog.xml");
            Assert.Equal(122.5, vs.VitalSignCol[0].VTCol[1].V);
            Assert.Equal(Ul.Enumerations.UnitEnum.FAHRENHEIT, vs.VitalSignCol[1].UnitShown);
            Ul.DeviceInfo di = RoundTrip<Ul.DeviceInfo>("DeviceInfo.xml");
            Assert.Equal(120345u, di.Manikin.LifeTimeInfo.Compressions);
            Assert.False(di.Manikin.IsValidManikinVariant);
        }

        [Fact]
        public void SimulationActivity()
        {
            Sim.Simulation s = RoundTrip<Sim.Simulation>("SimulationActivity.xml");
            Assert.Equal(new DateTime(2024, 3, 5), s.Created.AsDateTime);
            Sim.Device cam = s.Recordings.DeviceCol[0];
            Assert.Equal(1, cam.Id.IntValue());
            Assert.Equal(Sim.Enumerations.MediaType.Video, cam.MediaType);
            Assert.Equal(905000L, cam.FilesCol[0].FileCol[1].End);
            Assert.Equal("12345678901234567890", s.Recordings.DeviceCol[1].Id.ToString());
        }

        [Fact]
        public void CprCardData()
        {
            Card.CPRCardData c = RoundTrip<Card.CPRCardData>("CPRCardData.xml");
            Card.SessionType s = c.SessionCol[0];
            Assert.Equal(Card.Enumerations.SurfaceType.HOSPITAL_BED_WITH_BACKBOARD, s.Surface);
            Assert.Equal(new[] { 0, 5, 20, 100, 20, 5 }, s.Depth_mmCol.ToArray());
            Assert.Equal(new DateTime(2024, 3, 5, 9, 0, 0, DateTimeKind.Utc), s.TimeStamp.AsUtcDateTime);
        }
    }
}
