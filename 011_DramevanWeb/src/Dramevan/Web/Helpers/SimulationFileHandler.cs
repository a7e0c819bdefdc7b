/*
 * Stores and serves the files of a simulation session. Each file is written under a folder named
 * after the simulation inside the working directory, using Protect's write and read helpers, and
 * is tracked as a File record on the Simulation entity through the unit of work. Uploads arrive
 * either as one raw stream or as a multipart body, and each stored file is then handed to
 * DramevanFileParserHandler. The catalog lists every recorded name plus the scenario files inside
 * an .scx template. Its ChangeDate, the newest Updated value among the records, is the stamp a
 * multipart upload must echo back. When a session has no SimulationActivity.xml record, building
 * the catalog starts a recovery chain that corrects recording times, creates that file, reparses
 * every file, and adds recordings, comments and a snapshot.
 */
using PrivoVio.Helpers;
using Dramevan.Poco;
using Dramevan.Repositories;
using Dramevan.Repositories.Interfaces;
using Dramevan.Shared;
using Dramevan.Storage;
using Dramevan.Web.Helpers.DramevanFileParser;
using Dramevan.Web.Helpers.VideoWriter;
using Dramevan.Web.Helpers.Zip;
using Dramevan.Web.JsonModel;
using CSharp.Library.Enums;
using CSharp.Library.Extensions;
using CSharp.Library.Log;
using LiquidTechnologies.Runtime.Net40;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceModel.Web;
using System.Text;
using System.Xml;
using System.Xml.Linq;

using File = System.IO.File;
namespace Dramevan.Web.Helpers
{
    public class SimulationFileHandler
    {
        /// <summary>
        /// Name given to every simulation that SaveSimulationToDb creates. The field is public,
        /// static and not readonly, so assigning it elsewhere changes the name used for later
        /// creations.
        /// </summary>
        public static string STANDARDIZED_PATIENT = "Standardized Patient";
        /// <summary>
        /// Passed as pcntPos to the native key-frame extraction when AddSnapshot renders the
        /// thumbnail.
        /// </summary>
        private const int _thumnNailMovieOffsetPcnt = 50;
        /// <summary>
        /// Set only by the constructors, and null with the parameterless one. SaveSimulationToDb
        /// takes the new simulation id from it, CheckSession compares request ids against it, and
        /// the event-log update passes on its recording start time, or null when there is no
        /// session.
        /// </summary>
        public SessionInfo SessionInfo { get; private set; }
        /// <summary>
        /// Serializes database and disk work for one handler instance only, so two instances do not
        /// block each other. C# locks are reentrant on the same thread, which lets the recovery
        /// chain call locked methods such as the catalog lookup from inside other locked methods
        /// without deadlocking.
        /// </summary>
        private readonly object _localLock = new object();

        /// <summary>
        /// With no session, the calls that run CheckSession fail with 409 Conflict. These are
        /// AddFile and AddSnapshot when recover is false.
        /// </summary>
        public SimulationFileHandler()
        {
            this.SessionInfo = null;
        }

        public SimulationFileHandler(SessionInfo sessionInfo)
        {
            this.SessionInfo = sessionInfo;
        }

        #region Catalog

        // Get the simulation activity catalog from the database which is returned by all APIs. 
        // If the xml file is not available the "recover" method is called to recover old session files.
        internal Catalog GetSimulationActivityCatalogFromDb(IUnitOfWork unitOfWork, Guid simulationActivityId)
        {
            lock (_localLock)
            {
                try
                {
                    // Add empty catalog list
                    var catalog = new Catalog();

                    // Get all files for simulation activity
                    var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationActivityId, null, "Files").SingleOrDefault();
                    // A missing simulation is reported here as 400 Bad Request, whereas the put
                    // methods report it as 404 Not Found.
                    if (simulation == null)
                    {
                        throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                        {
                            Id = WebFaultExceptions.CouldNotFindSimulationCatalog,
                            Message = string.Format(AppResources.DebriefViewer_CouldNotFindCatalogErrorMessage, simulationActivityId)
                        }, HttpStatusCode.BadRequest);
                    }
                    // Recovery runs only when no record's name matches SimulationActivity.xml
                    // according to Protect.IsSameFileName. After a successful recovery the
                    // simulation is loaded again, this time also including Recordings, so the
                    // listing below covers the records that recovery added.
                    if (simulation.Files.SingleOrDefault(x => Protect.IsSameFileName("SimulationActivity.xml", x.OrgPath)) == null)
                    {
                        if (CheckAndRecoverSimulation(unitOfWork, simulation))
                        {
                            simulation = unitOfWork.Simulation.Get(x => x.Id == simulationActivityId, null, "Files", "Recordings").SingleOrDefault();
                        }
                    }

                    // Figure out what the latest change was in this session
                    DateTime lastChange = new DateTime().JsonMinValue();
                    // Keeps the newest Updated value while listing the names. For example, records
                    // updated at 10:00 and 10:05 give a ChangeDate of 10:05. Every stored name is
                    // listed in the unprotected form returned by Protect.GetUnprotectedFileName.
                    simulation.Files.ToList().ForEach(file =>
                        {
                            if (lastChange <= file.Updated)
                            {
                                lastChange = file.Updated;
                            }
                            catalog.PathAndFileNames.Add(Protect.GetUnprotectedFileName(file.OrgPath));
                        });

                    // Add scenario files from inside the template file (scx) if it exists
                    var scenarioTemplateFile = simulation.Files.ToList().FirstOrDefault(file => Path.GetExtension(file.OrgPath).ToUpper() == ".SCX");
                    if (scenarioTemplateFile != null)
                    {
                        var innerScxList = ZipHandler.GetFilenamesFromScxStream(Protect.ReadSimulationFileFromFile(scenarioTemplateFile.ServerPath))
                            .Where(file => isScenarioFile(file)).ToList();

                        var strippedExtensionFiles = new List<string>();
                        // The .cy8 entry is listed under the plain name Scenario.xml, while other
                        // names pass through unchanged. GetSimulationActivityFileFromDb treats
                        // both spellings as scenario files and serves them from the template.
                        innerScxList.ForEach(file => strippedExtensionFiles.Add(file == "Scenario.xml.cy8" ? "Scenario.xml" : file));
                        catalog.PathAndFileNames.AddRange(strippedExtensionFiles);
                    }

                    // PutSimulationActivityFilesInDb compares a client's change date against this
                    // same value, computed again by getSessionChangeDate.
                    catalog.ChangeDate = lastChange.SpecifyUtc();

                    return catalog;
                }
                catch (WebFaultException<WebFaultExceptionMessage> we1)
                {
                    // Fault exceptions pass through unchanged, so their own status code, such as
                    // the 400 above, reaches the client. Only other exceptions are turned into a
                    // 500 fault carrying the original message.
                    throw we1;
                }
                catch (WebFaultException we)
                {
                    throw we;
                }
                catch (Exception e1)
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                    {
                        Id = WebFaultExceptions.ExceptionMessage,
                        Message = e1.Message
                    }, HttpStatusCode.InternalServerError);
                }
            }
        }

        #endregion //Catalog

        #region Part files

        // Save a part file in a simulation activity to the database
        internal void PutSimulationActivityFileInDb(IUnitOfWork unitOfWork, Guid simulationActivityId, string filename, DateTime changeDate, DateTime newDate, Stream content)
        {
            // Writes one raw stream as a single file. The caller's stream is closed and disposed
            // once its bytes are copied, so callers must not use it afterwards.
            lock (_localLock)
            {
                // Get the simulation activity
                var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationActivityId, null, "Files").SingleOrDefault();
                var afh = new DramevanFileParserHandler(unitOfWork, simulationActivityId);
                // Check if simulation did exist
                if (simulation == null)
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                    {
                        Id = WebFaultExceptions.CouldNotFindSimulation,
                        Message = "No simulation activity with that id"
                    }, HttpStatusCode.NotFound);
                }

                // Encrypt the file
                var simulationFolder = Path.Combine(SiteConfiguration.WorkingDirectory(unitOfWork), simulation.Id.ToString());
                // The name is resolved against the simulation folder before anything is written. A
                // name whose full path leaves that folder, such as "..\x.xml", is rejected with
                // 400 and never reaches the disk.
                var pathToSaveFileInSimulation = CombineInsideFolder(simulationFolder, filename);
                var protectedFilename = Protect.GetProtectedFileName(filename);

                // A record may hold either the protected or the plain form of the name, so the
                // protected form is tried first and the plain form second. Matching here is exact
                // and case-sensitive, unlike in SaveFile, and SingleOrDefault throws if two
                // records carry the same name.
                var existingFileStruct = simulation.Files.Where(x => x.OrgPath == protectedFilename).SingleOrDefault();
                if (existingFileStruct == null)
                {
                    existingFileStruct = simulation.Files.Where(x => x.OrgPath == filename).SingleOrDefault();
                }

                if (existingFileStruct == null)
                {
                    // New file, save and create meta
                    try
                    {
                        if (!Directory.Exists(simulationFolder))
                        {
                            Directory.CreateDirectory(simulationFolder);
                        }

                        var protectedOrgPath = Protect.GetProtectedFileName(pathToSaveFileInSimulation);
                        // CreateNew fails when a file already exists at that disk path without a
                        // matching record, and that failure comes back as a 500 fault. The bytes
                        // written are those produced by Protect.WriteSimulationFile from a
                        // callback that copies the request stream, with encryption chosen by
                        // Protect.ShouldEncrypt for this path.
                        using (var fs = File.Open(protectedOrgPath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite))
                        {
                            Protect.WriteSimulationFile(Protect.ShouldEncrypt(pathToSaveFileInSimulation), (s) => content.CopyTo(s)).CopyTo(fs);
                        }
                        content.Close();
                        content.Dispose();
                        // OrgPath holds the protected name relative to the folder and ServerPath
                        // holds the protected disk path. Reads later open the file through
                        // ServerPath.
                        simulation.Files.Add(new Poco.File()
                        {
                            SimulationId = simulation.Id,
                            Updated = newDate,
                            Created = newDate,
                            OrgPath = protectedFilename,
                            ServerPath = protectedOrgPath
                        });
                        unitOfWork.Save();
                        afh.ParseFile(protectedFilename);
                        return;
                    }
                    catch (Exception e1)
                    {
                        throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                        {
                            Id = WebFaultExceptions.ExceptionMessage,
                            Message = e1.Message
                        }, HttpStatusCode.InternalServerError);
                    }
                }

                // For an existing record the disk path comes from the record, not from the
                // requested name, so the file is rewritten where it was first stored.
                var protectedPathToSaveFileInSimulation = Protect.GetProtectedFileName(existingFileStruct.ServerPath);
                try
                {
                    // Truncate replaces the old bytes in place but requires the file to exist. If
                    // the file has vanished from disk, it is recreated with CreateNew instead.
                    var fileMode = FileMode.Truncate;
                    if (!File.Exists(protectedPathToSaveFileInSimulation))
                    {
                        fileMode = FileMode.CreateNew;
                    }
                    using (var fs = File.Open(protectedPathToSaveFileInSimulation, fileMode, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        Protect.WriteSimulationFile(Protect.ShouldEncrypt(existingFileStruct.ServerPath), (s) => content.CopyTo(s)).CopyTo(fs);
                    }
                    content.Close();
                    content.Dispose();
                }
                catch (WebFaultException<WebFaultExceptionMessage> we1)
                {
                    throw we1;
                }
                catch (Exception e1)
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                    {
                        Id = WebFaultExceptions.ExceptionMessage,
                        Message = e1.Message
                    }, HttpStatusCode.InternalServerError);
                }

                // Both paths on the record are moved to their protected forms and Updated is set
                // to newDate, which raises the catalog ChangeDate. Created keeps its original
                // value.
                existingFileStruct.Updated = newDate;
                existingFileStruct.ServerPath = protectedPathToSaveFileInSimulation;
                existingFileStruct.OrgPath = Protect.GetProtectedFileName(existingFileStruct.OrgPath);
                unitOfWork.Save();
                afh.ParseFile(existingFileStruct.OrgPath);
            }
        }

        // Get a simulation activity file from the database. Handle scenario files
        internal Stream GetSimulationActivityFileFromDb(IUnitOfWork unitOfWork, Guid simulationActivityId, string orgPath, bool isScenarioMedia = false)
        {
            // Reads take the lock too, so on this instance a read never overlaps a write that is
            // still in progress.
            lock (_localLock)
            {
                try
                {
                    // Get the simulation activity including the files
                    var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationActivityId, null, "Files").SingleOrDefault();

                    // Scenario names, and any request flagged with isScenarioMedia, are served
                    // from the first .scx template rather than from a record. When no template
                    // exists the method returns null instead of throwing.
                    if (isScenarioFile(orgPath) | isScenarioMedia)
                    {
                        // If the requested file is stored inside the template file, return that file from within the scx
                        var scenarioTemplateFile = simulation.Files.ToList().FirstOrDefault(file => Path.GetExtension(file.OrgPath).ToUpper() == ".SCX");
                        if (scenarioTemplateFile != null)
                        {
                            var scx = Protect.ReadSimulationFileFromFile(scenarioTemplateFile.ServerPath);
                            return GetFileFromSCX(scx, orgPath);
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        // Other names are resolved through Protect.GetSimulationFileStruct with
                        // the plain requested name and read back through Protect, the counterpart
                        // of the writes in the put methods. Any failure, including a missing
                        // simulation, comes back as a 500 fault.
                        var simulationFile = Protect.GetSimulationFileStruct(simulation.Files, orgPath);
                        // If encrypted file, decrypt.
                        return Protect.ReadSimulationFileFromFile(simulationFile.ServerPath);
                    }
                }
                catch (Exception e1)
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                    {
                        Id = WebFaultExceptions.ExceptionMessage,
                        Message = e1.Message
                    }, HttpStatusCode.InternalServerError);
                }
            }
        }

        // We are saving a simulation activity to the database
        internal void PutSimulationActivityFilesInDb(IUnitOfWork unitOfWork, Guid simulationActivityId, DateTime changeDate, DateTime newDate, Stream content)
        {
            // SpecifyKind relabels the value without converting it. For example, 12:00 with
            // Unspecified kind becomes 12:00 UTC, so callers must already send UTC times.
            var changeDateUtc = DateTime.SpecifyKind(changeDate, DateTimeKind.Utc);
            var newDateUtc = DateTime.SpecifyKind(newDate, DateTimeKind.Utc);

            // Get the simulation activity
            var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationActivityId, null, "Files").SingleOrDefault();
            var afh = new DramevanFileParserHandler(unitOfWork, simulationActivityId);

            // Check if simulation did exist
            if (simulation == null)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                {
                    Id = WebFaultExceptions.CouldNotFindSimulation,
                    Message = "No simulation activity with that id"
                }, HttpStatusCode.NotFound);
            }
            var pathToSaveFiles = Path.Combine(SiteConfiguration.WorkingDirectory(unitOfWork), simulation.Id.ToString());
            // This is the newest Updated value among the session's records, the same value as the
            // catalog ChangeDate, and it serves as the version stamp that the upload is checked
            // against.
            DateTime currentSimulationChangeDate = getSessionChangeDate(simulation).ToUniversalTime();

            // Exceptions to file change dates can be:
            // - changeDate is MinValue with utc --> expected behavior for "full" uploads from ECI or AVSP
            // - the actual dates are the same --> expected behavior for playback with loop which cannot handle the changes
            if (changeDateUtc == DateTime.MinValue.SpecifyUtc() || DateHelper.AreTimesEqual(currentSimulationChangeDate, changeDateUtc))
            {
                // The body is read only for an accepted upload. If the client's date is neither
                // MinValue nor equal to the stamp, nothing is read, saved or reported. For
                // example, a client sends 10:05 after another write moved the stamp to 10:07.
                var mp = new MultipartParser(content);
                if (mp.Success)
                {
                    foreach (var file in mp.Content)
                    {
                        // SaveFile changes only the tracked entities and the disk files. The
                        // records of all parts are persisted together by the Save after the loop,
                        // while ParseFile runs for each part as soon as it is written.
                        var orgPath = SaveFile(simulation, pathToSaveFiles, file.FileName, file.FileContents, newDateUtc);
                        afh.ParseFile(orgPath);
                    }
                }
                else
                {
                    // A body that MultipartParser cannot split is answered with 415 Unsupported
                    // Media Type before anything is saved.
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                    {
                        Id = WebFaultExceptions.MultipartNotSupported,
                        Message = "The posted file was not recognized."
                    }, HttpStatusCode.UnsupportedMediaType);
                }

                // Marks the session as playable once an accepted upload is stored;
                // SaveSimulationToDb creates sessions inactive.
                simulation.Active = true;
                unitOfWork.Save();
                currentSimulationChangeDate = getSessionChangeDate(simulation).ToUniversalTime();
            }

        }

        #endregion //Part files

        #region Create simulation

        // Create new simulation activity
        public void SaveSimulationToDb(IUnitOfWork unitOfWork, string serverName)
        {
            lock (_localLock)
            {
                // The id comes from SessionInfo, so this call needs the session constructor. All
                // collections start empty, and files are added later through the upload methods.
                var simulation = new Poco.Simulation()
                {
                    Id = this.SessionInfo.SimulationGuid,
                    Active = false, // until upload is complete, cannot playback
                    Created = DateTime.UtcNow,
                    Files = new List<Poco.File>(),
                    Name = SimulationFileHandler.STANDARDIZED_PATIENT,
                    Participants = new List<Poco.Participant>(),
                    Recordings = new List<Poco.Recording>(),
                    Instructors = new List<Poco.Instructor>(),
                    ServerName = serverName
                };
                unitOfWork.Simulation.Insert(simulation);
                unitOfWork.Save();
            }
        }

        #endregion //Create simulation

        #region Recover

        // Try to recover an old simulation session based on SimulationLib files
        public bool CheckAndRecoverSimulation(IUnitOfWork unitOfWork, Poco.Simulation simulation)
        {
            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.SimulationFileHandler, "CheckAndRecoverSimulation(simulationId: {0})", simulation.Id);
            // Recovery is disabled in the SimViewer configuration, so the catalog then lists only
            // the records that are already stored.
            if (SiteConfiguration.IsSimViewer)
            {
                return false;
            }

            // Check if it has already been found
            if (simulation.Files.SingleOrDefault(x => Protect.IsSameFileName("SimulationActivity.xml", x.OrgPath)) != null)
            {
                // Returns false when SimulationActivity.xml already has a record, so repeated
                // calls do nothing. The catalog reloads the simulation only when this method
                // returns true.
                return false;
            }

            // There are a number of things we need to check, fix and calculate:
            // - SimulationActivity.xml file
            // - Recording timings
            // - Comments and event log
            // - Snapshot
            // Also recalculate movie and event log file timings if varying from source

            AdjustRecordingTimes(unitOfWork, simulation);

            // Add an SA (SimulationActivity.xml) file if none exists
            CreateOrUpdateSimulationActivityXml(unitOfWork, simulation, true, true);

            // Get all other files and parse (including AdjustEventLogToRecordingStartTimes)
            var afh = new DramevanFileParserHandler(unitOfWork, simulation.Id);
            // Order matters. Recording times are corrected first so that the Start, End and
            // Created values written to SimulationActivity.xml use them. That file is created
            // before the recordings and comments steps, because both look names up through the
            // catalog, which would otherwise start recovery again. The loop iterates over a
            // serialized copy, so changes to simulation.Files during parsing do not disturb the
            // enumeration.
            foreach (var simulationFile in simulation.Files.CloneBySerialize().ToList())
            {
                afh.ParseFile(simulationFile.OrgPath);
            }

            // Add recordings to SA.xml
            AddRecordingsToSimulationAcitivtyXml(unitOfWork, simulation.Id);

            // Add comments to SA.xml if it does not exist. Update the timestamps in the SA.xml
            AddCommentsAndUpdateTimestampsEventLog(unitOfWork, simulation.Id);

            // Add snapshot if no snapshot exists
            AddSnapshot(unitOfWork, simulation.Id, "Snapshot.jpeg", true);

            return true;
        }

        private bool isScenarioFile(string orgPath)
        {
            // Matches are exact and case-sensitive. PatientImage is matched on the file name
            // without extension, so "PatientImage.png" and "Media/PatientImage.jpg" both count,
            // while "patientimage.png" does not.
            return orgPath == "ScoreCardTemplate.html"
                || orgPath == "AssessmentRules.xml"
                || orgPath == "ScenarioInfo.xml"
                || orgPath == "ScenarioPatient.xml"
                || orgPath == "Scenario.xml"
                || orgPath == "Scenario.xml.cy8"
                || Path.GetFileNameWithoutExtension(orgPath) == "PatientImage";
        }

        private Stream GetFileFromSCX(Stream scx, string orgPath)
        {
            try
            {
                // Errors while reading the entry from the template become a 500 fault carrying the
                // original message.
                return ScxHandler.GetFileFromSCX(scx, orgPath);
            }
            catch (Exception e1)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                {
                    Id = WebFaultExceptions.ExceptionMessage,
                    Message = e1.Message
                }, HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Uses the same newest-Updated rule as the catalog. With no records the result stays at
        /// the JsonMinValue starting point, marked as UTC.
        /// </summary>
        private DateTime getSessionChangeDate(Poco.Simulation simulation)
        {
            // Figure out what the latest change was in this session
            DateTime lastChange = new DateTime().JsonMinValue();
            simulation.Files.ToList().ForEach(file =>
            {
                if (lastChange <= file.Updated)
                {
                    lastChange = file.Updated;
                }
            });
            return lastChange.SpecifyUtc();
        }

        // Save a file to the database
        private string SaveFile(Poco.Simulation simulation, string pathToSaveFiles, string filename, byte[] content, DateTime newDate)
        {
            // Mirrors PutSimulationActivityFileInDb for one multipart part. Here names are
            // compared case-insensitively, and the unit of work is neither saved nor parsed, which
            // is left to the caller. The return value is the OrgPath now stored, which is the
            // protected name, for the caller to hand to the parser.
            var pathToSaveFileInSimulation = CombineInsideFolder(pathToSaveFiles, filename);
            var protectedFilename = Protect.GetProtectedFileName(filename);
            var existingFileStruct = simulation.Files.Where(x => x.OrgPath.ToLowerInvariant().Equals(protectedFilename.ToLowerInvariant())).SingleOrDefault();
            if (existingFileStruct == null)
            {
                existingFileStruct = simulation.Files.Where(x => x.OrgPath.ToLowerInvariant().Equals(filename.ToLowerInvariant())).SingleOrDefault();
            }

            if (existingFileStruct == null)
            {
                // New file, save and create meta
                try
                {
                    if (!Directory.Exists(pathToSaveFiles))
                    {
                        Directory.CreateDirectory(pathToSaveFiles);
                    }
                    var protectedOrgPath = Protect.GetProtectedFileName(pathToSaveFileInSimulation);
                    // CreateNew fails when a file without a record already exists at this path,
                    // and that failure is returned as a 500 fault.
                    using (var fs = File.Open(protectedOrgPath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        Protect.WriteSimulationFile(Protect.ShouldEncrypt(pathToSaveFileInSimulation), (s) => s.Write(content, 0, content.Length)).CopyTo(fs);
                    }
                    simulation.Files.Add(new Poco.File()
                    {
                        SimulationId = simulation.Id,
                        Updated = newDate,
                        Created = newDate,
                        OrgPath = protectedFilename,
                        ServerPath = protectedOrgPath
                    });
                    return protectedFilename;
                }
                catch (Exception e1)
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                    {
                        Id = WebFaultExceptions.ExceptionMessage,
                        Message = e1.Message
                    }, HttpStatusCode.InternalServerError);
                }
            }

            var protectedPathToSaveFileInSimulation = Protect.GetProtectedFileName(existingFileStruct.ServerPath);
            try
            {
                // Truncate rewrites an existing file in place; a file missing from disk is
                // recreated with CreateNew.
                var fileMode = FileMode.Truncate;
                if (!File.Exists(protectedPathToSaveFileInSimulation))
                {
                    fileMode = FileMode.CreateNew;
                }
                using (var fs = File.Open(protectedPathToSaveFileInSimulation, fileMode, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    Protect.WriteSimulationFile(Protect.ShouldEncrypt(existingFileStruct.ServerPath), (s) => s.Write(content, 0, content.Length)).CopyTo(fs);
                }
            }
            catch (WebFaultException<WebFaultExceptionMessage> we1)
            {
                throw we1;
            }
            catch (Exception e1)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                {
                    Id = WebFaultExceptions.ExceptionMessage,
                    Message = e1.Message
                }, HttpStatusCode.InternalServerError);
            }
            // Only the tracked entity changes here: Updated is bumped and both paths are moved to
            // protected forms. Nothing is persisted until the caller saves.
            existingFileStruct.Updated = newDate;
            existingFileStruct.ServerPath = protectedPathToSaveFileInSimulation;
            existingFileStruct.OrgPath = Protect.GetProtectedFileName(existingFileStruct.OrgPath);
            return existingFileStruct.OrgPath;

        }

        // Combine a folder and a file name, making sure the result stays inside the folder
        private static string CombineInsideFolder(string folder, string filename)
        {
            // Path.Combine returns the file name alone when that name is rooted, so absolute names
            // are also caught by the check below.
            var combined = Path.Combine(folder, filename);
            // Appending a separator to the folder's full path stops a sibling folder from passing.
            // For example, with folder "C:\work\1" the name "..\12\a.xml" resolves to
            // "C:\work\12\a.xml". That path does not start with "C:\work\1\", so the request gets
            // a 400. An empty folder is treated as the current directory.
            var folderFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var combinedFull = Path.GetFullPath(combined);
            if (!combinedFull.StartsWith(folderFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                {
                    Id = WebFaultExceptions.ExceptionMessage,
                    Message = "The file name is not valid."
                }, HttpStatusCode.BadRequest);
            }
            // Returns the combined path rather than the normalized full path, so a relative folder
            // yields a relative result.
            return combined;
        }

        // Adjust recording starting time to first timestamp
        public void AdjustRecordingTimes(IUnitOfWork unitOfWork, Poco.Simulation simulation)
        {
            // Check time in files
            simulation.Recordings.ToList().ForEach(recording =>
            {
                // A recording whose file is missing, or whose file has no index page, keeps its
                // stored times.
                if (File.Exists(recording.PathAndFilename))
                {
                    var indexPage = DramevanReader.GetRecordingFileIndexPage(recording.PathAndFilename);
                    if (indexPage != null)
                    {
                        // Index timestamps are Windows FILETIME values in UTC. Zero maps to
                        // SqlDateTime.MinValue, the earliest date SqlDateTime can hold, rather
                        // than DateTime.MinValue, which SqlDateTime cannot represent.
                        DateTime firstTime = indexPage.FirstTimeStamp == 0 ? SqlDateTime.MinValue.Value : DateTime.FromFileTimeUtc((long)indexPage.FirstTimeStamp);
                        DateTime lastTime = indexPage.LastTimeStamp == 0 ? SqlDateTime.MinValue.Value : DateTime.FromFileTimeUtc((long)indexPage.LastTimeStamp);

                        recording.StartTime = firstTime;
                        recording.EndTime = lastTime;

                        // Saves after each corrected recording, so a failure partway through
                        // leaves the earlier corrections stored.
                        unitOfWork.Simulation.Update(simulation);
                        unitOfWork.Save();
                    }
                }
            });
        }

        public void CreateOrUpdateSimulationActivityXml(IUnitOfWork unitOfWork, Poco.Simulation simulation, bool setActive, bool recover = false, string description = null)
        {
            lock (_localLock)
            {
                // The file is looked up by its plain name. When no record exists this is a first
                // creation, which goes through AddFile rather than the rewrite path.
                var simFile = Protect.GetSimulationFileStruct(simulation.Files, "SimulationActivity.xml");

                // Create the new SA.xml
                if (simFile == null)
                {
                    CreateSimulationActivityXml(unitOfWork, simulation, simulation.ServerName, setActive, recover);
                    return;
                }

                // Open the existing SA.xml
                XDocument simulationActivity = XDocument.Load(Protect.ReadSimulationFileFromFile(simFile.ServerPath));
                bool save = false;

                // Add servername if it doesn't exist
                if (simulationActivity.Root.Element("ServerName") == null)
                {
                    save = true;
                    // ServerName is inserted directly after Description, matching the element
                    // order that CreateSimulationActivityXml writes.
                    simulationActivity.Root.Element("Description").AddAfterSelf(
                        new XElement("ServerName", simulation.ServerName)
                    );
                }
                if (setActive)
                {
                    // setActive can only turn Active on and never clears it. bool.Parse accepts
                    // "true" or "false" in any letter case and throws for any other text.
                    if (simulationActivity.Root.Attribute("Active") == null)
                    {
                        save = true;
                        simulationActivity.Root.Add(new XAttribute("Active", true));
                    }
                    else if (!bool.Parse(simulationActivity.Root.Attribute("Active").Value))
                    {
                        save = true;
                        simulationActivity.Root.Attribute("Active").Value = "true";
                    }
                }

                // Writes back only when an element or attribute was added or changed. With nothing
                // to change, the file and its Updated time stay untouched.
                if (save)
                {
                    UpdateSimulationActivityXml(unitOfWork, simulation, simulationActivity, simFile);
                }
            }
        }

        private void CreateSimulationActivityXml(IUnitOfWork unitOfWork, Poco.Simulation simulation, string serverName,
                                                    bool setActive, bool recover)
        {
            // Builds the root element with Created, Active, the simulation name, an empty
            // Description, ServerName and an empty Recordings element.
            // AddRecordingsToSimulationAcitivtyXml later requires that Recordings element to
            // exist.
            var sa = new XElement("Simulation",
                        new XAttribute("Created", DateTime.UtcNow),
                        new XAttribute("Active", setActive),
                        new XElement("SimulationName", simulation.Name),
                        new XElement("Description"),
                        new XElement("ServerName", serverName)
                    );

            var hardwareId = LicenseHelper.GetHardwareId();
            // The ServerId element is written only when a hardware id is available.
            if (hardwareId != null)
            {
                sa.Add(new XElement("ServerId", LicenseHelper.GetHardwareId().ToString()));
            }
            sa.Add(new XElement("Recordings"));

            // Then build and save
            var doc = new XDocument(sa);
            // The document is saved into memory and rewound so that AddFile copies it from the
            // start. The protected name is passed on, and recover carries through to skip the
            // session check.
            using (var ms = new MemoryStream())
            {
                doc.Save(ms);
                ms.Seek(0, SeekOrigin.Begin);
                AddFile(unitOfWork, simulation.Id, Protect.GetProtectedFileName("SimulationActivity.xml"), ms, recover);
            }
        }

        public void AddFile(IUnitOfWork unitOfWork, Guid simulationId, string filename, Stream stream, bool recover = false)
        {
            try
            {
                // Create the directory and file stream
                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.SimulationFileHandler, "AddFile: {0}", filename);

                // Skipping CheckSession lets recovery write files for a simulation that is not the
                // active session.
                if (!recover)
                {
                    CheckSession(simulationId);
                }
                var directory = Path.Combine(SiteConfiguration.WorkingDirectory(unitOfWork), simulationId.ToString());
                // CreateDirectory creates the folder if needed and returns it, and its full path
                // anchors the containment check. A name with a subfolder, such as "Media/a.jpg",
                // gets that subfolder created next.
                var pathToSave = CombineInsideFolder(Directory.CreateDirectory(directory).FullName, filename);
                if (!Directory.Exists(Path.GetDirectoryName(pathToSave)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(pathToSave));
                }

                // Write the stream to the file
                string orgPath = Protect.GetProtectedFileName(pathToSave);
                // CreateNew fails if the file already exists. Files for which
                // Protect.ShouldEncrypt is true go through Protect.WriteSimulationFile; the others
                // are copied byte for byte.
                using (var fs = File.Open(orgPath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    if (Protect.ShouldEncrypt(pathToSave) && Path.GetFileNameWithoutExtension(pathToSave) != "ecohub.xml")
                    {
                        Stream writeStream = Protect.WriteSimulationFile(Protect.ShouldEncrypt(pathToSave), (s) => stream.CopyTo(s));
                        writeStream.CopyTo(fs);
                    }
                    else
                    {
                        // write without encrypting
                        stream.CopyTo(fs);
                    }
                }

                // Update the file list
                var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationId, null, "Files").SingleOrDefault();
                // OrgPath keeps only the protected file name, dropping any subfolder given in
                // filename, while ServerPath keeps the full protected disk path.
                simulation.Files.Add(new Poco.File
                {
                    SimulationId = simulationId,
                    OrgPath = Protect.GetProtectedFileName(Path.GetFileName(filename)),
                    ServerPath = orgPath,
                    Created = DateTime.UtcNow,
                    Updated = DateTime.UtcNow
                });
                unitOfWork.Simulation.Update(simulation);
                unitOfWork.Save();
                CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.SimulationFileHandler, "AddFile done");
            }

            catch (OutOfMemoryException omEx)
            {
                // Out-of-memory errors are only logged, and the method then returns normally.
                // Every other exception is logged and rethrown.
                CSharp.Library.Log.Logger.Instance.LogException(omEx, "Exception in AddFile");
            }

            catch (Exception e)
            {
                CSharp.Library.Log.Logger.Instance.LogException(e, "Exception in AddFile");
                throw e;
            }

        }

        private void UpdateSimulationActivityXml(IUnitOfWork unitOfWork, Poco.Simulation simulation, XDocument simulationActivity, Poco.File simulationActivityFile)
        {
            // The catalog is fetched for its ChangeDate. The document is then written over the
            // existing record through PutSimulationActivityFileInDb, which bumps Updated and
            // parses the file again.
            var catalog = GetSimulationActivityCatalogFromDb(unitOfWork, simulation.Id);
            // Then save
            using (var ms = new MemoryStream())
            {
                simulationActivity.Save(ms);
                ms.Seek(0, SeekOrigin.Begin);
                PutSimulationActivityFileInDb(unitOfWork, simulation.Id, simulationActivityFile.OrgPath, catalog.ChangeDate, DateTime.UtcNow, ms);
            }
        }

        public string AddRecordingsToSimulationAcitivtyXml(IUnitOfWork unitOfWork, Guid simulationId)
        {
            lock (_localLock)
            {
                // Recordings are loaded together with their devices and device properties, because
                // those supply the DeviceName and MediaType attributes.
                var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationId, null, "Recordings.Device.DeviceProperties").SingleOrDefault();
                Catalog catalog = GetSimulationActivityCatalogFromDb(unitOfWork, simulation.Id);
                // The catalog lists unprotected names, so SimulationActivity.xml is found
                // case-insensitively and that plain name is used both to read and to write the
                // file.
                string saFilename = catalog.PathAndFileNames.SingleOrDefault(x => x.ToLowerInvariant() == "SimulationActivity.xml".ToLowerInvariant());
                XDocument simulationActivity = XDocument.Load(GetSimulationActivityFileFromDb(unitOfWork, simulation.Id, saFilename));

                // Fill in files up to and including the one that has been requested
                foreach (var recording in simulation.Recordings)
                {
                    // Recordings are grouped by device. The first recording of a device creates
                    // its Device element, and later ones add a File child to it, so two recordings
                    // from one camera give one Device with two File entries. Start and End are
                    // FILETIME values, and a recording without an EndTime uses its start as its
                    // end.
                    if (simulationActivity.Root.Element("Recordings").Elements("Device").Where(x => x.Attribute("Id").Value == recording.Device.Id.ToString()).Count() == 0)
                    {
                        simulationActivity.Root.Element("Recordings").Add(
                            new XElement("Device",
                                new XAttribute("Id", recording.Device.Id),
                                new XAttribute("DeviceName", recording.Device.DeviceProperties.Where(x => x.Tag == "brand_name").SingleOrDefault().Value),
                                new XAttribute("MediaType", recording.Device.DeviceProperties.Where(x => x.Tag == "mediatype").SingleOrDefault().Value.ToLowerInvariant()),
                                new XElement("Files",
                                    new XElement("File",
                                        new XAttribute("Id", recording.Id),
                                        new XAttribute("Start", recording.StartTime.ToFileTimeUtc()),
                                        new XAttribute("End", (recording.EndTime ?? recording.StartTime).ToFileTimeUtc())
                                    )
                                )
                            )
                        );
                    }
                    else
                    {
                        simulationActivity.Root.Element("Recordings").Elements("Device")
                            .Where(x => x.Attribute("Id").Value == recording.Device.Id.ToString()).SingleOrDefault()
                            .Element("Files").Add(
                                new XElement("File",
                                    new XAttribute("Id", recording.Id),
                                    new XAttribute("Start", recording.StartTime.ToFileTimeUtc()),
                                    new XAttribute("End", (recording.EndTime ?? recording.StartTime).ToFileTimeUtc())
                                )
                            );
                    }
                }


                // When recordings exist, the earliest start becomes the session's Created time
                // both in the document and in the database. Without recordings, both keep their
                // current values.
                if (simulation.Recordings.Count > 0)
                {
                    DateTime newBaseTime = simulation.Recordings.OrderBy(x => x.StartTime).FirstOrDefault().StartTime;
                    simulationActivity.Root.Attribute("Created").SetValue(newBaseTime);
                    simulation.Created = newBaseTime;
                    unitOfWork.Simulation.Update(simulation);
                    unitOfWork.Save();
                }

                // Then save
                using (var ms = new MemoryStream())
                {
                    simulationActivity.Save(ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    // The updated document replaces the stored file, bumping its Updated time, and
                    // its XML text is returned to the caller.
                    PutSimulationActivityFileInDb(unitOfWork, simulation.Id, saFilename, catalog.ChangeDate, DateTime.UtcNow, ms);
                }

                return simulationActivity.ToString();

            }
        }

        public void AddCommentsAndUpdateTimestampsEventLog(IUnitOfWork unitOfWork, System.Guid simulationId)
        {
            lock (_localLock)
            {
                Catalog catalog = GetSimulationActivityCatalogFromDb(unitOfWork, simulationId);
                // EventLog.xml is found in the catalog case-insensitively. When missing, a new log
                // is built, stamped with the earliest recording start (or with the simulation's
                // Created time if there are no recordings), and written under the plain name,
                // which PutSimulationActivityFileInDb then records as a new file.
                string logFilename = catalog.PathAndFileNames.Where(x => x.ToLowerInvariant() == "EventLog.xml".ToLowerInvariant()).FirstOrDefault();
                var log = new Zalrevel.UnifiedLogLib.Log();

                if (logFilename != null)
                {
                    log.FromXmlStream(GetSimulationActivityFileFromDb(unitOfWork, simulationId, logFilename));
                }
                else
                {
                    logFilename = "EventLog.xml";
                    var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationId, null, "Recordings").SingleOrDefault();
                    var timeAndDate = simulation.Created;
                    if (simulation.Recordings.Count > 0)
                    {
                        timeAndDate = simulation.Recordings.OrderBy(x => x.StartTime).FirstOrDefault().StartTime;
                    }
                    log.SessionDateTime_UTC = new XmlDateTime(timeAndDate);
                    log.GeneratedBy = "SIMVIEWSERVER";
                }

                // Add comments
                if (unitOfWork.Comments.GetAll().Where(x => x.SimulationId == simulationId).Count() > 0)
                {
                    // Every comment stored for this simulation is added to the log through
                    // LogHelper.AddComments.
                    LogHelper.AddComments(log, unitOfWork.Comments.GetAll().Where(x => x.SimulationId == simulationId).ToList());
                }

                // With no session, the null-conditional operator passes null as the recording
                // start time instead of throwing.
                LogHelper.UpdateMissingTimestamps(log, SessionInfo?.RecordingStartedServerTime);

                MemoryStream ms = new MemoryStream();
                // The log is serialized indented, in UTF-8 with LF line ends, and rewound.
                // PutSimulationActivityFileInDb closes the stream after copying it.
                log.ToXmlStream(ms, true, Formatting.Indented, Encoding.UTF8, EOLType.LF);
                ms.Seek(0L, SeekOrigin.Begin);
                PutSimulationActivityFileInDb(unitOfWork, simulationId, logFilename, catalog.ChangeDate, DateTime.UtcNow, ms);
            }
        }

        public void AddSnapshot(IUnitOfWork unitOfWork, System.Guid simulationId, string filename, bool recover = false)
        {
            lock (_localLock)
            {
                try
                {
                    // Create the directory and file stream
                    CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.SimulationFileHandler, "AddSnapshot: {0}", filename);

                    if (!recover)
                    {
                        // Only check on creates.
                        CheckSession(simulationId);
                    }
                    var directory = Path.Combine(SiteConfiguration.WorkingDirectory(unitOfWork), simulationId.ToString());
                    // This follows the same folder and containment steps as AddFile, so the
                    // snapshot name cannot leave the simulation folder.
                    var pathToSave = CombineInsideFolder(Directory.CreateDirectory(directory).FullName, filename);
                    if (!Directory.Exists(Path.GetDirectoryName(pathToSave)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(pathToSave));
                    }

                    // Create the snapshot
                    if (CreateSnaphot(unitOfWork, simulationId, _thumnNailMovieOffsetPcnt, pathToSave))
                    {

                        // Update the file list
                        var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationId, null, "Files").SingleOrDefault();
                        // Unlike AddFile, OrgPath here is the plain file name, and ServerPath is
                        // the unprotected disk path that CreateSnaphot wrote to.
                        simulation.Files.Add(new Poco.File
                        {
                            SimulationId = simulationId,
                            OrgPath = Path.GetFileName(filename),
                            ServerPath = pathToSave,
                            Created = DateTime.UtcNow,
                            Updated = DateTime.UtcNow
                        });
                        unitOfWork.Simulation.Update(simulation);
                        unitOfWork.Save();
                    }
                    CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.SimulationFileHandler, "AddSnapshot done");
                }
                catch (Exception e)
                {
                    CSharp.Library.Log.Logger.Instance.LogException(e, "Exception in AddSnapshot");
                    throw e;
                }
            }
        }

        private void CheckSession(Guid simulationId)
        {
            // Both a missing session and an id that differs from the session's are answered with
            // 409 Conflict.
            if (this.SessionInfo == null)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                {
                    Id = WebFaultExceptions.NoActiveSession,
                    Message = AppResources.SimulationNoActiveSessionErrorMessage
                }, HttpStatusCode.Conflict);
            }
            if (this.SessionInfo.SimulationGuid != simulationId)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage
                {
                    Id = WebFaultExceptions.SessionIdNotMatchingCurrentSession,
                    Message = AppResources.SimulationSessionIdDoesNotMatchErrorMessage
                }, HttpStatusCode.Conflict);
            }
            CSharp.Library.Log.Logger.Instance.LogTrace(LogFilter.SimulationFileHandler, string.Format("Session with id {0} matched to current session", simulationId));
        }

        private bool CreateSnaphot(IUnitOfWork unitOfWork, Guid simulationId, int pcntPos, string jpegFile)
        {
            // A JPEG that already exists counts as success and is not rendered again.
            if (File.Exists(jpegFile))
            {
                return true;
            }
            var simulation = unitOfWork.Simulation.Get(x => x.Id == simulationId, null, "Recordings").SingleOrDefault();
            // Recordings are tried in DeviceId order, and the first one that produces the file
            // ends the search.
            foreach (var recording in simulation.Recordings.OrderBy(x => x.DeviceId))
            {
                // Extract jpeg (local native call to dramevanKeyFrames.dll)
                var filename = recording.PathAndFilename;
                List<byte[]> data = null;

                // numBitmaps goes in as 1 and comes back holding the number of bitmaps the native
                // code extracted; bitmapLen receives the byte length of each. The returned pointer
                // addresses an array of numBitmaps pointers, one for each bitmap.
                int numBitmaps = 1;
                int bitmapLen = 0;
                var ptrKeyFrames = GetKeyFrameBitmaps(filename, pcntPos, ref numBitmaps, out bitmapLen);
                if (numBitmaps > 0 && bitmapLen > 0)
                {
                    IntPtr[] kfPtrs = new IntPtr[numBitmaps];
                    // The pointer array and every bitmap's bytes are copied into managed arrays
                    // before FreeBitmapData releases the native buffers, because those buffers
                    // must not be read after they are freed.
                    Marshal.Copy(ptrKeyFrames, kfPtrs, 0, numBitmaps);

                    data = new List<byte[]>();
                    for (int i = 0; i < numBitmaps; i++)
                    {
                        byte[] y = new byte[bitmapLen];
                        Marshal.Copy(kfPtrs[i], y, 0, bitmapLen);
                        data.Add(y);
                    }
                    FreeBitmapData();
                }

                // Create snapshot from first found key frame
                if (data != null)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        // Each buffer is decoded as an image, cropped and scaled to 290x163, and
                        // saved as a JPEG to jpegFile. The loop returns at the first buffer after
                        // which the file exists.
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(data[i]);
                        var bmp = new System.Drawing.Bitmap(ms);
                        var resizedBmp = (System.Drawing.Bitmap)resizeImage(bmp, new Size(290, 163));
                        resizedBmp.Save(String.Format("{0}", jpegFile), ImageFormat.Jpeg);
                        resizedBmp.Dispose();
                        bmp.Dispose();
                        ms.Close();

                        if (File.Exists(jpegFile))
                        {
                            return true;
                        }
                    }

                }
            }
            // Returns false when no recording yields a usable bitmap, and AddSnapshot then adds no
            // record.
            return false;
        }


        private static Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            // The crop keeps the full width and trims the height to the 290:163 target ratio. For
            // example, a 640x480 source has a ratio of 1.333 against a target of 1.779, so howMuch
            // is 0.749.
            double ratio = (double)sourceWidth / (double)sourceHeight;
            double newRatio = (double)size.Width / (double)size.Height;
            double howMuch = ratio / newRatio;
            // Height/2 is an integer division. In the 640x480 example, offsetY is 240 × 0.251 = 60
            // and the height is 480 × 0.749 = 359, so a band centred vertically is drawn into the
            // target.
            int offsetY = (int)((imgToResize.Height / 2) * (1.0 - howMuch));
            int height = (int)(imgToResize.Height * howMuch);
            Rectangle rectangle = new Rectangle(0, 0, size.Width, size.Height);
            Rectangle cropRect = new Rectangle(0, offsetY, imgToResize.Width, height);
            // The Graphics object is disposed here, while the returned bitmap belongs to the
            // caller, which in CreateSnaphot disposes it after saving.
            Bitmap b = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, rectangle, cropRect, GraphicsUnit.Pixel);
            g.Dispose();

            return (Image)b;
        }

        #endregion //Recover

        #region Native calls

        // Native DLL call to extract a bitmap from a recording (Media is in a separate DLL)
        [DllImport("dramevanKeyFrames.dll", CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr GetKeyFrameBitmaps(string dramevanFile, Int32 pcntPos, ref Int32 numBitmaps, out Int32 bitmapLen);

        // Free data extract just above
        [DllImport("dramevanKeyFrames.dll", CallingConvention = CallingConvention.StdCall)]
        static extern void FreeBitmapData();

        #endregion //Native calls

    }
}
