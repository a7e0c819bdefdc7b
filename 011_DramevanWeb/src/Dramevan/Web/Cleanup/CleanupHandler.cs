/*
 * Removes simulations together with their files, recordings, instructors and participants, first
 * from the database and then from disk. Cleanup starts one background task at a time, guarded by a
 * lock and a flag. The task runs only when the database has no pending migrations and the hourly
 * interval has passed. It then selects expired simulations and deletes each one through
 * DeleteSimulation. That method saves the database deletions and then queues the disk deletions on
 * the thread pool, using a snapshot taken earlier. Shutdown cancels the latest token and empties
 * the Recordings folder under the web root.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.IO;
using System.Linq;
using System.Web;
using Dramevan.Poco;
using Dramevan.Repositories;
using Unity;
using Dramevan.Repositories.Migrations;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers;
using File = Dramevan.Poco.File;

namespace Dramevan.Web.Cleanup
{
    public class CleanupHandler
    {
        /// <summary>
        /// Set under lockObj so that a second Cleanup call returns while a run is active; the task
        /// clears it once it finishes.
        /// </summary>
        private static bool CleanupIsRunning = false;
        private static object lockObj = new object();
        private static int? _currentTaskID = null;
        /// <summary>
        /// This starting value lies far in the past, so the first interval check in DoCleanup
        /// passes.
        /// </summary>
        private static DateTime _lastRun = new DateTime(2000, 1, 1, 0, 0, 0);
        private const int CLEANUPINTERVAL_INMINUTES = 60;
        /// <summary>
        /// Age in hours after which an inactive simulation is removed.
        /// </summary>
        private const int FRAGMENT_TIMELIMIT = 48;

        private static System.Threading.CancellationTokenSource _cancellationToken;

        public static void Cleanup()
        {
            lock (lockObj)
            {
                if (CleanupIsRunning)
                    return;
                CleanupIsRunning = true;
            }

            // A new source is created for every started run. The token passed to StartNew only
            // stops a task that has not begun yet; the task body never checks it.
            _cancellationToken = new System.Threading.CancellationTokenSource();

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (_currentTaskID != System.Threading.Tasks.Task.CurrentId)
                {
                    _currentTaskID = System.Threading.Tasks.Task.CurrentId;
                }

                // Cleanup runs only when every migration in the repository configuration has
                // already been applied to the database.
                var migrator = new DbMigrator(new Dramevan.Repositories.Migrations.Configuration());

                var pendingMigrations = migrator.GetPendingMigrations();
                if (pendingMigrations.Count() == 0)
                {
                    DoCleanup();
                }

                // Cleared whether or not DoCleanup ran, so the next Cleanup call can start a new
                // task.
                CleanupIsRunning = false;
            }, _cancellationToken.Token);
        }

        public static void Shutdown()
        {
            if (_cancellationToken != null)
            {
                _cancellationToken.Cancel();
            }
            // The capture folder is emptied even when no cleanup task exists.
            CleanupAudioCaptureRecordings();
        }

        public static void DeleteSimulation(Guid? simulationId = null)
        {
            // A null or empty id deletes nothing.
            if (simulationId == null || simulationId == Guid.Empty) return;
            var unitOfWork = Bootstrapper.Container.Resolve<IUnitOfWork>();
            if (unitOfWork == null) return;

            // Loads the navigation collections that the private DeleteSimulation and the disk
            // deletion read.
            var simulation = unitOfWork.Simulation.GetAll("Recordings", "Files", "Participants", "Instructors").Where(x => x.Id == simulationId).SingleOrDefault();

            if (simulation != null)
            {
                DeleteSimulation(simulation, unitOfWork);
            }
        }

        public static void CleanupAudioCaptureRecordings()
        {
            // MapPath needs a request context, so nothing is deleted when HttpContext.Current is
            // null.
            if (HttpContext.Current == null) return;

            var path = System.IO.Path.Combine(HttpContext.Current.Server.MapPath("~/"), "Recordings");

            if(System.IO.Directory.Exists(path))
            {
                DirectoryInfo d = new DirectoryInfo(path);

                // Only files directly in Recordings are removed; subfolders and their contents
                // stay.
                foreach (var file in d.GetFiles())
                {
                    file.Delete();
                }
            }
        }

        #region Private methods

        private static void DoCleanup()
        {
            // Example: if _lastRun is 10:00, the simulations are cleaned only once the local time
            // is after 11:00.
            if (_lastRun + TimeSpan.FromMinutes(CLEANUPINTERVAL_INMINUTES) < DateTime.Now)
            {
                CleanupSimulations();
            }
        }

        private static void CleanupSimulations()
        {
            var unitOfWork = Bootstrapper.Container.Resolve<IUnitOfWork>();
            if (unitOfWork == null) return;

            var serverConfig = unitOfWork.ServerConfig.Get().FirstOrDefault();

            // serverDays is read only when useServerDays is true.
            int serverDays = -1000;
            bool useServerDays = false;

            // Retention applies only when it is enabled and Days is not negative. With Days = 0,
            // every active simulation that is not a favorite and was created before now qualifies.
            if (serverConfig != null && serverConfig.DeleteDataOlderThan && serverConfig.Days >= 0)
            {
                serverDays = serverConfig.Days;
                useServerDays = true;
            }

            // && binds tighter than ||, so a simulation matches either by being inactive and at
            // least 48 hours old, or by being an active non-favorite older than serverDays.
            // Example: with Days = 30, an active non-favorite created 31 days ago matches, and an
            // inactive favorite created 50 hours ago also matches.
            var simulationList = from s in unitOfWork.Simulation.GetAll("Recordings", "Files", "Participants", "Instructors")
                                 where (DateTime.UtcNow - s.Created).TotalHours >= FRAGMENT_TIMELIMIT && s.Active == false ||
                                 (useServerDays && s.Active == true && s.Favorite == false && s.Created.AddDays(serverDays) < DateTime.UtcNow)
                                 select s;

            // Each simulation is saved in its own call, so an error in one is logged and the loop
            // continues.
            foreach (var simulation in simulationList)
            {
                DeleteSimulation(simulation, unitOfWork);
            }
        }

        /// <summary>
        /// Passed to the thread-pool worker. It holds a detached Simulation that carries only the
        /// Id and arrays of Files and Recordings, plus untracked lists of all files and recordings,
        /// so the worker never touches the unit of work.
        /// </summary>
        protected struct AsyncDelete
        {
            public Simulation simulation;
            public List<File> files;
            public List<Recording> recordings;
        }

        /// <summary>
        /// Runs after the database rows are saved. Folders collected from file deletion are removed
        /// only after the recordings are deleted too, and only when they are empty.
        /// </summary>
        protected static void AsyncDeletePhysical(object state)
        {
            try
            {
                AsyncDelete data = (AsyncDelete)state;

                List<string> foldersToDelete = new List<string>();

                DeletePhysicalFiles(data.simulation, data.files, ref foldersToDelete);
                DeletePhysicalRecordings(data.simulation, data.recordings);

                foreach (var folder in foldersToDelete)
                {
                    var directoryInfo = new DirectoryInfo(folder);

                    // A folder is removed only when no file remains anywhere beneath it.
                    if (directoryInfo.EnumerateFiles("*.*", SearchOption.AllDirectories).Count() == 0)
                        directoryInfo.Delete(true);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                //Log the exception
                CSharp.Library.Log.Logger.Instance.LogException(ex, Shared.AppResources.CleanupHandler_CleanupSimulationsErrorMessage);
                LoggerManager.LogException(ex);
            }

        }

        private static void DeleteSimulation(Simulation simulation, IUnitOfWork unitOfWork)
        {
            // The snapshot is built before the rows are deleted. The lists still contain this
            // simulation's own rows, and the physical delete methods skip them by SimulationId.
            var data = new AsyncDelete
            {
                simulation = new Simulation
                {
                    Id = simulation.Id,
                    Files = simulation.Files != null ? simulation.Files.ToArray() : null,
                    Recordings = simulation.Recordings != null ? simulation.Recordings.ToArray() : null
                },
                files = unitOfWork.Files.GetAllNoTracking(),
                recordings = unitOfWork.Recordings.GetAllNoTracking()
            };

            // Delete Database entries first.. its quicker.
            try
            {
                // Child rows are marked first and the simulation last; a single Save then commits
                // all of them.
                DeleteDBFiles(simulation, unitOfWork);
                DeleteDBRecordings(simulation, unitOfWork);
                DeleteDBInstructors(simulation, unitOfWork);
                DeleteDBParticipants(simulation, unitOfWork);

                unitOfWork.Simulation.Delete(simulation);
                unitOfWork.Save();

                // Disk deletion is queued only after Save succeeds. If any step throws, the files
                // stay on disk and the error is logged.
                System.Threading.ThreadPool.QueueUserWorkItem(AsyncDeletePhysical, data);
            }
            catch (Exception ex)
            {
                //Log the exception
                CSharp.Library.Log.Logger.Instance.LogException(ex, Shared.AppResources.CleanupHandler_CleanupSimulationsErrorMessage);
                LoggerManager.LogException(ex);
            }

        }

        /// <summary>
        /// All files are taken to share the folder of the first file. They are deleted only when no
        /// file of another simulation in fileList has a ServerPath starting with that folder.
        /// Returns false only when a delete throws, and then the folder is not queued for removal.
        /// </summary>
        private static bool DeletePhysicalFiles(Simulation simulation, List<File> fileList, ref List<string> foldersToDelete)
        {
            if (simulation.Files != null && simulation.Files.Count > 0)
            {
                // Get the path from the first entry for the folder
                string folderPath = Path.GetDirectoryName(simulation.Files.FirstOrDefault().ServerPath);

                var di = new DirectoryInfo(folderPath);

                if (di.Exists)
                {
                    // Example: folder C:\data\s1, with another simulation's file at
                    // C:\data\s1\a.mp4, so nothing is deleted and the method returns true.
                    if(fileList.Select(x => x).Where(y => y.SimulationId != simulation.Id && y.ServerPath.StartsWith(folderPath)).ToList().Count == 0)
                    {
                        try
                        {
                            foreach (File file in simulation.Files)
                            {
                                System.IO.File.Delete(file.ServerPath);
                            }

                            // The folder is added once; AsyncDeletePhysical removes it later if it
                            // is empty.
                            if(!foldersToDelete.Contains(folderPath))
                            {
                                foldersToDelete.Add(folderPath);
                            }
                        }
                        catch (Exception ex)
                        {
                            //Log the exception
                            CSharp.Library.Log.Logger.Instance.LogException(ex, Shared.AppResources.CleanupHandler_DeleteFilesErrorMessage);
                            LoggerManager.LogException(ex);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private static void DeleteDBFiles(Simulation simulation, IUnitOfWork unitOfWork)
        {
            // Ids are read untracked, and each row is then deleted by id through the repository.
            var fileIds = unitOfWork.Files.GetAllNoTracking().Where(y => y.SimulationId == simulation.Id).Select(x => x.Id).ToList();

            foreach (var id in fileIds)
            {
                unitOfWork.Files.Delete(id);
            }
        }

        /// <summary>
        /// Uses the same shared-folder rule as DeletePhysicalFiles, but removes the folder itself
        /// right away.
        /// </summary>
        private static bool DeletePhysicalRecordings(Simulation simulation, List<Recording> recordingList)
        {
            if (simulation.Recordings != null && simulation.Recordings.Count > 0)
            {
                // Get the path from the first entry for the folder
                string folderPath = Path.GetDirectoryName(simulation.Recordings.FirstOrDefault().PathAndFilename);

                var di = new DirectoryInfo(folderPath);

                if (di.Exists)
                {
                    if(recordingList.Select(x => x).Where(y => y.SimulationId != simulation.Id && y.PathAndFilename.StartsWith(folderPath)).ToList().Count == 0)
                    {
                        try
                        {
                            foreach (Recording recording in simulation.Recordings)
                            {
                                System.IO.File.Delete(recording.PathAndFilename);
                            }

                            // The folder, with any empty subfolders, is removed only when no file
                            // remains beneath it.
                            if (di.EnumerateFiles("*.*", SearchOption.AllDirectories).Count() == 0)
                                    di.Delete(true);
                        }
                        catch (Exception ex)
                        {
                            //Log the exception
                            CSharp.Library.Log.Logger.Instance.LogException(ex, Shared.AppResources.CleanupHandler_DeleteRecordingsErrorMessage);
                            LoggerManager.LogException(ex);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private static void DeleteDBRecordings(Simulation simulation, IUnitOfWork unitOfWork)
        {
            var recordIds = unitOfWork.Recordings.GetAllNoTracking().Where(y => y.SimulationId == simulation.Id).Select(x => x.Id).ToList();

            foreach (var id in recordIds)
            {
                // Loads the tracked entity so that the repository can delete it.
                var recording = unitOfWork.Recordings.Find(x => x.Id == id).Single();

                if (recording != null)
                {
                    //Delete from DB
                    unitOfWork.Recordings.Delete(recording);
                }
            }
        }

        private static void DeleteDBInstructors(Simulation simulation, IUnitOfWork unitOfWork)
        {
            // Iterates over a copy, since deleting an instructor can change the Instructors
            // collection while it is being enumerated.
            foreach (var instructor in simulation.Instructors.ToList())
            {
                unitOfWork.Instructor.Delete(instructor);
            }
        }

        private static void DeleteDBParticipants(Simulation simulation, IUnitOfWork unitOfWork)
        {
            // Like the file rows, participant ids are read untracked and then deleted by id.
            var participantIds = unitOfWork.Participant.GetAllNoTracking().Where(y => y.SimulationId == simulation.Id).Select(x => x.Id).ToList();

            foreach (var id in participantIds)
            {
                unitOfWork.Participant.Delete(id);
            }
        }

        #endregion
    }
}
