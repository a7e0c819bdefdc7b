using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web;
using Dramevan.Web.Helpers;
using Unity;

namespace Recording.Tests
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

        /// <summary>A stand-in camera and the PC audio capture, active; the graphs are loaded. Returns the camera's id.</summary>
        public static int AddDevices()
        {
            var uow = UnitOfWork;
            var existing = uow.Device.Find(x => x.Name == "Bed camera").FirstOrDefault();
            if (existing != null)
                return existing.Id;
            var camera = Device("Bed camera", "type=ipcamera", "brand_name=ipcamera", "mediatype=video", "ip=127.0.0.1", "resolution=800x450", "fps=25");
            uow.Device.Insert(camera);
            uow.Device.Insert(Device("PC audio", "type=audiocapture", "brand_name=audiocapture", "mediatype=audio",
                "audio_capture_device=Audio output", "stereo_mode=stereo"));
            uow.Save();
            SimulationManager.LoadGraphs(false);
            return camera.Id;
        }

        private static Device Device(string name, params string[] properties)
        {
            return new Device
            {
                Name = name,
                Active = true,
                DeviceProperties = properties.Select(p => p.Split(new[] { '=' }, 2))
                    .Select(p => new DeviceProperty { Tag = p[0], Value = p[1], Visible = true }).ToList()
            };
        }

        /// <summary>
        /// A session as the simulator runs it through the service: create, start recording (refused without a licence:
        /// the recording then begins behind that check, on the simulation manager), add the event log, stop, close.
        /// </summary>
        public static Dictionary<string, object> RecordSession(int seconds)
        {
            var service = new DramevanWebservice();
            var result = new Dictionary<string, object>();
            var caller = Guid.NewGuid();
            var id = service.SessionCreate(caller, DateTime.UtcNow.ToFileTimeUtc(), true, "simulator", "instructor", "");
            result["id"] = id;

            service.SessionRecord(id, "start", -1);
            result["recordingWithoutLicence"] = SimulationManager.IsRecording;

            SimulationManager.StartRecording(id);
            result["recording"] = SimulationManager.IsRecording;
            var status = service.GetStatus(null);
            result["statusWhileRecording"] = status.IsRecording && status.IsSimulationRunning && status.SimulationId == id && status.CallerId == caller;
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            // a comment of an instructor during the recording (as CommentsHub.Send stores it)
            SimulationManager.AddCommentToSimulation(new Comment
            {
                ClientId = Guid.NewGuid(), ClientName = "Instructor", Created = DateTime.UtcNow, SimulationId = id, Status = "good",
                Text = "Compressions started", CommentSubmittedMilliseconds = 1500
            });
            result["comments"] = SimulationManager.GetSimulationComments().Select(c => c.Text).ToList();
            using (var log = new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<Log GeneratedBy=\"test\" />")))
                service.SessionAddFile(id, "ScenarioNotes.txt", log);
            service.SessionRecord(id, "stop", -1);
            result["recordingAfterStop"] = SimulationManager.IsRecording;
            service.SessionClose(id);
            result["sessionActive"] = SimulationManager.IsSessionActive;

            var simulation = UnitOfWork.Simulation.Get(x => x.Id == id, null, "Files", "Recordings").Single();
            result["active"] = simulation.Active;
            result["recordings"] = simulation.Recordings.Select(r => new[] { r.Id.ToString(), r.Type, r.PathAndFilename, r.EndTime.HasValue.ToString() }).ToList();
            result["files"] = simulation.Files.Select(f => new[] { f.OrgPath, f.ServerPath }).ToList();
            using (var log = new StreamReader(Protect.ReadSimulationFileFromFile(simulation.Files.Single(f => f.OrgPath == "EventLog.xml.cy9").ServerPath)))
                result["eventLog"] = log.ReadToEnd();
            return result;
        }

        /// <summary>A session created through the service with its recording started; its id.</summary>
        public static Guid StartRecording()
        {
            var id = new DramevanWebservice().SessionCreate(Guid.NewGuid(), DateTime.UtcNow.ToFileTimeUtc(), false, "simulator", "instructor", "");
            SimulationManager.StartRecording(id);
            return id;
        }

        public static void CloseSession(Guid id)
        {
            new DramevanWebservice().SessionClose(id);
        }

        /// <summary>The first error a call raises (its type and message), or null.</summary>
        public static string Fault(string call, Guid id)
        {
            try
            {
                switch (call)
                {
                    case "create": SimulationManager.SessionCreate(); SimulationManager.SessionCreate(); break;
                    case "startTwice": SimulationManager.StartRecording(id); SimulationManager.StartRecording(id); break;
                    case "closeOther": SimulationManager.SessionClose(Guid.NewGuid()); break;
                    case "closeNone": SimulationManager.SessionClose(id); break;
                    case "recordUnknownCommand": new DramevanWebservice().SessionRecord(id, "pause", -1); break;
                }
                return null;
            }
            catch (System.ServiceModel.Web.WebFaultException<Dramevan.Web.JsonModel.WebFaultExceptionMessage> e)
            {
                return e.StatusCode + " " + e.Detail.Id;
            }
            catch (Exception e)
            {
                return e.GetType().Name + " " + e.Message;
            }
            finally
            {
                if (SimulationManager.IsSessionActive)
                    SimulationManager.SessionClose(SimulationManager.GetSimulationId(), true);
            }
        }

        /// <summary>The files of a simulation: name and place on disk.</summary>
        public static List<string[]> Files(Guid id)
        {
            return UnitOfWork.Simulation.Get(x => x.Id == id, null, "Files").Single().Files.Select(f => new[] { f.OrgPath, f.ServerPath }).ToList();
        }

        public static Guid CurrentSession()
        {
            return SimulationManager.CurrentOrCreateSimulation();
        }

        /// <summary>about, keepalive and getstatus through the service.</summary>
        public static Dictionary<string, object> ServiceCalls()
        {
            var service = new DramevanWebservice();
            var result = new Dictionary<string, object>();
            var about = service.About();
            result["name"] = about.SimViewerName;
            result["build"] = about.BuildVersion;
            service.KeepAlive();
            var status = service.GetStatus("ErrorsOnly");
            result["errorsOnly"] = status.Devices.Count;
            status = service.GetStatus(null);
            result["devices"] = status.Devices.Select(d => d.Name).ToList();
            return result;
        }

        /// <summary>What the services' error handler answers for an exception: status, content type, fault id and message.</summary>
        public static string[] ErrorAnswer(bool webFault)
        {
            Exception error = webFault
                ? new System.ServiceModel.Web.WebFaultException<Dramevan.Web.JsonModel.WebFaultExceptionMessage>(
                    new Dramevan.Web.JsonModel.WebFaultExceptionMessage { Id = WebFaultExceptions.NoActiveSession, Message = "no session" }, System.Net.HttpStatusCode.Conflict)
                : new ApplicationException("Unknown command.");
            var handler = new Dramevan.Web.Service.ErrorHandler();
            handler.HandleError(error);
            System.ServiceModel.Channels.Message fault = null;
            handler.ProvideFault(error, System.ServiceModel.Channels.MessageVersion.None, ref fault);
            var response = (System.ServiceModel.Channels.HttpResponseMessageProperty)fault.Properties[System.ServiceModel.Channels.HttpResponseMessageProperty.Name];
            var detail = fault.GetBody<Dramevan.Web.JsonModel.WebFaultExceptionMessage>(
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Dramevan.Web.JsonModel.WebFaultExceptionMessage)));
            return new[] { ((int)response.StatusCode).ToString(), response.Headers[System.Net.HttpResponseHeader.ContentType], detail.Id.ToString(), detail.Message };
        }

        /// <summary>Gives the directory's stand-in USB webcam a type (as the directory gives a device of a class it does not know); its id.</summary>
        public static string SetUsbCameraType(DirectoryLib.DirectoryType type)
        {
            var directory = Bootstrapper.Container.Resolve<DirectoryLib.IDirectoryService>();
            var camera = directory.GetDevice("multimedia://device/usb/video/0");
            camera.Type = type;
            return camera.Id;
        }

        /// <summary>A user's layouts through the service: one chosen, the other never chosen.</summary>
        public static Guid[] Layouts(string username, Guid live)
        {
            var service = new DramevanWebservice();
            service.PutSelectedLayout(username, live.ToString(), "Viewer");
            return new[] { service.GetSelectedLayout(username, "Viewer"), service.GetSelectedLayout(username, "Debrief") };
        }
    }
}
