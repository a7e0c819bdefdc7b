using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.IO;
using System.Linq;
using System.Web.Security;
using Roles = Dramevan.Poco.Roles;
using Dramevan.Poco;
using Dramevan.Repositories;
using Dramevan.Repositories.Migrations;
using Xunit;
using File = Dramevan.Poco.File;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Database.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void FirstStartCreatesTheDatabaseAndSeedsIt() { HostedServer.Run(nameof(DatabaseJobs.FirstStart)); }

        [Fact]
        public void SimulationWithFilesAndRecordingsIsSavedAndReadBackWithIncludes() { HostedServer.Run(nameof(DatabaseJobs.SaveAndReadSimulation)); }

        [Fact]
        public void UpdateDatabaseListsAndAppliesThePendingMigrations() { HostedServer.Run(nameof(DatabaseJobs.UpdateDatabase)); }
    }

    // The jobs, run in the server's application domain (see HostedServer).
    public static class DatabaseJobs
    {
        public static void FirstStart(string dataDirectory)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                Assert.Equal(new[] { "Head nurse", "Physician", "Assisting nurse " }, unitOfWork.ParticipantRole.GetAll().Select(r => r.RoleName));
                var templates = unitOfWork.DeviceTemplate.GetAll("DeviceProperties.DevicePropertyOptionValues");
                Assert.Equal(new[] { "IP Camera", "Patient Monitor", "Web Cam", "Analog Camera", "Microphone" }, templates.Select(t => t.Name));
                var fps = templates[1].DeviceProperties.Single(p => p.Tag == "fps");
                Assert.Equal(5, fps.DevicePropertyOptionValues.Count);
            }
            // ChangeRoleFromAdminToAdministrator ran against the membership store
            Assert.Equal(new[] { "Administrator", "Instructor", "User" }, System.Web.Security.Roles.GetAllRoles());
            // the first user (AccountController.CreateUser) lives in the same file
            Membership.CreateUser("admin", "secret1", "admin@127.0.0.1");
            System.Web.Security.Roles.AddUserToRole("admin", Roles.Admin);
            Assert.True(Membership.ValidateUser("admin", "secret1"));
            Assert.False(Membership.ValidateUser("admin", "secret2"));
            Assert.True(System.Web.Security.Roles.IsUserInRole("admin", Roles.Admin));
            Assert.True(System.IO.File.Exists(Path.Combine(dataDirectory, "dramevan.sdf")));
            Assert.Empty(new DbMigrator(new Configuration()).GetPendingMigrations());

            // a second start seeds nothing twice
            using (var context = new DramevanContext())
                context.Database.Initialize(true);
            using (var unitOfWork = new UnitOfWork())
                Assert.Equal(5, unitOfWork.DeviceTemplate.GetAll().Count);
        }

        public static void SaveAndReadSimulation(string dataDirectory)
        {
            var id = Guid.NewGuid();
            var start = new DateTime(2019, 2, 8, 14, 49, 25, 123);
            using (var unitOfWork = new UnitOfWork())
            {
                var camera = new Device { Name = "Web cam", Active = true, DeviceProperties = new List<DeviceProperty> { new DeviceProperty { Tag = "type", Value = "WebCam" } } };
                unitOfWork.Device.Insert(camera);
                unitOfWork.Simulation.Insert(new Simulation
                {
                    Id = id, Name = "CPR - Paul Allen", Active = true, Created = start, SimTypeName = "SimMan 3G",
                    Files = new List<File> { new File { OrgPath = "EventLog.xml", ServerPath = "/srv/a/EventLog.xml", Created = start, Updated = start } },
                    Recordings = new List<Recording> { new Recording { Id = Guid.NewGuid(), Device = camera, Type = "video", StartTime = start, PathAndFilename = "/srv/a/1.dramevan" } },
                    Participants = new List<Participant> { new Participant { Name = "Lance Reddick", ParticipantRoleId = 2 } },
                    Instructors = new List<Instructor> { new Instructor { Name = "Gilliam Seth" } }
                });
                unitOfWork.Simulation.Insert(new Simulation { Id = Guid.NewGuid(), Name = "Asystole", Active = true, Created = start.AddDays(-1) });
                unitOfWork.Save();
            }

            using (var unitOfWork = new UnitOfWork())
            {
                var simulation = unitOfWork.Simulation.Get(x => x.Id == id, null, "Files", "Recordings.Device.DeviceProperties").SingleOrDefault();
                Assert.Equal("CPR - Paul Allen", simulation.Name);
                Assert.Equal(start, simulation.Created);
                Assert.Equal("/srv/a/EventLog.xml", simulation.Files.Single().ServerPath);
                var recording = simulation.Recordings.Single();
                Assert.Null(recording.EndTime);
                Assert.Equal("WebCam", recording.Device.DeviceProperties.Single().Value);

                // the list page: active ones, newest first, a page at a time; its search is case-insensitive, as in SQL CE
                var secondPage = unitOfWork.Simulation.Get(x => x.Active == true, x => x.OrderByDescending(y => y.Created), "Participants", "Instructors").Skip(1).Take(1).ToList();
                Assert.Equal("Asystole", secondPage.Single().Name);
                var found = unitOfWork.Simulation.Get(x => x.Active == true && x.Participants.Any(p => p.Name.Contains("reddick")),
                    x => x.OrderByDescending(y => y.Created), "Participants", "Instructors").ToList();
                Assert.Equal("Gilliam Seth", found.Single().Instructors.Single().Name);
                Assert.Equal(2, unitOfWork.Simulation.Get().Count());

                simulation.Favorite = true;
                unitOfWork.Simulation.Update(simulation);
                unitOfWork.Save();
            }

            using (var unitOfWork = new UnitOfWork())
            {
                Assert.True(unitOfWork.Simulation.Get(x => x.Id == id).Single().Favorite);
                // as SimulationController deletes: the instructors first, then the simulation
                var simulation = unitOfWork.Simulation.Get(x => x.Id == id, null, "Instructors").Single();
                simulation.Instructors.ToList().ForEach(x => unitOfWork.Instructor.Delete(x.Id));
                unitOfWork.Simulation.Delete(simulation);
                unitOfWork.Save();
                // the database cascades the delete to the rows that were not loaded
                Assert.Empty(unitOfWork.Files.GetAllNoTracking());
                Assert.Empty(unitOfWork.Recordings.GetAllNoTracking());
                Assert.Empty(unitOfWork.Participant.GetAllNoTracking());
            }
        }

        public static void UpdateDatabase(string dataDirectory)
        {
            // the migrator of UpdateDatabaseController, on a database of 2012 (before ChangedMonthToDay)
            var migrator = new DbMigrator(new Configuration());
            migrator.Update("ChangeRoleFromAdminToAdministrator");

            Assert.Equal(new[] { "201207030000000_InitialCreate", "201207031345581_ChangeRoleFromAdminToAdministrator" }, migrator.GetDatabaseMigrations().OrderBy(m => m));
            Assert.Equal(new[] { "201207040954434_ChangedMonthToDay", "201902081449253_EnableAudioCapture" }, migrator.GetPendingMigrations());

            foreach (var migration in migrator.GetPendingMigrations().ToList())
                migrator.Update(migration);

            Assert.Empty(migrator.GetPendingMigrations());
            using (var unitOfWork = new UnitOfWork())
            {
                unitOfWork.ServerConfig.Insert(new ServerConfig { ServerName = "SimView", Days = 30, EnableAudioCapture = true });
                unitOfWork.Save();
                Assert.True(unitOfWork.ServerConfig.Get().Single().EnableAudioCapture);
            }
        }
    }
}
