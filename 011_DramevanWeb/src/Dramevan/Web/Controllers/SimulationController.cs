/*
 * Serves the pages and AJAX endpoints for recorded simulations: paged and searchable lists,
 * details, disk checks, deletion, favorites, share links, snapshots, audio streaming and export.
 * Export takes two requests. The POST Export action stores a ResponseWorker in the static _workers
 * map under a new session id, which it returns in the Session-id header. For a device export it
 * also builds the MOV writer at once, while a timer writes keep-alive spaces to the unbuffered
 * response. ExportDownload then finds the worker by that id, streams either the .ssx zip or the
 * MOV, and removes the entry; every access to the shared map is made under a lock on the map.
 */
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Auth;
using Dramevan.Web.Cleanup;
using Dramevan.Web.Filters;
using Dramevan.Web.Helpers;
using Dramevan.Web.Helpers.VideoWriter;
using Dramevan.Web.Helpers.Zip;
using Dramevan.Web.ViewModel;
using ICSharpCode.SharpZipLib.Zip;
using Unity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Mvc;
using Webdiyer.WebControls.Mvc;
using System.Data.Entity;

namespace Dramevan.Web.Controllers
{
    [Internationalization]
    public class SimulationController : Controller
    {
        /// <summary>
        /// Injected through the constructor. All repository reads and the favorite save go through
        /// it.
        /// </summary>
        private Repositories.Interfaces.IUnitOfWork _unitOfWork;

        /// <summary>
        /// On the list actions, the nullable id route value is the page index and defaults to
        /// PageStart. Each page holds PageSize (9) simulations.
        /// </summary>
        private const int PageStart = 0;
        private const int PageSize = 9;

        /// <summary>
        /// Holds one export between the POST that starts it and the ExportDownload that delivers
        /// it. exportSelect is "ssx" or a device id as text, id is the simulation, and writer stays
        /// null for ssx exports.
        /// </summary>
        protected class ResponseWorker
        {
            public string exportSelect;
            public Guid id;
            public ExportVideoWriter writer;
        }

        /// <summary>
        /// Static, so it is shared by every request and controller instance. An entry is removed
        /// when Export fails or when ExportDownload finishes.
        /// </summary>
        protected static Dictionary<Guid, ResponseWorker> _workers = new Dictionary<Guid, ResponseWorker>();

        /// <summary>
        /// Windows psapi call that trims the working set of the process whose handle is passed.
        /// Details calls it on the current process.
        /// </summary>
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        public SimulationController(Repositories.Interfaces.IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// With an empty query, lists active simulations newest first. Participants and Instructors
        /// are loaded with each simulation for the view.
        /// </summary>
        [UpdateDatabaseFilter]
        [AuthorizeHardware]
        public ActionResult Index(int? id, string query)
        {
            PagedList<Poco.Simulation> list;

            if (string.IsNullOrEmpty(query))
            {
                list = _unitOfWork.Simulation.Get(x => x.Active == true, x => x.OrderByDescending(y => y.Created), "Participants", "Instructors").ToPagedList(id ?? PageStart, PageSize);
            }
            else
            {
                // Keeps active simulations where the query is a substring of the description,
                // name, course, class, scenario or sim type name, or of any instructor or
                // participant name.
                list = _unitOfWork.Simulation.Get(x =>
                    (x.Description.Contains(query) || x.Name.Contains(query) || x.CourseName.Contains(query) ||
                    x.ClassName.Contains(query) || x.ScenarioName.Contains(query) || x.Instructors.Any(p => p.Name.Contains(query)) ||
                        x.Participants.Any(p => p.Name.Contains(query)) || x.SimTypeName.Contains(query)) && x.Active == true, x => x.OrderByDescending(y => y.Created), "Participants", "Instructors")
                    .ToPagedList(id ?? PageStart, PageSize);
            }
            return View(list);
        }

        public ActionResult AdvancedSearch(int? id)
        {
            var simulationForm = new SimulationForm();
            // Shows an empty search form over all active simulations, newest first, paged in the
            // same way as Index.
            simulationForm.Simulations = _unitOfWork.Simulation.Get(x => x.Active == true, null, "Participants", "Instructors").OrderByDescending(x => x.Created).ToPagedList(id ?? PageStart, PageSize);
            return View(simulationForm);
        }

        [DramevanAuthorize]
        [AuthorizeHardware]
        public ActionResult Details(Guid? id)
        {
            var simulation = new Poco.Simulation();
            simulation = _unitOfWork.Simulation.Get(x => x.Id == id).FirstOrDefault();
            // Trims the working set after loading. The view receives null when no simulation has
            // this id.
            EmptyWorkingSet(System.Diagnostics.Process.GetCurrentProcess().Handle);
            return View(simulation);
        }

        [HttpPost]
        public ActionResult AdvancedSearch(int? id, SimulationForm simulationForm)
        {
            // DoSearch filters the active, newest-first simulations using the posted criteria. The
            // result replaces the form's Simulations, so the view shows the criteria and the
            // results together.
            Helpers.SearchQuery.SearchQueryBuilder queryBuilder = new Helpers.SearchQuery.SearchQueryBuilder(simulationForm);
            simulationForm.Simulations = queryBuilder.DoSearch(_unitOfWork.Simulation.Get(x => x.Active == true, null, "Participants", "Instructors").OrderByDescending(x => x.Created)).ToPagedList(id ?? PageStart, PageSize);
            return View(simulationForm);
        }

        /// <summary>
        /// Verify that files and recordings attached to the simulation is still accessible from the disk (This request is ajaxified).
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult Verify(Guid? id)
        {
            // Only the parent folder of each path is tested, so a file missing from an existing
            // folder still counts as present. For example, D:\sims\a\x.jpg passes as long as
            // D:\sims\a exists. The first missing folder ends the check with false, and recordings
            // are checked only when every file folder exists.
            var simulation = new Poco.Simulation();
            simulation = _unitOfWork.Simulation.Get(x => x.Id == id, null, "Files", "Recordings").SingleOrDefault();
            bool allFilesExists = true;
            foreach (var file in simulation.Files)
            {
                if (!Directory.Exists(Path.GetDirectoryName(file.ServerPath)))
                {
                    allFilesExists = false;
                    break;
                }
            }

            if (allFilesExists)
            {
                foreach (var recording in simulation.Recordings)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(recording.PathAndFilename)))
                    {
                        allFilesExists = false;
                        break;
                    }
                }
            }
            return Json(new { existingFiles = allFilesExists }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult Delete(Guid id)
        {
            // Deletion is done by CleanupHandler; the user then returns to the list.
            CleanupHandler.DeleteSimulation(id);
            return RedirectToAction("Index");
        }

        public ActionResult Export(Guid id)
        {
            // Builds the export choices as a map from device id to device name, with one entry per
            // device that has recordings. Devices whose "type" property is mic or audiocapture are
            // left out.
            Poco.Simulation simulation = _unitOfWork.Simulation.Get(x => x.Id == id, null, "Recordings.Device.DeviceProperties").SingleOrDefault();
            var devices = new Dictionary<int, string>();
            foreach (Poco.Recording recording in simulation.Recordings)
            {
                // The key check keeps one entry per device even when a device has many recordings.
                if (!devices.ContainsKey(recording.Device.Id))
                {
                    //do not add mic devices
                    if (!new[] { "mic", "audiocapture" }.Contains(recording.Device.DeviceProperties.Where(x => x.Tag == "type").FirstOrDefault().Value))
                    {
                        devices.Add(recording.Device.Id, recording.Device.Name);
                    }
                }
            }
            return View(devices);
        }

        /// <summary>
        /// Exported simulations as a zipped mov file
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Export()
        {
            // Reads the choice from the exportSelect form field and the simulation id from the
            // route. The worker is registered before any work starts.
            Timer timer = null;
            var worker = new ResponseWorker();
            worker.exportSelect = Request["exportSelect"];
            worker.id = Guid.Parse((string)RouteData.Values["id"]);

            var sessionId = Guid.NewGuid();

            lock (_workers) { _workers.Add(sessionId, worker); }

            try
            {
                // The client needs this id to call ExportDownload. For "ssx" nothing more happens
                // here, because the zip is built at download time.
                Response.AddHeader("Session-id", sessionId.ToString());

                if (worker.exportSelect == "ssx")
                {
                    return null;
                }
                else
                {
                    // Disabling buffering and flushing sends the headers now, so the client gets
                    // the session id while the MOV is still being written. Keep-alive bytes are
                    // also sent as soon as they are written.
                    Response.BufferOutput = false;
                    Response.Flush();
                    int deviceId = int.Parse(worker.exportSelect);
                    Poco.Device device = _unitOfWork.Device.Get(x => x.Id == deviceId).SingleOrDefault();

                    // Fires first after 60 seconds and then every 60 seconds while ExportMov runs.
                    // The timer is disposed in finally when this method leaves.
                    timer = new Timer(new TimerCallback(_KeepAlive), null, 60000, 60000);

                    // Stored on the worker so that ExportDownload can stream the result.
                    worker.writer = ExportMov(worker.id, device.Id, device.Name);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Removing the worker makes a later ExportDownload for this id fail with the
                // not-found message. The exception is then rethrown.
                LoggerManager.LogException(ex);
                lock (_workers) { _workers.Remove(sessionId); }
                throw;
            }
            finally
            {
                if (timer != null)
                {
                    timer.Dispose();
                }
            }
        }

        /// <summary>
        /// Timer callback that writes one space and flushes. Any exception, such as one from a
        /// closed connection, is logged and swallowed.
        /// </summary>
        protected void _KeepAlive(object stateInfo)
        {
            try
            {
                Response.OutputStream.WriteByte((byte)' ');
                Response.Flush();
            }
            catch (Exception ex)
            {
                LoggerManager.LogException(ex);
            }
        }


        public ExportVideoWriter ExportMov(Guid id, int deviceId, string deviceName)
        {
            // Video paths come from the chosen device's recordings. Audio paths come from every
            // recording of Type "Audio", whatever its device. Both lists are ordered by StartTime;
            // for example, device 3 with recordings at 10:00 and 10:05 gives two video paths,
            // earliest first.
            Poco.Simulation simulation = _unitOfWork.Simulation.Get(x => x.Id == id, null, "Recordings").SingleOrDefault();

            string[] videoFiles = simulation.Recordings
                .OrderBy(rec => rec.StartTime).Where(rec => rec.DeviceId == deviceId).Select(rec => rec.PathAndFilename)
                .ToArray();
            string[] audioFiles = simulation.Recordings.OrderBy(rec => rec.StartTime).Where(rec => rec.Type == "Audio")
                .Select(rec => rec.PathAndFilename).ToArray();
            var writer = new ExportVideoWriter();
            writer.Write(videoFiles, audioFiles, ExportVideoWriter.VideoOutputFormat.MOV);
            return writer;
        }

        [HttpPost]
        public ActionResult ExportDownload()
        {
            // The client sends back the id it read from the Session-id header. An unknown or
            // already used id raises the localized error.
            Guid sessionId = Guid.Parse(Request["sessionId"]);
            ResponseWorker worker = null;

            bool found;
            lock (_workers) { found = _workers.TryGetValue(sessionId, out worker); }
            if (!found)
            {
                throw new Exception(Shared.AppResources.SimulationController_ExportDownloadErrorMessage);
            }

            try
            {
                // An ssx export is built and streamed now. A device export streams the writer that
                // the POST already filled.
                if (worker.exportSelect == "ssx")
                {
                    return ExportSsx(worker.id);
                }
                else
                {
                    Poco.Simulation simulation = _unitOfWork.Simulation.Get(x => x.Id == worker.id).SingleOrDefault();

                    int deviceId = int.Parse(worker.exportSelect);
                    Poco.Device device = _unitOfWork.Device.Get(x => x.Id == deviceId).SingleOrDefault();

                    // The simulation and device names give the attachment name, with invalid
                    // characters removed.
                    string filename = CreateValidFilename(simulation.Name, device.Name);

                    Response.AddHeader("Content-Type", "video/mov");
                    Response.AddHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");

                    worker.writer.Download(Response);
                    return null;
                }
            }
            finally
            {
                // Removed whether or not streaming succeeds, so each session id can be downloaded
                // only once.
                lock (_workers) { _workers.Remove(sessionId); }
            }
        }

        private FileResult ExportSsx(Guid id)
        {
            // The stored name is used only for the download filename. An empty name falls back to
            // "Standardized Patient.ssx". StreamSimulationZip writes the zip straight into the
            // response stream, and Response.End then ends the response.
            var cleanName = _unitOfWork.Simulation.Get(x => x.Id == id).SingleOrDefault().Name;

            var zipHandler = new ZipHandler(_unitOfWork);

            Response.AddHeader("Content-Type", "application/zip");
            Response.AddHeader("Content-Disposition", "attachment; filename=\"" + (string.IsNullOrEmpty(cleanName) ? "Standardized Patient" : cleanName) + ".ssx\"");
            zipHandler.StreamSimulationZip(id, out cleanName, Response.OutputStream);
            Response.End();
            return null;
        }

        /// <summary>
        /// Generates a filename with given devicea and simulation name concatenated together.
        /// </summary>
        /// <param name="simulationName"></param>
        /// <param name="deviceName"></param>
        /// <returns>Filename without any invalid chars.</returns>
        private string CreateValidFilename(string simulationName, string deviceName)
        {
            // Example: simulation "Ward 3" and device "Cam/1" give "Ward 3 - Cam/1.mov". Because
            // '/' is an invalid file name character, the result is "Ward 3 - Cam1.mov".
            string filename = string.Format("{0} - {1}.mov", string.IsNullOrEmpty(simulationName) ? "Standardized Patient" : simulationName, deviceName);

            // Escaping lets characters such as '\' match literally inside the character class
            // built below.
            string invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars()));
            var invalidRegString = string.Format(@"[{0}]", invalidChars);

            var removeInvalidChars = new Regex(invalidRegString);
            return removeInvalidChars.Replace(filename, "");
        }

        /// <summary>
        /// Creates an url that can be shared with others, no login for them is required.
        /// </summary>
        /// <param name="id">The id of the simulation</param>
        /// <returns></returns>
        public ActionResult GetSimulationShortcut(Guid id)
        {
            // The host always uses http, with the host and port of this request.
            string host = string.Format("http://{0}:{1}", Request.Url.Host, Request.Url.Port);

            // Prefixed with "?token=" so it can be added directly after a URL.
            var token = "?token=" + SimulationManager.GetSimulationToken(id.ToString());

            var simulation = new Poco.Simulation();
            var name = _unitOfWork.Simulation.Get(x => x.Id == id).FirstOrDefault().Name;
            return Json(new { script = getShareLinkDescription(), host = host, token = token, name = name }, JsonRequestBehavior.AllowGet);
        }

        private string getShareLinkDescription()
        {
            return Shared.AppResources.ShareLinkDescription;
        }

        /// <summary>
        /// Retrieves the page that contains all not activated simulations.
        /// 
        /// The controller that points to the page.
        /// </summary>
        /// <returns>Page <code>UnactivatedSimulation.cshtml</code></returns>
        public ActionResult UnactivatedSimulations()
        {
            // Inactive simulations are those left out of Index and the searches.
            var simulations = _unitOfWork.Simulation.Get(x => x.Active == false).ToList();

            return View(simulations);
        }

        /// <summary>
        /// Deletes a simulation that is not activated yet.
        /// </summary>
        /// <param name="id">Id of the simulation that should be deleted</param>
        /// <returns>A redirect to <code>/Simulation/UnactivatedSimulations</code></returns>
        public ActionResult DeleteUnactivatedSimulation(Guid id)
        {
            CleanupHandler.DeleteSimulation(id);
            return RedirectToAction("UnactivatedSimulations");
        }

        /// <summary>
        /// Retrieves the page where unused simulations will be displayed. 
        /// Unused simulations means simulations that has not be marked as favorite.
        /// </summary>
        /// <returns>A page with all unused simulations</returns>
        public ActionResult CleanUpSimulation()
        {
            // Shows simulations not marked as favorite. The POST below deletes the ones selected.
            return View(_unitOfWork.Simulation.Find(x => x.Favorite == false));
        }

        [HttpPost]
        public ActionResult CleanupSimulation(List<Guid> simulationsToDelete)
        {
            if (simulationsToDelete != null)
            {
                // A null list, meaning nothing was selected, deletes nothing. Otherwise each id is
                // deleted in turn through CleanupHandler.
                simulationsToDelete.ForEach(simulationId => CleanupHandler.DeleteSimulation(simulationId));
            }
            return RedirectToAction("CleanUpSimulation");
        }

        /// <summary>
        /// Marks a simulation with that it is a favorite.
        /// 
        /// If favorite isn't populated in the query string, then the favorite flag will toggle.
        /// </summary>
        /// <param name="id">The id of the simulation</param>
        /// <param name="favorite">True or false if the simulation is a favorite or not</param>
        /// <returns></returns>
        [HttpGet]
        public ActionResult ToggleFavorite(Guid id, bool? favorite)
        {
            try
            {
                // Without favorite the flag flips; with it the flag is set to that value. Any
                // exception, including one caused by an unknown id, is logged and reported as
                // status "False" instead of an error page.
                var simulation = _unitOfWork.Simulation.SingleOrDefault(x => x.Id == id);
                if (favorite == null)
                {
                    simulation.Favorite = !simulation.Favorite;
                }
                else
                {
                    simulation.Favorite = favorite.Value;
                }

                _unitOfWork.Simulation.Update(simulation);
                _unitOfWork.Save();

                return Json(new { status = "True" }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception exp)
            {
                LoggerManager.LogException(exp);
                return Json(new { status = "False" }, JsonRequestBehavior.AllowGet);
            }
        }

        public FileResult GetSimulationSnapShot(Guid id)
        {
            // Looks for the file whose OrgPath is exactly "Snapshot.jpeg". If there is none, or
            // its server file no longer exists, the NoImageAvailable.png placeholder is returned.
            var snapShot = _unitOfWork.Simulation.Get(x => x.Id == id, null, "Files").SingleOrDefault().Files.Where(x => x.OrgPath == "Snapshot.jpeg").FirstOrDefault();
            if (snapShot == null || !System.IO.File.Exists(snapShot.ServerPath))
            {
                return File(System.IO.File.OpenRead(AppDomain.CurrentDomain.BaseDirectory + "/Content/Images/NoImageAvailable.png"), "image/png");
            }

            string contentType = string.Empty;


            // The content type comes from the server path's extension, ignoring case. For example,
            // "shot.JPG" gives image/jpeg and an unknown extension gives application/octet-stream.
            if (snapShot.ServerPath.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase))
            {
                contentType = "image/png";
            }
            else if (snapShot.ServerPath.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase) || snapShot.ServerPath.EndsWith(".jpeg", StringComparison.InvariantCultureIgnoreCase))
            {
                contentType = "image/jpeg";
            }
            else if (snapShot.ServerPath.EndsWith(".gif", StringComparison.InvariantCultureIgnoreCase))
            {
                contentType = "image/gif";
            }
            else
            {
                contentType = "application/octet-stream";
            } return File(snapShot.ServerPath, contentType);
        }

        [HttpGet]
        public ActionResult GetAudioCaptureStream(string ssxFilePath, string mp3File)
        {
            FileStreamResult fsResult = null;

            // With session data: only the .ssx the viewer opened (SimViewer/Open, or saved to)
            if (!string.IsNullOrEmpty(ssxFilePath))
            {
                // Reads only paths that IsSsxFile accepts; any other path gets a null result.
                if (!Bootstrapper.Container.Resolve<ISimulationManager>().IsSsxFile(ssxFilePath))
                    return fsResult;

                // Create a ZipInputStream
                ZipInputStream zis = new ZipInputStream(new FileStream(ssxFilePath, FileMode.Open, FileAccess.Read));

                // Loop through all entries in the Zip file
                ZipEntry entry = zis.GetNextEntry();
                MemoryStream stream = null;
                // Entries are scanned in order. The first file entry whose name contains mp3File
                // is copied into memory and rewound, so the result reads from the start; if none
                // matches, the result stays null.
                while (entry != null)
                {
                    if (entry.IsFile && entry.Name.Contains(mp3File))
                    {
                        stream = new MemoryStream();
                        zis.CopyTo(stream); // the .ssx download's entries carry their sizes after their data (entry.Size -1)
                        stream.Position = 0;
                        break;
                    }
                    entry = zis.GetNextEntry();
                }
                if (stream != null)
                {
                    fsResult = new FileStreamResult(stream, "audio/mp3");
                }
            }
            else
            {
                try
                {
                    // Without session data
                    FileStream fs = null;
                    var simulationManager = Bootstrapper.Container.Resolve<ISimulationManager>();

                    // mp3File must be a Guid followed by ".mp3", or the Guid constructor throws;
                    // the exception is logged and the result stays null. The recording is matched
                    // by id or by a path containing the Guid text. Its path with ".dramevan"
                    // replaced by ".mp3" is opened for shared reading, so "rec.dramevan" becomes
                    // "rec.mp3".
                    var recordingId = new Guid(mp3File.Replace(".mp3", string.Empty));
                    var recording = _unitOfWork.Recordings.Get(x => x.PathAndFilename.Contains(recordingId.ToString()) || x.Id == recordingId).FirstOrDefault();
                    string soundFilePath = null;
                    if (recording != null)
                    {
                        soundFilePath = recording.PathAndFilename.Replace(".dramevan", ".mp3");
                    }
                    if (!string.IsNullOrEmpty(soundFilePath))
                    {
                        fs = new FileStream(soundFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    }
                    if (fs != null)
                    {
                        fsResult = new FileStreamResult(fs, "audio/mp3");
                    }
                }
                catch (Exception e)
                {
                    LoggerManager.LogException(e);
                }
            }
            // A null result reaches the client as an empty response, because MVC turns a null
            // action result into an EmptyResult.
            return fsResult;
        }
    }
}
