using System.IO;
using System.Xml;
using LiquidTechnologies.Runtime.Net40;
using Xunit;
using Ul = Zalrevel.UnifiedLogLib;
using Sim = Zalrevel.SimulationLib;
using Card = Zalrevel.CPRCardDataLib;

namespace XmlLibs.Tests
{
    public class ClassFactoryTests
    {
        private const string Xsi = "xmlns:xs='http://www.w3.org/2001/XMLSchema-instance'";

        [Fact]
        public void RootElementsPickTheirClass()
        {
            Assert.IsType<Ul.GuideLineSettings>(Ul.ClassFactory.FromXmlFile(Path.Combine("Data", "CPRGuidelines.xml")));
            using (Stream s = File.OpenRead(Path.Combine("Data", "SimulationActivity.xml")))
                Assert.IsType<Sim.Simulation>(Sim.ClassFactory.FromXmlStream(s));
            Card.CPRCardData c = Assert.IsType<Card.CPRCardData>(Card.ClassFactory.FromXml(File.ReadAllText(Path.Combine("Data", "CPRCardData.xml"))));
            Assert.Equal("C-000017", c.SessionCol[0].CardNo);
            Assert.Throws<LtException>(() => Ul.ClassFactory.FromXml("<NoSuchDocument/>"));
        }

        [Fact]
        public void XsiTypeSelectsTheDerivedClassAndIsWrittenBack()
        {
            XmlObjectBase o = Ul.ClassFactory.FromXml("<Event " + Xsi + " xs:type='EventType' EventId='E1' Role='r' Reporter='p'><EventValue>7</EventValue></Event>");
            Ul.EventType ev = Assert.IsType<Ul.EventType>(o);
            Assert.Equal("7", ev.EventValueCol[0]);
            string xml = ev.ToXml(false, Formatting.None, EOLType.LF);
            Assert.Contains("xs:type=\"EventType\"", xml);
            Assert.Contains("xmlns:xs=\"http://www.w3.org/2001/XMLSchema-instance\"", xml);
            Assert.IsType<Ul.EventType>(Ul.ClassFactory.FromXml(xml));
        }

        [Fact]
        public void GradeableItemsAreCreatedFromXsiType()
        {
            XmlDocument d = new XmlDocument();
            d.LoadXml("<Item " + Xsi + " xs:type='CommentType' Reporter='r'/>");
            Assert.IsType<Ul.CommentType>(Ul.ClassFactory.IGradeableLogItemTypeCreateObject(d.DocumentElement, XmlSerializationContext.Default));
            d.LoadXml("<Item NumericGrade='3'/>");
            Ul.IGradeableLogItemType g = Ul.ClassFactory.IGradeableLogItemTypeCreateObject(d.DocumentElement, XmlSerializationContext.Default);
            Assert.IsType<Ul.GradeableLogItemType>(g);
            g.GetBase().FromXmlElement(d.DocumentElement);
            Assert.Equal(3, g.NumericGrade);
        }
    }

    public class ReadingRulesTests
    {
        private static string Log(string element)
        {
            return "<Log GeneratedBy='g' SessionDateTime_UTC='2024-01-01T00:00:00'><ScenarioName>s</ScenarioName><ScenarioLanguage>en</ScenarioLanguage>"
                + "<Instructors/><Students/><ManikinUsed>m</ManikinUsed><DeviceUsed>d</DeviceUsed><LogElements>" + element + "</LogElements></Log>";
        }

        [Fact]
        public void UnknownElementRejectedByDefaultAcceptedWhenIgnored()
        {
            string xml = Log("<LogElement Id='1' When_msec='5' EditStatus='ORIGINAL'><Extra>x</Extra><LogItem><FastForwardStop Seconds='1' ReallyElapsed_msec='900'/></LogItem></LogElement>");
            Assert.Throws<LtException>(() => new Ul.Log().FromXml(xml, new XmlSerializationContext()));
            Ul.Log log = new Ul.Log();
            log.FromXml(xml, new XmlSerializationContext { IgnoreUnknownElements = true });
            Assert.Equal(900, log.LogElements.LogElementCol[0].LogItem.FastForwardStop.ReallyElapsed_msec);
        }

        [Fact]
        public void UnknownAttributeRejectedByDefaultAcceptedWhenIgnored()
        {
            string xml = Log("<LogElement Id='1' When_msec='5' EditStatus='ORIGINAL' Colour='red'><LogItem><CompositeEventStart EventId='c'/></LogItem></LogElement>");
            Assert.Throws<LtException>(() => new Ul.Log().FromXml(xml, new XmlSerializationContext()));
            Ul.Log log = new Ul.Log();
            log.FromXml(xml, new XmlSerializationContext { IgnoreUnknownAttributes = true });
            Assert.Equal("c", log.LogElements.LogElementCol[0].LogItem.CompositeEventStart.EventId);
        }

        [Theory]
        [InlineData("<LogElement Id='x' When_msec='5' EditStatus='ORIGINAL'><LogItem/></LogElement>")]
        [InlineData("<LogElement Id='1' When_msec='5' EditStatus='CHANGED'><LogItem/></LogElement>")]
        [InlineData("<LogElement Id='1' When_msec='5' EditStatus='ORIGINAL'><LogItem>")]
        public void BadValuesAndBrokenXmlRaiseLtException(string element)
        {
            Assert.ThrowsAny<LtException>(() => new Ul.Log().FromXml(Log(element)));
        }
    }

    public class EnumerationTests
    {
        [Fact]
        public void UnifiedLogEnumText()
        {
            Assert.Equal(Ul.Enumerations.EditStatusEnum.new_, Ul.Enumerations.EditStatusEnumFromString(" NEW "));
            Assert.Equal("NEW", Ul.Enumerations.EditStatusEnumToString(Ul.Enumerations.EditStatusEnum.new_));
            Assert.Equal("milliG", Ul.Enumerations.TYPEUnitToString(Ul.Enumerations.TYPEUnitFromString("milliG")));
            Assert.Equal(new[] { "ORIGINAL", "ORIGINAL_HIDDEN", "EDITED", "NEW" }, Ul.Enumerations.EditStatusEnumNames());
            Assert.Throws<LtInvalidValueException>(() => Ul.Enumerations.EditStatusEnumFromString("new"));
        }

        [Fact]
        public void SimulationAndCardEnumText()
        {
            Assert.Equal(Sim.Enumerations.MediaType.Audio, Sim.Enumerations.MediaTypeFromString("audio"));
            Assert.Equal("video", Sim.Enumerations.MediaTypeToString(Sim.Enumerations.MediaType.Video));
            Assert.Equal(Card.Enumerations.PatientType.INFANT, Card.Enumerations.PatientTypeFromString("INFANT"));
            Assert.Equal("STRETCHER", Card.Enumerations.SurfaceTypeToString(Card.Enumerations.SurfaceType.STRETCHER));
            Assert.Throws<LtInvalidValueException>(() => Card.Enumerations.SessionTypeTypeFromString("EXAM"));
        }
    }
}
