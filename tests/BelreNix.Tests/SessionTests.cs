using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using BelreNix.Helpers;
using BelreNix.Model;
using BelreNix.ViewModels;
using Zalrevel.UnifiedLogLib;
using Xunit;

namespace BelreNix.Tests
{
    [Collection("BelreNix")]
    public class SessionTests
    {
        [Fact]
        public void OpenEditSaveAndReadBackAnSsx()
        {
            var ssx = SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 01");

            var parser = SessionFiles.Open(ssx);
            Assert.True(parser.Documents.EventLog.Found);
            Assert.True(parser.Documents.SimulationActivity.Found);
            Assert.Equal(4, parser.LogResult.LogFile.LogElements.LogElementCol.Count);
            Assert.Equal("BLS 01", parser.LogResult.SimulationActivityFile.SimulationName);
            Assert.Equal(3, parser.BlsResult.CompCount);
            Assert.False(parser.CheckIfFilesAreDirty());

            var comment = parser.LogResult.LogFile.LogElements.LogElementCol[1];
            var dialog = parser.LogResult.EditLogItem(comment);
            dialog.DebriefComment = "Hands placed too low";
            dialog.Save();
            Assert.True(parser.CheckIfFilesAreDirty());

            parser.SaveFiles(false);
            Assert.False(parser.CheckIfFilesAreDirty());

            using (var zip = ZipFile.OpenRead(ssx))
            {
                var names = zip.Entries.Select(e => e.FullName).ToList();
                Assert.Contains("EventLog.xml.cy9", names);
                Assert.DoesNotContain("EventLog.xml", names);
            }

            var reopened = SessionFiles.Open(ssx);
            var edited = reopened.LogResult.LogFile.LogElements.LogElementCol.Single(e => e.DebriefComment != null);
            Assert.Equal("Hands placed too low", edited.DebriefComment.PrimitiveValue);
            Assert.Equal(15000, edited.When_msec);
            Assert.False(reopened.CheckIfFilesAreDirty());
        }

        [Fact]
        public void ThePatientPictureIsFoundAmongTheSessionFiles()
        {
            var ssx = SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 09");
            using (var zip = ZipFile.Open(ssx, ZipArchiveMode.Update))
            {
                using (var writer = new StreamWriter(zip.CreateEntry("ScenarioPatient.xml").Open()))
                {
                    writer.Write(new Zalrevel.ScenarioFileLib.ScenarioPatient { Name = "Anne", PictureFile = "patient.png" }.ToXml());
                }
                zip.CreateEntry("patient.png").Open().Dispose();
            }

            var parser = SessionFiles.Open(ssx);

            Assert.True(parser.LogResult.ScenarioPatientFileLoaded);
            Assert.NotNull(parser.LogResult.GetType().GetProperty("ScenarioPatientImage").GetValue(parser.LogResult));
        }

        [Fact]
        public void AddACommentAndDeleteAnEntryThenSave()
        {
            var ssx = SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 05");
            var parser = SessionFiles.Open(ssx);
            var log = parser.LogResult;
            var elements = log.LogFile.LogElements.LogElementCol;

            // as the event log view does: the dialog opens on the entry clicked, the user picks "Comment" and writes it
            LogItemDialogViewModel added = null;
            log.ShowDialogAction = dialog => added = dialog;
            log.AddLogItem(elements[2]);
            var comment = new CommentViewModel(added.CurrentLogItem.LogItem, () => { });
            added.ActivateLogEditItem(comment, false);
            comment.Comment = "Rhythm check too late";
            comment.IsWrongType = true;
            added.Save();

            var feedback = elements.Single(e => e.LogItem.InstructorFeedback != null && e.When_msec == 30000);
            log.EditLogItem(feedback).DeleteCurrentItem();
            parser.SaveFiles(false);

            var saved = SessionFiles.Open(ssx).LogResult.LogFile.LogElements.LogElementCol;
            Assert.Equal(4, saved.Count);
            Assert.DoesNotContain(saved, e => e.LogItem.InstructorFeedback != null && e.When_msec == 30000);
            var written = saved.Single(e => e.LogItem.Comment != null && e.LogItem.Comment.Message.PrimitiveValue == "Rhythm check too late");
            Assert.Equal(Enumerations.CorrectnessEnum.WRONG, written.LogItem.Comment.CommentTypeA);
            Assert.Equal(Enumerations.EditStatusEnum.new_, written.EditStatus);
        }

        [Fact]
        public void SavingADrugNotInTheScenarioKeepsItsConcentration()
        {
            var log = SessionFiles.Open(SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 08")).LogResult;
            var element = log.LogFile.LogElements.LogElementCol[1];
            element.LogItem = new AnyLogItemType { DrugEvent = new DrugEventType { DrugId = "Ketamine", RouteEnumId = "IV", Reporter = "Ann", Role = "", NotInScenario = true, Dose_ISO = 0.005, DoseAndUnit = "5 mg", ConcentrationAndUnit = "10 mg/ml" } };

            log.EditLogItem(element).Save();

            Assert.Equal("10 mg/ml", element.LogItem.DrugEvent.ConcentrationAndUnit);
            Assert.Equal("5 mg", element.LogItem.DrugEvent.DoseAndUnit);
        }

        [Fact]
        public void TheLogFiltersShowTheEssentialsAllEntriesOrTheOriginalLog()
        {
            var log = SessionFiles.Open(SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 04")).LogResult;
            var comment = log.LogFile.LogElements.LogElementCol[1];
            var dialog = log.EditLogItem(comment);
            dialog.LogItemTime = "00:00:20";
            dialog.Save();

            // Basic: events, drugs and comments, and the first and last instructor feedback (recording start and stop)
            log.SelectedLogFilterLevel = LogFilterLevel.Basic;
            Assert.Equal(new[] { 0, 20000, 60000 }, WaitForEntries(log, 3).Select(e => e.When_msec));
            Assert.True(log.LogIsEditable);

            log.SelectedLogFilterLevel = LogFilterLevel.Detailed;
            Assert.Equal(new[] { 0, 20000, 30000, 60000 }, WaitForEntries(log, 4).Select(e => e.When_msec));

            // Original: the log as recorded, before the edit, read only
            log.SelectedLogFilterLevel = LogFilterLevel.Original;
            Assert.Equal(new[] { 0, 15000, 30000, 60000 }, WaitForEntries(log, 4, 15000).Select(e => e.When_msec));
            Assert.False(log.LogIsEditable);
        }

        private static List<LogElementType> WaitForEntries(LogViewModel log, int count, int containing = -1)
        {
            for (var i = 0; i < 100; i++)
            {
                var entries = log.LogEntries;
                if (!log.IsLoading && entries != null && entries.Count == count && (containing < 0 || entries.Any(e => e.When_msec == containing)))
                {
                    return entries;
                }

                Thread.Sleep(50);
            }

            return log.LogEntries;
        }

        [Fact]
        public void ACprOnlySessionGetsAnEventLogBuiltFromItsBlsEvents()
        {
            var parser = SessionFiles.Open(SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 02", "EventLog.xml", "SimulationActivity.xml"));

            Assert.False(parser.Documents.EventLog.Found);
            var log = parser.LogResult.LogFile;
            Assert.Equal("DEBRIEFVIEWER", log.GeneratedBy);
            var events = log.LogElements.LogElementCol.Select(e => e.LogItem.event_.EventId).ToList();
            Assert.Equal("CPR Started", events.First());
            Assert.Contains("ShockDelivered", events);
            Assert.Equal(30000, log.LogElements.LogElementCol.Single(e => e.LogItem.event_.EventId == "ShockDelivered").When_msec);
        }

        [Fact]
        public void TheUnsavedChangesCheckFollowsTheSimulationActivityToo()
        {
            Assert.False(new DebriefViewParser().CheckIfFilesAreDirty());

            var parser = SessionFiles.Open(SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 03"));
            Assert.False(parser.CheckIfFilesAreDirty());
            parser.LogResult.SimulationActivityFile.CourseName = "ALS course";
            Assert.True(parser.CheckIfFilesAreDirty());
        }

        [Fact]
        public void AnEmptyEventLogWithoutASimulationActivityFileGetsTheViewersStartComments()
        {
            var emptyLog = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
                + "<Log Version=\"1\" GeneratedBy=\"SimPad\" SessionDateTime_UTC=\"2024-03-05T09:15:30Z\"><LogElements /></Log>";
            var texts = new Dictionary<string, string> { { "EventLog.xml", emptyLog } };
            var parser = SessionFiles.Open(SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 06", texts, "SimulationActivity.xml"));

            Assert.True(parser.Documents.EventLog.Found);
            var log = parser.LogResult.LogFile;
            Assert.Equal("DEBRIEFVIEWER", log.GeneratedBy);
            Assert.Equal(new[] { 1000, 2000 }, log.LogElements.LogElementCol.Where(e => e.LogItem.Comment != null).Select(e => e.When_msec));
        }

        [Fact]
        public void ACommentWithoutAMessageIsShownOnTheTimelineAndInTheLog()
        {
            var text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Session", "EventLog.xml"));
            text = text.Replace("</LogElements>", "<LogElement Id=\"5\" When_msec=\"45000\" Timestamp=\"133541205750000000\" EditStatus=\"ORIGINAL\" Level=\"1\">"
                + "<LogItem><Comment Reporter=\"Ann\" CommentType=\"WRONG\" /></LogItem></LogElement></LogElements>");
            var parser = SessionFiles.Open(SessionFiles.BuildSsx(SessionFiles.NewFolder(), "BLS 07", new Dictionary<string, string> { { "EventLog.xml", text } }));

            var comment = parser.LogResult.LogFile.LogElements.LogElementCol.Single(e => e.When_msec == 45000);
            Assert.Null(comment.LogItem.Comment.Message);
            Assert.Equal(new[] { "" }, EventLogTextParser.Convert(comment.LogItem));
            Assert.Equal(2, parser.TimeLineResult.EventMarkers.Count);
            Assert.Contains(parser.TimeLineResult.EventMarkers, m => m.IsFeedbackPositive == false);
        }
    }
}
