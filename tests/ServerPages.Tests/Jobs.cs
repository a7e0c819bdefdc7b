using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Dramevan.Web.ViewModel;
using Unity;

namespace ServerPages.Tests
{
    /// <summary>What the tests do inside the site's domain, through the server's own classes.</summary>
    public static class Jobs
    {
        private static IUnitOfWork UnitOfWork
        {
            get { return Bootstrapper.Container.Resolve<IUnitOfWork>(); }
        }

        private static ISimulationManager SimulationManager
        {
            get { return Bootstrapper.Container.Resolve<ISimulationManager>(); }
        }

        /// <summary>The database, made by its migrations at its first use (with the membership tables).</summary>
        public static void Database()
        {
            UnitOfWork.ServerConfig.Get().ToList();
        }

        /// <summary>The server settings row: SMTP server, working directory, cleanup rule.</summary>
        public static string[] ServerConfig()
        {
            var config = UnitOfWork.ServerConfig.Get().FirstOrDefault();
            return config == null ? null : new[] { config.ServerName, config.SmtpServer, config.WorkingDirectory, config.DeleteDataOlderThan + "/" + config.Days };
        }

        /// <summary>Configuration/ServerSettings behind its licence filter: the form's values.</summary>
        public static string[] ServerSettingsPage()
        {
            var result = (ViewResult)new ConfigurationController(SimulationManager, UnitOfWork).ServerSettings();
            var settings = (ServerSettings)result.Model;
            return new[] { settings.ServerName, settings.SmtpServer, settings.WorkingDirectory, settings.EnableComments.ToString() };
        }

        /// <summary>Configuration/Index behind its licence filter: the view it shows.</summary>
        public static string ConfigurationPage()
        {
            var result = (ViewResult)new ConfigurationController(SimulationManager, UnitOfWork).Index();
            return result.ViewName + "|" + HtmlHelperExtensions.PTZCameraBlackList;
        }

        /// <summary>The devices that are not deleted: name, active, and their "ip" property.</summary>
        public static List<string> Devices()
        {
            return UnitOfWork.Device.Get(x => !x.Deleted, null, "DeviceProperties").ToList()
                .Select(d => d.Id + "|" + d.Name + "|" + d.Active + "|" + d.DeviceProperties.Where(p => p.Tag == "ip").Select(p => p.Value).FirstOrDefault())
                .ToList();
        }

        /// <summary>The device's properties as the edit form posts them: Id, Tag, Value, ReadOnly, Visible, DeviceId.</summary>
        public static List<string[]> DeviceProperties(int id)
        {
            return UnitOfWork.DeviceProperty.Find(p => p.DeviceId == id)
                .Select(p => new[] { p.Id.ToString(), p.Tag, p.Value, p.ReadOnly.ToString(), p.Visible.ToString() }).ToList();
        }

        /// <summary>The stand-in camera, active, its graph loaded; its device id.</summary>
        public static int AddCamera()
        {
            var uow = UnitOfWork;
            var camera = uow.Device.Find(x => x.Name == "Bed camera").FirstOrDefault();
            if (camera == null)
            {
                camera = new Device
                {
                    Name = "Bed camera",
                    Active = true,
                    DeviceProperties = new[] { "type=ipcamera", "brand_name=ipcamera", "mediatype=video", "ip=127.0.0.1" }
                        .Select(p => p.Split('=')).Select(p => new DeviceProperty { Tag = p[0], Value = p[1], Visible = true }).ToList()
                };
                uow.Device.Insert(camera);
                uow.Save();
                SimulationManager.LoadGraphs(false);
            }
            return camera.Id;
        }

        /// <summary>A session whose recording runs (as the simulator starts it through the service).</summary>
        public static Guid StartRecording()
        {
            var service = new DramevanWebservice();
            var id = service.SessionCreate(Guid.NewGuid(), DateTime.UtcNow.ToFileTimeUtc(), false, "simulator", "instructor", "");
            SimulationManager.StartRecording(id);
            return id;
        }

        /// <summary>Adds the event log and closes the session; the event log as the simulation keeps it.</summary>
        public static string CloseSession(Guid id, string eventLog)
        {
            var service = new DramevanWebservice();
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(eventLog)))
                service.SessionAddFile(id, "EventLog.xml", stream);
            service.SessionClose(id);
            using (var reader = new StreamReader(new DebriefViewerService().GetSimulationActivityFile(id, "EventLog.xml", false)))
                return reader.ReadToEnd();
        }

        /// <summary>Simulation rows with the given ages (hours), active and favourite flags; their ids.</summary>
        public static List<Guid> AddSimulations(double[] ageHours, bool[] active, bool[] favorite)
        {
            var uow = UnitOfWork;
            var ids = new List<Guid>();
            for (int i = 0; i < ageHours.Length; i++)
            {
                var simulation = new Simulation
                {
                    Id = Guid.NewGuid(),
                    Name = "Cleanup " + i,
                    Active = active[i],
                    Favorite = favorite[i],
                    Created = DateTime.UtcNow.AddHours(-ageHours[i])
                };
                uow.Simulation.Insert(simulation);
                ids.Add(simulation.Id);
            }
            uow.Save();
            return ids;
        }

        public static List<Guid> SimulationIds()
        {
            return UnitOfWork.Simulation.GetAll().Select(s => s.Id).ToList();
        }

        /// <summary>One backup of the database file now (DatabaseHelper's timer job); the backups folder.</summary>
        public static string BackupDatabase()
        {
            using (var helper = new DatabaseHelper(3600))
            {
                helper.BackupDatabase(null);
                // the helper starts its timer on a thread of its own; Dispose stops that timer, so it must exist first
                ((System.Threading.Thread)typeof(DatabaseHelper).GetField("_activeThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(helper)).Join();
            }
            return Path.Combine(System.Configuration.ConfigurationManager.AppSettings["pathToSaveFiles"], "DB Backups");
        }

        public static string DatabaseFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "dramevan.sdf");
        }

        /// <summary>DebriefViewerService's EcoHub calls as the debrief client makes them: is the session's SSX uploaded; upload.</summary>
        public static string[] EcoHubUpload(string ssxPath, string sessionId)
        {
            var service = new DebriefViewerService();
            var before = service.IsSsxFileUploadedToEcoHub(ssxPath);
            var uploaded = service.UploadSsxToEcoHub(null, sessionId);
            var after = service.IsSsxFileUploadedToEcoHub(ssxPath);
            return new[] { before == null ? "none" : before.Tag, uploaded.ToString(), after == null ? "none" : after.Tag + "|" + after.UpdateUrl };
        }

        public static List<string> EcoHubUsers(string usersUrl)
        {
            return new DebriefViewerService().GetEcoHubUsers(usersUrl).CourseUsers.Select(u => u.Id + "=" + u.Name).ToList();
        }
    }
}
