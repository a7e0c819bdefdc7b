using System.IO;
using System.IO.Compression;
using System.Linq;
using BelreNix.Helpers;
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
            Assert.Equal(3, parser.LogResult.LogFile.LogElements.LogElementCol.Count);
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
    }
}
