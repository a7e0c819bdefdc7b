using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Caliburn.Micro;
using LiquidTechnologies.Runtime.Net40;
using PrivoVio.Helpers;
using PrivoVio.Model;
using PrivoVio.Utilities;
using Xunit;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;

namespace PrivoVio.Tests
{
    /// <summary>The unsaved-changes check and the log's text, on the session's event log.</summary>
    [Collection("PrivoVio")]
    public class LogTests
    {
        private static readonly XmlSerializationContext Context = new XmlSerializationContext { IgnoreUnknownAttributes = true, IgnoreUnknownElements = true };

        private static Log ReadLog(string xml)
        {
            var log = new Log();
            log.FromXml(xml, Context);
            return log;
        }

        private static string EventLogText
        {
            get { return File.ReadAllText(TestServer.DataPath("Session", "EventLog.xml")); }
        }

        [Fact]
        public void TheLogIsDirtyAfterAnEditAndCleanAgainWhenTheEditIsUndone()
        {
            var log = ReadLog(EventLogText);
            // the checksum the viewer keeps when it loads the log (UpdateChecksums) and the one IsDirty compares with it
            var loaded = MD5Core.GetHashString(log.ToXml(true, SaveOptions.None, EOLType.LF, Context));
            Assert.Equal(loaded, log.GetMD5Hash(Context));

            var comment = log.LogElements.LogElementCol[3].LogItem.Comment;
            comment.Message.PrimitiveValue = "Hands too low";
            Assert.NotEqual(loaded, log.GetMD5Hash(Context));
            comment.Message.PrimitiveValue = "Good hand position";
            Assert.Equal(loaded, log.GetMD5Hash(Context));

            log.LogElements.LogElementCol.Add(LogHelper.CreateCommentLogItem("DEBRIEFVIEWER", "Check the airway", 60000, CorrectnessEnum.NOT_APPLICABLE));
            Assert.NotEqual(loaded, log.GetMD5Hash(Context));
        }

        [Fact]
        public void LogItemsReadAsTextWithTheirArgumentsReporterAndUnit()
        {
            IoC.GetInstance = (service, key) => service == typeof(IEventLibrary) ? new EventLibrary() : null;
            var log = ReadLog(EventLogText);
            var items = log.LogElements.LogElementCol.Select(e => e.LogItem).ToList();
            var scenario = new ScenarioFile();
            scenario.FromXml(File.ReadAllText(TestServer.DataPath("Session", "Scenario.xml")), Context);

            Assert.Equal(new[] { "Phase activated: Main" }, EventLogTextParser.Convert(items[0], scenario));
            Assert.Equal(new[] { "Dana: Good hand position" }, EventLogTextParser.Convert(items[3], scenario, true));
            Assert.Equal(new[] { "Good hand position" }, EventLogTextParser.Convert(items[3], scenario, false));

            var recording = ReadLog("<Log><LogElements><LogElement Id=\"9\" When_msec=\"0\"><LogItem><InstructorFeedback Reporter=\"SimView\">"
                + "<Feedback Lang=\"en\">Recording paused</Feedback></InstructorFeedback></LogItem></LogElement>"
                + "<LogElement Id=\"10\" When_msec=\"9000\"><LogItem><Event EventId=\"Zalrevel.Event.Defib\" Alias=\"Defibrillation\">"
                + "<EventValue>150</EventValue></Event></LogItem></LogElement></LogElements></Log>");
            Assert.Equal(new[] { Dramevan.Shared.AppResources.RecordingPausedCommentText }, EventLogTextParser.Convert(recording.LogElements.LogElementCol[0].LogItem));
            var defibScenario = new ScenarioFile();
            defibScenario.FromXml(File.ReadAllText(TestServer.DataPath("Session", "Scenario.xml")).Replace(
                "<ViewItem IncludeInView=\"true\"><Event sc:Id=\"Zalrevel.Event.Shock\" /></ViewItem>",
                "<ViewItem IncludeInView=\"true\"><IntEvent sc:Id=\"Zalrevel.Event.Defib\" Unit=\" J\" /></ViewItem>"), Context);
            Assert.Equal(new[] { "Defibrillation: 150 J" }, EventLogTextParser.Convert(recording.LogElements.LogElementCol[1].LogItem, defibScenario));
        }

        [Fact]
        public void TheEventsOfANamedGroupAreListedBesideAGroupWithoutAName()
        {
            var scenario = new ScenarioFile();
            scenario.FromXml(File.ReadAllText(TestServer.DataPath("Session", "Scenario.xml")).Replace("<ViewItems>",
                "<ViewItems><ViewItem IncludeInView=\"true\"><Event sc:Id=\"Zalrevel.Event.Defib\" /></ViewItem></ViewItems><ViewItems>"), Context);

            var events = scenario.FilterScenarioEvents("Procedural");

            Assert.Equal(2, events.Count);
        }
    }
}
