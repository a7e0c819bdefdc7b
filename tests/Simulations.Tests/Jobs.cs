using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web.Mvc;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Unity;
using Webdiyer.WebControls.Mvc;

namespace Simulations.Tests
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

        /// <summary>The stand-in camera and the PC audio capture (as the device page adds it), active, their graphs loaded; the camera's device id.</summary>
        public static int AddCamera()
        {
            var uow = UnitOfWork;
            var camera = uow.Device.Find(x => x.Name == "Bed camera").FirstOrDefault();
            if (camera == null)
            {
                camera = Device("Bed camera", "type=ipcamera", "brand_name=ipcamera", "mediatype=video", "ip=127.0.0.1");
                uow.Device.Insert(camera);
                uow.Save();
                new Dramevan.Web.Helpers.DeviceCreator.AudioCaptureCreator(uow, new Dramevan.Web.ViewModel.SelectedDeviceModel { DeviceType = "audiocapture" }).CreateDevice();
                SimulationManager.LoadGraphs(false);
            }
            return camera.Id;
        }

        private static Device Device(string name, params string[] properties)
        {
            return new Device
            {
                Name = name,
                Active = true,
                DeviceProperties = properties.Select(p => p.Split('=')).Select(p => new DeviceProperty { Tag = p[0], Value = p[1], Visible = true }).ToList()
            };
        }

        /// <summary>
        /// A session as the simulator runs it through the service: create, (record the camera for some seconds), add the
        /// event log of the scenario with its student and instructor, close.
        /// </summary>
        public static Guid CreateSimulation(string eventLogTemplate, string scenario, string student, string instructor, string manikin, int recordSeconds, byte[] snapshot)
        {
            var service = new DramevanWebservice();
            var id = service.SessionCreate(Guid.NewGuid(), DateTime.UtcNow.ToFileTimeUtc(), false, "simulator", instructor, "");
            if (recordSeconds > 0)
            {
                SimulationManager.StartRecording(id);
                Thread.Sleep(TimeSpan.FromSeconds(recordSeconds));
            }
            var log = eventLogTemplate.Replace("{scenario}", scenario).Replace("{student}", student)
                .Replace("{instructor}", instructor).Replace("{manikin}", manikin);
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(log)))
                service.SessionAddFile(id, "EventLog.xml", stream);
            if (snapshot != null)
                service.SessionAddFile(id, "Snapshot.jpeg", new MemoryStream(snapshot));
            service.SessionClose(id);
            return id;
        }

        /// <summary>Simulation/Index (behind its licence filter): the names on the page and the number of pages.</summary>
        public static KeyValuePair<List<string>, int> List(int? page, string query)
        {
            var result = (ViewResult)new SimulationController(UnitOfWork).Index(page, query);
            var list = (PagedList<Simulation>)result.Model;
            return new KeyValuePair<List<string>, int>(list.Select(s => s.Name).ToList(), list.TotalPageCount);
        }

        /// <summary>Simulation/Details (behind its licence filter): the simulation shown.</summary>
        public static string Details(Guid id)
        {
            var result = (ViewResult)new SimulationController(UnitOfWork).Details(id);
            return ((Simulation)result.Model).Name;
        }

        /// <summary>SimViewer/Open (behind its licence filters): the .ssx the viewer then shows, its path kept as the session file.</summary>
        public static void Open(string filename)
        {
            ((SimViewerController)DependencyResolver.Current.GetService(typeof(SimViewerController))).Open(filename);
        }

        /// <summary>The simulation's row: favourite flag, participants with their roles, file and recording paths.</summary>
        public static Dictionary<string, object> Row(Guid id)
        {
            var simulation = UnitOfWork.Simulation.Get(x => x.Id == id, null, "Files", "Recordings", "Participants.ParticipantRole", "Instructors").SingleOrDefault();
            if (simulation == null)
                return null;
            return new Dictionary<string, object>
            {
                { "name", simulation.Name },
                { "favorite", simulation.Favorite },
                { "participants", simulation.Participants.Select(p => p.Name + "/" + p.ParticipantRole.RoleName).ToList() },
                { "files", simulation.Files.GroupBy(f => f.OrgPath).ToDictionary(g => g.Key, g => g.First().ServerPath) },
                { "recordings", simulation.Recordings.Select(r => r.PathAndFilename).ToList() },
                { "audio", simulation.Recordings.Where(r => r.Type == "Audio").Select(r => r.Id + " " + r.PathAndFilename).SingleOrDefault() },
                { "cameraRecordings", simulation.Recordings.Count(r => r.Type == "video") }
            };
        }

        public static string SimulationToken(Guid id)
        {
            return Dramevan.Web.Helpers.SimulationManager.GetSimulationToken(id.ToString());
        }

        /// <summary>Removes a recording folder of the simulation from disk, as when the disk holding it is gone.</summary>
        public static void RemoveFolder(Guid id)
        {
            Directory.Delete(Path.Combine(SiteConfiguration.WorkingDirectory(UnitOfWork), id.ToString()), true);
        }

        public static bool FolderExists(Guid id)
        {
            return Directory.Exists(Path.Combine(SiteConfiguration.WorkingDirectory(UnitOfWork), id.ToString()));
        }

        /// <summary>The debrief service's catalog of a simulation: its change date and file names.</summary>
        public static KeyValuePair<DateTime, List<string>> Catalog(Guid id)
        {
            var catalog = new DebriefViewerService().GetSimulationActivityCatalog(id);
            return new KeyValuePair<DateTime, List<string>>(catalog.ChangeDate, catalog.PathAndFileNames.ToList());
        }

        /// <summary>One file through the debrief service: the date of its header and its text.</summary>
        public static KeyValuePair<DateTime, string> ReadFile(Guid id, string name)
        {
            var stream = new DebriefViewerService().GetSimulationActivityFile(id, name, false);
            var data = new MemoryStream();
            stream.CopyTo(data);
            data.Position = 0;
            var date = SimulationFileStreamHelper.ExtractFileDate(data);
            var text = new StreamReader(SimulationFileStreamHelper.ExtractFile(data)).ReadToEnd();
            return new KeyValuePair<DateTime, string>(date, text);
        }

        /// <summary>Saves edited files (a multipart body) through the debrief service; the date its answer carries, or the fault.</summary>
        public static string SaveFiles(Guid id, DateTime changeDate, DateTime newDate, byte[] multipart)
        {
            try
            {
                var answer = new DebriefViewerService().PutSimulationActivityFiles(id, null, changeDate, newDate, new MemoryStream(multipart));
                return SimulationFileStreamHelper.ExtractFileDate(answer).ToString("o");
            }
            catch (System.ServiceModel.Web.WebFaultException<Dramevan.Web.JsonModel.WebFaultExceptionMessage> e)
            {
                return e.StatusCode + " " + e.Detail.Message;
            }
        }

        public static bool Upload(byte[] multipart)
        {
            return new DebriefViewerService().UploadRootFiles(new MemoryStream(multipart));
        }
    }
}
