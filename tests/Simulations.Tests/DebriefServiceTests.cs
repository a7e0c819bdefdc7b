using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Simulations.Tests
{
    public class DebriefServiceTests
    {
        private static readonly SimulationsServer Server = Made.Server;

        internal static byte[] Multipart(params string[] nameAndText)
        {
            var body = new StringBuilder();
            for (int i = 0; i < nameAndText.Length; i += 2)
            {
                body.Append("--XyZ\r\n");
                body.Append("Content-Disposition: form-data; name=\"file" + i + "\"; filename=\"" + nameAndText[i] + "\"\r\n");
                body.Append("Content-Type: text/xml\r\n\r\n");
                body.Append(nameAndText[i + 1]).Append("\r\n");
            }
            body.Append("--XyZ--\r\n");
            return Encoding.UTF8.GetBytes(body.ToString());
        }

        private static KeyValuePair<DateTime, List<string>> Catalog(Guid id)
        {
            return (KeyValuePair<DateTime, List<string>>)Server.Run("Catalog", id);
        }

        private static KeyValuePair<DateTime, string> Read(Guid id, string name)
        {
            return (KeyValuePair<DateTime, string>)Server.Run("ReadFile", id, name);
        }

        [Fact]
        public void CatalogAndFile_ListTheFilesAndReadThemDecryptedWithTheChangeDate()
        {
            var id = Made.Create("Hyperkalemia", "Ned North");
            var catalog = Catalog(id);
            Assert.Contains("EventLog.xml", catalog.Value);
            Assert.Contains("SimulationActivity.xml", catalog.Value);

            var file = Read(id, "EventLog.xml");
            Assert.Equal(catalog.Key, file.Key);
            Assert.Contains("<Person Name=\"Ned North\" />", file.Value);
            // on disk it is encrypted
            var onDisk = ((Dictionary<string, string>)Made.Row(id)["files"])["EventLog.xml.cy9"];
            Assert.DoesNotContain("Ned North", File.ReadAllText(onDisk));
        }

        [Fact]
        public void SaveFiles_StoresTheEditedLogAndReparsesIt_UnlessTheCopyIsStale()
        {
            var id = Made.Create("Hypoglycemia", "Oda Olsen");
            var read = Read(id, "EventLog.xml");
            var edited = read.Value.Replace("Oda Olsen", "Pia Park");
            var newDate = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc);

            var answer = (string)Server.Run("SaveFiles", id, read.Key, newDate, Multipart("EventLog.xml", edited));
            Assert.Equal(newDate.ToString("o"), answer);
            var again = Read(id, "EventLog.xml");
            Assert.Equal(newDate, again.Key);
            Assert.Contains("Pia Park", again.Value);
            // the event log's students are the simulation's participants again, with a role the database has
            Assert.Equal(new[] { "Pia Park/Head nurse" }, (List<string>)Made.Row(id)["participants"]);

            // a copy read before that change is not saved over it
            Server.Run("SaveFiles", id, read.Key, newDate.AddDays(1), Multipart("EventLog.xml", read.Value));
            Assert.Contains("Pia Park", Read(id, "EventLog.xml").Value);
        }

        [Fact]
        public void SaveFiles_RefusesABodyThatIsNoMultipart()
        {
            var id = Made.Create("Hyponatremia", "Quin Quest");
            var read = Read(id, "EventLog.xml");
            Assert.Equal("UnsupportedMediaType The posted file was not recognised.",
                Server.Run("SaveFiles", id, read.Key, DateTime.UtcNow, Encoding.UTF8.GetBytes("<Log />")));
        }

        [Fact]
        public void UploadRootFiles_StoresTheFilesUnderUploads()
        {
            Assert.True((bool)Server.Run("Upload", Multipart("notes.txt", "first", "layout.xml", "<layout />")));
            Assert.Equal("first", File.ReadAllText(Path.Combine(SimulationsServer.Site, "uploads", "notes.txt")));
            Assert.Equal("<layout />", File.ReadAllText(Path.Combine(SimulationsServer.Site, "uploads", "layout.xml")));
        }
    }
}
