using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static ServerPages.Tests.Site;

namespace ServerPages.Tests
{
    /// <summary>The status page, the cleanup of old simulations and fragments, the database backup.</summary>
    public class MaintenanceTests
    {
        [Fact]
        public void StatusPage_ListsSimulationsAndFiles()
        {
            SaveSettings(PagesServer.Simulations);
            var ids = (List<Guid>)Server.Run("AddSimulations", new[] { 2.0 }, new[] { true }, new[] { false });
            File.WriteAllText(Path.Combine(PagesServer.Simulations, "status-probe.txt"), "x");

            var page = Server.Get("Status", Admin);
            Assert.Equal(200, page.Status);
            Assert.Contains("<td>" + ids[0] + "</td><td>Cleanup 0</td>", page.Text);
            Assert.Contains(Path.Combine(PagesServer.Simulations, "status-probe.txt"), page.Text);
            Assert.StartsWith("/", Server.Get("Status", null).Headers["Location"]);
        }

        [Fact]
        public void Cleanup_DeletesOldFragmentsAndExpiredSimulations()
        {
            SaveSettings(PagesServer.Simulations, 30);
            // ages in hours: an old fragment, a new fragment, an expired simulation, an expired favourite, a recent simulation
            var ids = (List<Guid>)Server.Run("AddSimulations",
                new[] { 49.0, 47.0, 31 * 24.0, 31 * 24.0, 24.0 },
                new[] { false, false, true, true, true },
                new[] { false, false, false, true, false });

            Assert.Equal(200, Server.Get("Cleanup/Cleanup", Admin).Status);
            List<Guid> left = null;
            for (int i = 0; i < 60; i++)
            {
                left = (List<Guid>)Server.Run("SimulationIds");
                if (!left.Contains(ids[0]) && !left.Contains(ids[2]))
                    break;
                Thread.Sleep(500);
            }
            Assert.DoesNotContain(ids[0], left);
            Assert.Contains(ids[1], left);
            Assert.DoesNotContain(ids[2], left);
            Assert.Contains(ids[3], left);
            Assert.Contains(ids[4], left);
        }

        [Fact]
        public void DatabaseUpdatePage_ListsTheAppliedMigrations()
        {
            Assert.Equal("false", Json(Server.Get("UpdateDatabase/HaveUpdates", null).Text, "HaveUpdates"));
            var page = Server.Get("UpdateDatabase", Admin).Text;
            Assert.Contains("_EnableAudioCapture</li>", page);
            Assert.Contains("Pending migrations (0)", page);
        }

        [Fact]
        public void DatabaseBackup_CopiesTheDatabaseFile()
        {
            var folder = (string)Server.Run("BackupDatabase");
            var backup = Directory.GetFiles(folder, "*_dramevan.sdf").OrderBy(f => f).Last();
            var database = (string)Server.Run("DatabaseFile");
            Assert.Equal("SQLite format 3", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(backup), 0, 15));
            Assert.Equal(new FileInfo(database).Length, new FileInfo(backup).Length);
        }

        [Fact]
        public void ServerConfigPage_ForAdministratorsOnly()
        {
            Assert.Equal("/", Server.Get("Debug/ServerConfig", null).Headers["Location"]);
            Assert.Equal("/", Server.Get("Debug/ServerConfig", User("ivo", "Instructor")).Headers["Location"]);
            Assert.Equal(200, Server.Get("Debug/ServerConfig", Admin).Status);
        }
    }
}
