/*
 * Serves and stores the files of a simulation activity through a WCF web service, in one of two
 * modes chosen by SiteConfiguration.IsSimViewer. In viewer mode the files live inside a zipped SSX
 * archive, whose path is held by the injected ISimulationManager. Otherwise they live on disk
 * under the working directory and are tracked as Poco.File records through IUnitOfWork. Reads
 * return a catalog of file names, or one file stream stamped with the session's change date.
 * Writes parse a multipart upload and save each part, then either rezip the working folder into
 * the SSX or update the database records. Static lock objects order many calls across the per-call
 * instances, and a separate group of methods builds a scrubbed copy of a session and sends it
 * through EcoHubHelper.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.Text;
using System.Xml;
using UnifiedTools_CS;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers;
using Dramevan.Web.Helpers.DramevanFileParser;
using Dramevan.Web.Helpers.Zip;
using Dramevan.Web.JsonModel;
using Dramevan.Web.Service.ServiceBehaviors;
using CSharp.Library.Extensions;
using CSharp.Library.Log;
using Unity;
using Dramevan.Shared;
using CSharp.Library.Enums;

namespace Dramevan.Web
{
    /// <summary>
    /// Per-call instancing gives every request a fresh instance, so the instance fields hold only
    /// the resolved services. Anything shared between requests goes through the static lock
    /// objects. ServiceErrorBehavior attaches Service.ErrorHandler to faults raised here.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceErrorBehavior(typeof(Service.ErrorHandler))]
	public class DebriefViewerService : IDebriefViewerService
	{
		/// <summary>
		/// Takes both dependencies from the caller, for example a container or a test.
		/// </summary>
		public DebriefViewerService(IUnitOfWork unitOfWork, ISimulationManager simulationManager)
		{
			this._unitOfWork = unitOfWork;
			this._simulationManager = simulationManager;
		}


		/// <summary>
		/// Used when the host creates the service itself. Both dependencies come from
		/// Bootstrapper.Container, so that container must be configured before the first request
		/// arrives.
		/// </summary>
		public DebriefViewerService()
		{
			this._unitOfWork = Bootstrapper.Container.Resolve<IUnitOfWork>();
			this._simulationManager = Bootstrapper.Container.Resolve<ISimulationManager>();
		}

		/// <summary>
		/// In viewer mode with no activity id (Guid.Empty), the catalog is read from the SSX
		/// archive the simulation manager points at. With an id, or outside viewer mode, it comes
		/// from the database.
		/// </summary>
		public JsonModel.Catalog GetSimulationActivityCatalog(Guid simulationActivityId)
		{

			// _syncLog is static, so catalog and file reads from all per-call instances run one at
			// a time. The helpers lock the same object again while it is held; this is allowed
			// because Monitor locks are reentrant for the owning thread.
			lock (_syncLog)
			{
				try
				{
					if (SiteConfiguration.IsSimViewer && simulationActivityId == Guid.Empty)
					{
						// Without an id, the archive path is the only source of files. A missing
						// path is therefore reported as a 400 fault with the
						// SimulationIdOrSSXPathNotDefined id, not as a server error.
						if (string.IsNullOrEmpty(this._simulationManager.SsxFile))
							throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.SimulationIdOrSSXPathNotDefined, Message = AppResources.DebriefViewerService_OnSimulationActivityErrorMessage }, HttpStatusCode.BadRequest);
						return this.GetSimulationActivityCatalogFromSSX(this._simulationManager.SsxFile);

					}
					else
					{
						return this.GetSimulationActivityCatalogFromDb(simulationActivityId);
					}
				}
				catch (WebFaultException<WebFaultExceptionMessage> d)
				{
					// Faults that are already shaped for the client are passed through unchanged.
					// Only the remaining exceptions are wrapped below.
					throw d;
				}
				catch (WebFaultException d)
				{
					throw d;
				}
				catch (Exception ex)
				{
					// Any other exception becomes a 500 fault that carries only the exception
					// message.
					throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = ex.Message }, HttpStatusCode.InternalServerError);
				}
			}
		}

		/// <summary>
		/// Returns one file of a simulation activity, wrapped by AppendStreamMetadata with the
		/// session's change date. orgPath is the file name inside the package. isScenarioMedia
		/// selects files held inside the scenario package rather than directly in the session.
		/// </summary>
		public Stream GetSimulationActivityFile(Guid simulationActivityId, string orgPath, bool isScenarioMedia)
		{
			lock (_syncLog)
			{
				try
				{
					if (SiteConfiguration.IsSimViewer && simulationActivityId == Guid.Empty)
					{
						if (string.IsNullOrEmpty(this._simulationManager.SsxFile))
							throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.SimulationIdOrSSXPathNotDefined, Message = AppResources.DebriefViewerService_OnSimulationActivityErrorMessage }, HttpStatusCode.BadRequest);
						Stream sm;
						// Scenario files (see isScenarioFile) and scenario media live inside a
						// nested scenario package. So that package is read out of the SSX first,
						// and the file is taken from it. Every other name is read straight from
						// the SSX.
						if ((isScenarioFile(orgPath) || isScenarioMedia))
						{
							var files = ZipHandler.GetFilenames(this._simulationManager.SsxFile);
							// The first .SCX entry wins. If the archive has none, a .THX entry
							// directly in the THEMES folder is used instead. Upper-casing makes
							// the extension and folder tests ignore case.
							String scx = files.FirstOrDefault(file => Path.GetExtension(file).ToUpper() == ".SCX");
							if (scx == null)
								scx = files.FirstOrDefault(file => Path.GetDirectoryName(file).ToUpper() == "THEMES" && Path.GetExtension(file).ToUpper() == ".THX");
							if (scx != null)
							{
								// The entry is looked up by its file name alone, so an entry
								// THEMES\x.thx is fetched as x.thx.
								scx = Path.GetFileName(scx);
								var scxStream = GetFileFromSSX(this._simulationManager.SsxFile, scx);
								sm = this.GetFileFromSCX(scxStream, orgPath);
							}
							else
							{
								// With no scenario package, sm stays null, and that null is what
								// AppendStreamMetadata receives.
								sm = null;
							}
						}
						else
						{
							sm = this.GetFileFromSSX(this._simulationManager.SsxFile, orgPath);
						}
						// The viewer-mode change date is the SSX file's last write time in local
						// time. It is read through the catalog, which lists the archive again.
						return SimulationFileStreamHelper.AppendStreamMetadata(sm, this.getSessionChangeDate(this._simulationManager.SsxFile));
					}
					else
					{
						// isScenarioMedia is forwarded to the database lookup only in viewer mode;
						// otherwise the default of false applies. The change date here is the
						// newest Updated value among the simulation's files, converted to UTC.
						if (SiteConfiguration.IsSimViewer & isScenarioMedia)
						{
							return SimulationFileStreamHelper.AppendStreamMetadata(this.GetSimulationActivityFileFromDb(simulationActivityId, orgPath, isScenarioMedia), this.getSessionChangeDate(simulationActivityId).ToUniversalTime());
						}
						return SimulationFileStreamHelper.AppendStreamMetadata(this.GetSimulationActivityFileFromDb(simulationActivityId, orgPath), this.getSessionChangeDate(simulationActivityId).ToUniversalTime());

					}
				}
				catch (WebFaultException<WebFaultExceptionMessage> d)
				{
					throw d;
				}
				catch (WebFaultException d)
				{
					throw d;
				}
				catch (Exception ex)
				{
					throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = ex.Message }, HttpStatusCode.InternalServerError);
				}
			}
		}

		/// <summary>
		/// Matches the fixed scenario names exactly and case-sensitively. It also matches any file
		/// whose name without extension is PatientImage, in any folder. For example,
		/// "PatientImage.png" matches but "patientimage.png" does not. The same test routes reads
		/// into the scenario package and picks the package entries that the catalog lists.
		/// </summary>
		private bool isScenarioFile(string orgPath)
		{
			return 
				orgPath == "ScoreCardTemplate.html" ||
				orgPath == "AssessmentRules.xml" ||
				orgPath == "ScenarioInfo.xml" ||
				orgPath == "ScenarioPatient.xml" ||
				orgPath == "Scenario.xml" ||
				orgPath == "Scenario.xml.cy8" ||
				Path.GetFileNameWithoutExtension(orgPath) == "PatientImage";
		}

		/// <summary>
		/// Any failure reading from the nested package reaches the client as a 500 fault with the
		/// original message.
		/// </summary>
		private Stream GetFileFromSCX(Stream scx, string orgPath)
		{
			try
			{
				return ScxHandler.GetFileFromSCX(scx, orgPath);
			}
			catch (Exception e)
			{

				throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.InternalServerError);
			}
		}

		/// <summary>
		/// Saves every part of a multipart upload into an "uploads" folder under the application
		/// base directory, replacing files of the same name. Any failure returns false instead of a
		/// fault, and parts saved before that failure stay on disk.
		/// </summary>
		public bool UploadRootFiles(Stream content)
		{
			try
			{
				var multipartParser = new MultipartParser(content);

				var files = multipartParser.Content;


				foreach (var file in files)
				{
					var contentFile = new MemoryStream(file.FileContents);
					string pathToSaveFiles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads");
					if (!Directory.Exists(pathToSaveFiles))
					{
						Directory.CreateDirectory(pathToSaveFiles);
					}

					// Rejects a name such as "..\x" that would resolve above the uploads folder.
					// An absolute name is rejected too, because Path.Combine returns it unchanged
					// and it then lies outside the folder.
					if (!IsPathInside(pathToSaveFiles, Path.Combine(pathToSaveFiles, file.FileName)))
					{
						throw new ArgumentException("Invalid file name.");
					}
					using (FileStream fileStream = File.Create(Path.Combine(pathToSaveFiles, file.FileName)))
					{
						contentFile.CopyTo(fileStream);
					}
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}


        /// <summary>
        /// Stores the uploaded files, then returns an empty stream that carries the resulting
        /// change date. Only after the files are written does a non-empty filePath become the
        /// simulation manager's current SSX path and mark it as saved.
        /// </summary>
        public Stream PutSimulationActivityFiles(Guid simulationActivityId, string filePath, DateTime changeDate, DateTime newDate, Stream content)
        {
            try
            {
                this.PutSimulationActivityFilesHelper(simulationActivityId, filePath, changeDate, newDate, content);

                if (filePath != null && filePath.Length > 0)
                {
                    this._simulationManager.IsSaved = true;
                    this._simulationManager.SsxFile = filePath;
                }

                DateTime modifyTime;

                // isSimViewer
                if (SiteConfiguration.IsSimViewer)
                {
                    modifyTime = newDate;
                }
                else
                {
                    modifyTime = this.getSessionChangeDate(simulationActivityId).ToUniversalTime();
                }

                return SimulationFileStreamHelper.AppendStreamMetadata(new MemoryStream(), modifyTime);
            }
            catch (WebFaultException<WebFaultExceptionMessage> d)
            {
                throw d;
            }
            catch (WebFaultException d)
            {
                throw d;
            }
            catch (Exception ex)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = ex.Message }, HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Checks a session archive for an ecohub.xml entry, validates its settings, and asks
        /// EcoHubHelper whether the session was already uploaded. A missing entry or invalid
        /// settings gives a 500 fault.
        /// </summary>
        public EcohubCatalog IsSsxFileUploadedToEcoHub(string filepath)
        {
            var c = this.GetSimulationActivityCatalogFromSSX(filepath);
            // This is an exact, case-sensitive match on the unprotected name "ecohub.xml" at the
            // archive root.
            if (c.PathAndFileNames.Contains("ecohub.xml") == false)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = AppResources.EcoHubUploadInternalErrorMessage }, HttpStatusCode.InternalServerError);
            }

            var stream = this.GetFileFromSSX(filepath, "ecohub.xml");
            var courseNode = EcoHubHelper.Parse(stream);
            if (EcoHubHelper.ValidateEcohubSettings(courseNode) == false)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = AppResources.EcoHubUploadInternalErrorMessage }, HttpStatusCode.InternalServerError);
            }

            try
            {
                return EcoHubHelper.HasFileBeenUploaded(courseNode);
            }
            catch (Exception e)
            {
                // A failure whose message contains "could not be resolved" is reported as 404.
                // Every other failure is reported as 500.
                if (e.Message.ToLower().Contains("could not be resolved"))
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.NotFound);
                }

                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Builds a scrubbed working copy of a session, then uploads a JSON summary and a packed
        /// archive of that copy. The result is true only when both uploads report success. The
        /// archive upload still runs when the JSON upload returned false.
        /// </summary>
        public bool UploadSsxToEcoHub(string filepath, string sessionid, bool update = false)
        {
            var result = false;

            var ssxpath = string.Empty;
            var sessionName = string.Empty;
            var sessionsFilePath = string.Empty;

            try
            {
                Logger.Instance.LogTrace(LogFilter.AdminConsoleWcfService, string.Format("isSimViewer: {0} filepath: {1}", SiteConfiguration.IsSimViewer, filepath));

                if (SiteConfiguration.IsSimViewer && string.IsNullOrEmpty(filepath) == false)
                {
                    // The viewer-mode working folder sits beside the SSX and is named after it.
                    // For example, C:\s\run1.ssx gives the folder C:\s\run1.
                    ssxpath = Path.GetDirectoryName(filepath);
                    sessionName = Path.GetFileNameWithoutExtension(filepath);

                    ssxpath = Path.Combine(ssxpath, sessionName);
                    EcoHubHelper.CopySsxFileToDisk(filepath, ssxpath);

                }
                else if (SiteConfiguration.IsSimViewer == false && string.IsNullOrEmpty(sessionid) == false)
                {
                    // The server config's working directory takes precedence, and the
                    // pathToSaveFiles app setting is the fallback when it is empty. For example, a
                    // working directory D:\work and session "abc" copy D:\work\abc into
                    // D:\work\_abc.
                    ssxpath = this._unitOfWork.ServerConfig.Get().FirstOrDefault().WorkingDirectory;
                    if (string.IsNullOrEmpty(ssxpath))
                    {
                        ssxpath = ConfigurationManager.AppSettings["pathToSaveFiles"];
                    }

                    sessionName = sessionid;

                    filepath = Path.Combine(ssxpath, sessionName);
                    ssxpath = Path.Combine(ssxpath, "_" + sessionName);

                    EcoHubHelper.CopyDirectoryForUpload(filepath, ssxpath);
                }

                // These steps work on the copied folder, not on the session's own files. The
                // scorecard is copied into the folder before its identifying information is
                // removed.
                EcoHubHelper.RemoveRecordingDirectory(ssxpath);
                EcoHubHelper.RemoveMediaDirectories(ssxpath);
                EcoHubHelper.RemoveScenarioFile(ssxpath);
                EcoHubHelper.DecryptDirectoryFiles(ssxpath);
                EcoHubHelper.RemoveIdentifyingInformationFromXmlFiles(ssxpath);
                EcoHubHelper.CopyScoreCardHtmlFile(ssxpath);
                EcoHubHelper.RemoveIdentifyingInformationFromScorecard(ssxpath);

                result = EcoHubHelper.CreateAndUploadJsonFile(ssxpath);

                sessionsFilePath = EcoHubHelper.CreateSsxFileIForEcoHubUpload(ssxpath, sessionName);

                result &= EcoHubHelper.UploadSsxFileToEcoHub(sessionsFilePath, update);

                // On success the working folder is removed only when a session id was passed. The
                // temporary archive is always deleted.
                if (string.IsNullOrEmpty(sessionid) == false && Directory.Exists(ssxpath))
                {
                    Directory.Delete(ssxpath, true);
                }

                File.Delete(sessionsFilePath);
            }
            catch (Exception e)
            {
                // On failure the working folder is removed in either mode, along with the
                // temporary archive if it was already created. The error is then reported as a 500
                // fault.
                if (Directory.Exists(ssxpath))
                {
                    Directory.Delete(ssxpath, true);
                }

                if (string.IsNullOrEmpty(sessionsFilePath) == false)
                {
                    File.Delete(sessionsFilePath);
                }

                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.InternalServerError);
            }

            return result;
        }

        public bool UpdateDataCallToEcoHub(bool passed, string sessiontime)
        {
            try
            {
                // A sessiontime that does not parse as a long leaves epochtime at 0, and the calls
                // still go ahead with that value. Only a WebException is turned into a fault here.
                long epochtime = 0;
                long.TryParse(sessiontime, out epochtime);
                var dataToUpdate = EcoHubHelper.GetDataCallToEcoHub(passed, epochtime);
                return EcoHubHelper.UpdateDataCallToEcoHub(passed, epochtime, dataToUpdate);
            }
            catch (WebException e)
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.InternalServerError);
            }
        }

        public EcoHubUsers GetEcoHubUsers(string usersurl)
        {
            // The URL is passed through as given, and exceptions are not wrapped here.
            return EcoHubHelper.GetEcoHubUsers(usersurl);
        }



		/// <summary>
		/// These internal helpers each create a new SimulationFileHandler with this instance's unit
		/// of work. They take _syncLog, so they serialize with the service's own reads even when
		/// called from elsewhere.
		/// </summary>
		internal JsonModel.Catalog GetSimulationActivityCatalogFromDb(Guid simulationActivityId)
		{
			lock (_syncLog)
			{
				SimulationFileHandler sfh = new SimulationFileHandler();
				return sfh.GetSimulationActivityCatalogFromDb(this._unitOfWork, simulationActivityId);
			}
		}

		/// <summary>
		/// isScenarioMedia defaults to false, which is the value used by every caller outside
		/// viewer mode.
		/// </summary>
		internal Stream GetSimulationActivityFileFromDb(Guid simulationActivityId, String orgPath, bool isScenarioMedia = false)
		{
			lock (_syncLog)
			{
				SimulationFileHandler sfh = new SimulationFileHandler();
				return sfh.GetSimulationActivityFileFromDb(this._unitOfWork, simulationActivityId, orgPath, isScenarioMedia);
			}
		}

		/// <summary>
		/// Stores a single file through SimulationFileHandler, under the same lock as the reads.
		/// </summary>
		internal void PutSimulationActivityFileInDb(Guid simulationActivityId, string filename, DateTime changeDate, DateTime newDate, Stream content)
		{
			lock (_syncLog)
			{
				SimulationFileHandler sfh = new SimulationFileHandler();
				sfh.PutSimulationActivityFileInDb(this._unitOfWork, simulationActivityId, filename, changeDate, newDate, content);
			}
		}


        #region SIMVIEWER
        /// <summary>
        /// Holding _syncSSX, this writes every part into the activity's working folder and then
        /// rezips that folder into the SSX. It then waits until IsBusyUpdatingSSX reports not busy.
        /// An upload that is not valid multipart gives a 415 fault before anything is zipped.
        /// Outside viewer mode the content goes to the database path instead.
        /// </summary>
        private void PutSimulationActivityFilesHelper(Guid simulationActivityId, string newSSXPath, DateTime changeDate, DateTime newDate, Stream content)
        {
            if (SiteConfiguration.IsSimViewer)
            {
                lock (_syncSSX)
                {
                    var multipartParser = new MultipartParser(content);
                    if (multipartParser.Success)
                    {
                        foreach (MultipartContent file in multipartParser.Content)
                        {
                            MemoryStream filestream = null;
                            // SimulationActivity.xml is filtered first, so that video devices
                            // whose recordings are only thumbnails are dropped before it is
                            // stored.
                            if (file.FileName == "SimulationActivity.xml")
                            {
                                filestream = VerifySimulationActivityFile(file.FileContents,simulationActivityId);
                            }
                            else
                            {
                                filestream = new MemoryStream(file.FileContents);
                            }
                            PutSimulationActivityFileInSSX(simulationActivityId, file.FileName, filestream);
                        }
                    }
                    else
                    {
                        throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.MultipartNotSupported, Message = "The posted multipart content was not recognised." }, HttpStatusCode.UnsupportedMediaType);
                    }

                    // With no new path, the open SSX is updated in place and originalPath stays
                    // empty. With a new path while an SSX is open, the open one becomes the copy
                    // source. For example, open "a.ssx" and new "b.ssx" copy a into b before the
                    // folder is zipped in. With no open SSX, the new path is built from the folder
                    // alone.
                    string originalPath = "";
                    if (string.IsNullOrEmpty(this._simulationManager.SsxFile) == false)
                    {
                        if (string.IsNullOrEmpty(newSSXPath))
                        {
                            newSSXPath = this._simulationManager.SsxFile;
                        }
                        else
                        {
                            originalPath = this._simulationManager.SsxFile;
                        }
                    }
                    this.CreateOrUpdateSSX(simulationActivityId, originalPath, newSSXPath, changeDate, newDate);

                    // On success CreateOrUpdateSSX deletes the working folder, and on failure it
                    // writes an Error file. Either outcome makes IsBusyUpdatingSSX report not busy
                    // and ends this 10 ms poll. An error message found this way is not raised
                    // here.
                    JsonModel.IsBusyResult busyResult = this.IsBusyUpdatingSSX(simulationActivityId);
                    while (busyResult.IsBusy)
                    {
                        System.Threading.Thread.Sleep(10);
                        busyResult = this.IsBusyUpdatingSSX(simulationActivityId);
                    }

                }
            }
            else
            {
                this.PutSimulationActivityFilesInDb(simulationActivityId, changeDate, newDate, content);
            }

        }

        /// <summary>
        /// Drops each Device whose MediaType is "video" when every recording matching its file ids
        /// is 8192 bytes or less. For example, a device that matches a 4 KB file and nothing larger
        /// is removed. A device that also matches a 2 MB file is kept. A device with no matching
        /// files keeps onlythumbnail false and is kept. The bytes come back unchanged when the
        /// working folder does not exist yet.
        /// </summary>
        private  MemoryStream VerifySimulationActivityFile(byte[] fileContents, Guid simulationActivityId)
        {
            MemoryStream myMemoryStream = new MemoryStream(fileContents);
            String targetDir = System.IO.Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), simulationActivityId.ToString());
            if (Directory.Exists(targetDir))
            {
                XmlDocument simactdoc = new XmlDocument();

                string actxml = System.Text.Encoding.UTF8.GetString(fileContents);
                simactdoc.LoadXml(actxml);

                XmlNodeList devicemediafiles = simactdoc.GetElementsByTagName("Device");

                String recordingspath = Path.Combine(targetDir, "Recordings");
                // remove from the last loop because remove the node from the list
                for (int k = devicemediafiles.Count - 1; k >= 0; k--)
                {
                    XmlNodeList mediafiles = devicemediafiles[k].SelectNodes("Files/File");

                    Boolean multiplefiles = false;
                    Boolean onlythumbnail = false;
                    foreach (XmlNode childnodefile in mediafiles)
                    {
                        if (devicemediafiles[k].Attributes["MediaType"].Value == "video")
                        {
                            // A recording matches when its file name contains the File Id
                            // anywhere. The flags build up over all of the device's File entries.
                            string fileid = childnodefile.Attributes["Id"].Value;
                            if (Directory.Exists(recordingspath))
                            {
                                DirectoryInfo recordingsfolder = new DirectoryInfo(recordingspath);
                                foreach (FileInfo file in recordingsfolder.GetFiles())
                                {
                                    if (file.Name.Contains(fileid) && file.Length <= 8192)
                                    {
                                        onlythumbnail = true;
                                    }
                                    else if (file.Name.Contains(fileid) && file.Length > 8192)
                                    {
                                        multiplefiles = true;
                                    }
                                }
                            }
                        }
                    }

                    if (onlythumbnail == true && multiplefiles == false)
                    {
                        devicemediafiles[k].ParentNode.RemoveChild(devicemediafiles[k]);
                    }
                }

                // The document is re-encoded as UTF-8 from InnerXml, so the stream holds the
                // edited XML rather than the uploaded bytes.
                myMemoryStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(simactdoc.InnerXml));
            }
            return myMemoryStream;

        }

        /// <summary>
        /// A missing archive gives a 400 fault with the CouldNotFindSSX id. The listed names have
        /// Protect.GetUnprotectedFileName applied. When a scenario package exists, only its
        /// scenario files are added from it.
        /// </summary>
        private JsonModel.Catalog GetSimulationActivityCatalogFromSSX(String ssxPath)
        {
            lock (_syncLog)
            {
                try
                {
                    if (!System.IO.File.Exists(ssxPath))
                    {
                        throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.CouldNotFindSSX, Message = "Could not find SSX file: " + ssxPath }, HttpStatusCode.BadRequest);
                    }
                    JsonModel.Catalog catalog = new JsonModel.Catalog();
                    // GetLastWriteTime returns local time, while the database path reports UTC.
                    catalog.ChangeDate = System.IO.File.GetLastWriteTime(ssxPath);
                    var files = ZipHandler.GetFilenames(ssxPath);
                    catalog.PathAndFileNames.AddRange(files.Select(file => Protect.GetUnprotectedFileName(file)));
                    String scenarioFile = files.FirstOrDefault(file => Path.GetExtension(file).ToUpper() == ".SCX");
                    if (scenarioFile == null)
                        scenarioFile = files.FirstOrDefault(file => Path.GetDirectoryName(file).ToUpper() == "THEMES" && Path.GetExtension(file).ToUpper() == ".THX");

                    if (scenarioFile != null)
                    {
                        scenarioFile = Path.GetFileName(scenarioFile);
                        var scx = this.GetFileFromSSX(ssxPath, scenarioFile);
                        var scenarioFiles = ZipHandler.GetFilenamesFromScxStream(scx).Where(file => isScenarioFile(file)).ToList();
                        List<String> strippedExtensionFiles = new List<String>();
                        scenarioFiles.ForEach(file =>
                            {
                                // The scenario entry "Scenario.xml.cy8" is listed as
                                // "Scenario.xml".
                                strippedExtensionFiles.Add(file == "Scenario.xml.cy8" ? "Scenario.xml": file);
                            });
                        catalog.PathAndFileNames.AddRange(strippedExtensionFiles);
                    }

                    return catalog;
                }
                catch (WebFaultException<WebFaultExceptionMessage> me)
                {
                    throw me;
                }
                catch (Exception ex)
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = ex.Message }, HttpStatusCode.InternalServerError);
                }
            }
        }


        #endregion

        #region MPW
        /// <summary>
        /// The write goes ahead only when changeDate is DateTime.MinValue or matches the newest
        /// Updated value among the simulation's files. Otherwise nothing is written and no error is
        /// raised. For example, a client sending 10:00 while the newest file is from 10:05 writes
        /// nothing. Each part is saved, then passed to the parser. After that the simulation is
        /// marked Active and saved once.
        /// </summary>
        private void PutSimulationActivityFilesInDb(Guid simulationActivityId, DateTime changeDate, DateTime newDate, Stream content)
        {

            lock (_syncLog)
            {
                // SpecifyKind only relabels the incoming dates as UTC; it does not shift their
                // clock value.
                DateTime oldDate = DateTime.SpecifyKind(changeDate, DateTimeKind.Utc);
                DateTime newFilesDate = DateTime.SpecifyKind(newDate, DateTimeKind.Utc);


                Poco.Simulation simulation = this._unitOfWork.Simulation.Get(x => x.Id == simulationActivityId, null, "Files").SingleOrDefault();

                DramevanFileParserHandler dramevanFileParserHandler = new DramevanFileParserHandler(this._unitOfWork, simulationActivityId);


                if (simulation == null)
                {
                    // An unknown activity id is reported as 404, before anything is written.
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.CouldNotFindSimulation, Message = "No simulation activity with that id" }, HttpStatusCode.NotFound);
                }

                string pathToSaveFiles = Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), simulation.Id.ToString());


                DateTime actualChange = this.getSessionChangeDate(simulation).ToUniversalTime();
                if (oldDate == DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc) // first time we have the file
                    || DateHelper.AreTimesEqual(actualChange, oldDate) // or datetimes match
                    )
                {
                    var multipartParser = new MultipartParser(content);
                    if (multipartParser.Success)
                    {
                        foreach (var file in multipartParser.Content)
                        {

                            String newFilePath = this.SaveFile(simulation, pathToSaveFiles, file.FileName, file.FileContents, newFilesDate);
                            dramevanFileParserHandler.ParseFile(newFilePath);
                        }
                    }
                    else
                    {
                        throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.MultipartNotSupported, Message = "The posted file was not recognised." }, HttpStatusCode.UnsupportedMediaType);
                    }
                    simulation.Active = true;
                    // Records added or changed by SaveFile are committed here, once, after every
                    // part has been written and parsed.
                    this._unitOfWork.Save();

                    actualChange = this.getSessionChangeDate(simulation).ToUniversalTime();
                }
            }

        }

        /// <summary>
        /// Reads the SSX's last write time through the catalog, so a missing file raises the
        /// catalog's 400 fault.
        /// </summary>
        private DateTime getSessionChangeDate(String filePath)
        {
            return this.GetSimulationActivityCatalogFromSSX(filePath).ChangeDate;

        }


        private DateTime getSessionChangeDate(Guid simulationid)
        {
            // Looks up the simulation by id together with its Files and takes the newest change
            // date among them.
            var simulation = this._unitOfWork.Simulation.Get(x => x.Id == simulationid, null, "Files").SingleOrDefault();
            return this.getSessionChangeDate(simulation);
        }

        /// <summary>
        /// Starts at JsonMinValue and keeps the latest Updated value. For example, files updated at
        /// 09:00 and 11:30 give 11:30, and a simulation with no files gives that minimum. The
        /// result's kind is forced to UTC without shifting the clock value.
        /// </summary>
        private DateTime getSessionChangeDate(Poco.Simulation simulation)
        {
            DateTime lastChange = default(DateTime).JsonMinValue();

            simulation.Files.ToList().ForEach(
                file =>
                {
                    if (lastChange <= file.Updated)
                    {
                        lastChange = file.Updated;
                    }
                });

            lastChange = DateTime.SpecifyKind(lastChange, DateTimeKind.Utc);

            return lastChange;
        }

        /// <summary>
        /// Writes one part to disk and creates or updates its Poco.File record. The return value is
        /// the stored name in protected form, not a full path.
        /// </summary>
        private String SaveFile(Poco.Simulation simulation, string pathToSaveFiles, String filename, byte[] content, DateTime newDate)
        {
            String fullFilename = Path.Combine(pathToSaveFiles, filename);
            // Uses the same containment rule as the uploads folder, but reports a bad name as a
            // 400 fault.
            if (!IsPathInside(pathToSaveFiles, fullFilename))
            {
                throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = "Invalid file name." }, HttpStatusCode.BadRequest);
            }

            string protectedFilename = Protect.GetProtectedFileName(filename);
            // The existing record is looked up first by protected name, then by plain name,
            // ignoring case. Two matching records make SingleOrDefault throw, and the caller
            // reports that as a 500 fault.
            Poco.File file = (from x in simulation.Files where x.OrgPath.ToLowerInvariant().Equals(protectedFilename.ToLowerInvariant()) select x).SingleOrDefault();
            if (file == null)
            {
                file = (from x in simulation.Files where x.OrgPath.ToLowerInvariant().Equals(filename.ToLowerInvariant()) select x).SingleOrDefault();
            }
            if (file == null)
            {
                // there isn't a file we need to create one
                // ... and create a new file
                try
                {
                    if (!Directory.Exists(pathToSaveFiles))
                    {
                        Directory.CreateDirectory(pathToSaveFiles);
                    }
                    string protectedFullFileName = Protect.GetProtectedFileName(fullFilename);
                    // CreateNew throws if a file with that protected name is already on disk
                    // without a record. The catch reports that as a 500 fault. The bytes are
                    // encrypted when Protect.ShouldEncrypt says so for the full name.
                    using (FileStream fileStream = File.Open(protectedFullFileName, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        Protect.WriteSimulationFile(Protect.ShouldEncrypt(fullFilename), s => s.Write(content, 0, content.Length)).CopyTo(fileStream);
                    }
                    simulation.Files.Add(new Poco.File() { SimulationId = simulation.Id, Updated = newDate, Created = newDate, OrgPath = protectedFilename, ServerPath = protectedFullFileName });

                    return protectedFilename;
                }
                catch (Exception e)
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.InternalServerError);

                }
            }
            else
            {
                string protectedServerPath = Protect.GetProtectedFileName(file.ServerPath);
                try
                {
                    // Truncate needs an existing file. When a record's file is gone from disk, the
                    // file is created fresh instead.
                    FileMode fileOpenMode = FileMode.Truncate;
                    if (!File.Exists(protectedServerPath))
                    {
                        fileOpenMode = FileMode.CreateNew;
                    }
                    using (FileStream fileStream = File.Open(protectedServerPath, fileOpenMode, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        Protect.WriteSimulationFile(Protect.ShouldEncrypt(file.ServerPath), s => s.Write(content, 0, content.Length)).CopyTo(fileStream);
                    }
                }
                catch (WebFaultException<WebFaultExceptionMessage> wfEx)
                {
                    throw wfEx;
                }
                catch (Exception e)
                {
                    throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.InternalServerError);

                }

                file.Updated = newDate;
                file.ServerPath = protectedServerPath;
                // After the rewrite, the record's paths take their protected forms. A record
                // matched by its plain name is then found by the protected-name lookup next time.
                file.OrgPath = Protect.GetProtectedFileName(file.OrgPath);

                return file.OrgPath;
            }
        }
        #endregion

		#region SIMVIEWER methods

		/// <summary>
		/// Reads one entry of the SSX through Protect, and reports any failure as a 500 fault.
		/// </summary>
		private Stream GetFileFromSSX(String ssxPath, String orgPath)
		{
			try
			{
				return Protect.ReadSimulationFileFromZip(ssxPath, orgPath);
			}
			catch (Exception e)
			{
				throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.InternalServerError);
			}
		}

		/// <summary>
		/// Writes one uploaded part under its protected name into the working folder named after
		/// the activity id. ecohub.xml goes into a Manager subfolder. The content stream is closed
		/// and disposed here, so callers must not reuse it.
		/// </summary>
		private void PutSimulationActivityFileInSSX(Guid simulationActivityId, String filename, Stream content)
		{
			try
			{
				String targetDir = System.IO.Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), simulationActivityId.ToString());
				if (!Directory.Exists(targetDir))
				{
					Directory.CreateDirectory(targetDir);
				}
				if (filename == "ecohub.xml")
				{
					targetDir = System.IO.Path.Combine(targetDir, "Manager");
					
					if (!Directory.Exists(targetDir))
					{
						Directory.CreateDirectory(targetDir);
					}
				}
				String targetFile = System.IO.Path.Combine(targetDir, filename);
				// The containment check uses the final folder, so for ecohub.xml the boundary is
				// the Manager subfolder.
				if (!IsPathInside(targetDir, targetFile))
				{
					throw new ArgumentException("Invalid file name.");
				}
				using (FileStream file = File.Create(Protect.GetProtectedFileName(targetFile)))
				{
					Protect.WriteSimulationFile(Protect.ShouldEncrypt(targetFile), s => content.CopyTo(s)).CopyTo(file);
				}
				content.Close();
				content.Dispose();
			}
			catch (Exception e)
			{
				throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message }, HttpStatusCode.InternalServerError);
			}
		}

		/// <summary>
		/// Zips the working folder into the destination SSX. On success the folder and any backup
		/// are removed, and the activity's database record is deleted. On failure the backup is
		/// restored when one was made. The exception text goes to Error-&lt;id&gt;.txt, which
		/// IsBusyUpdatingSSX reads, and the error is rethrown as a 500 fault with a TextKey.
		/// </summary>
		private void CreateOrUpdateSSX(Guid simulationActivityId, String ssxPathSource, String ssxPathDest, DateTime changeDate, DateTime newDate)
		{
			try
			{
				// A copy is made only when a source is given and it resolves to a different full
				// path. For example, C:\a.ssx to C:\b.ssx moves any existing b.ssx to b.ssx.bak
				// and then copies a.ssx over it.
				Boolean copyToNewDestination = !String.IsNullOrEmpty(ssxPathSource) && Path.GetFullPath(ssxPathDest) != Path.GetFullPath(ssxPathSource);

				//send in information that will be unzipped and update by rezipping

				String ssxDir = System.IO.Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), simulationActivityId.ToString());

				String ssxPathSourceBak = ssxPathDest + ".bak";
				try
				{
					if (copyToNewDestination)
					{
						if (File.Exists(ssxPathDest))
						{
							File.Move(ssxPathDest, ssxPathSourceBak);
						}
					}
					if (copyToNewDestination && File.Exists(ssxPathSource))
					{
						File.Copy(ssxPathSource, ssxPathDest);
					}
					bool overWrite = false;
					// overWrite is true only for an in-place update, meaning no source was given
					// and the destination already exists.
					if (String.IsNullOrEmpty(ssxPathSource) && File.Exists(ssxPathDest))
					{
						overWrite = true;
					}
					ZipHandler.CreateOrUpdateZipWithFolder(ssxPathDest, ssxDir, changeDate, newDate, overWrite);

					if (Directory.Exists(ssxDir))
					{
						Directory.Delete(ssxDir, true);
					}

					if (File.Exists(ssxPathSourceBak))
					{
						File.Delete(ssxPathSourceBak);
					}

					//remove the simulation from the databse if it exists
					var sim = _unitOfWork.Simulation.SingleOrDefault(x => x.Id == simulationActivityId);
					if (sim != null)
					{
						_unitOfWork.Simulation.Delete(sim);
						_unitOfWork.Save();
					}
				}
				catch (Exception ex)
				{
					try
					{
						// Restoring happens only in the copy case and only if the .bak file
						// exists. Any error while restoring is ignored, so the original exception
						// is still written to the error file and rethrown.
						if (copyToNewDestination && File.Exists(ssxPathSourceBak))
						{
							if (File.Exists(ssxPathDest))
							{
								File.Delete(ssxPathDest);
							}
							File.Move(ssxPathSourceBak, ssxPathDest);
						}
					}
					catch
					{
					}
					finally
					{
						//store an error file just in case the exception get missed or is lost because the running website
						// restarts in the middle of zipping.
						using (StreamWriter outputFile = File.CreateText(System.IO.Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), "Error-" + simulationActivityId.ToString() + ".txt")))
						{
							outputFile.Write(ex.ToString());
						}

						throw ex;
					}
				}
			}
			catch (Exception e)
			{
				throw new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = WebFaultExceptions.ExceptionMessage, Message = e.Message, TextKey = GetTextKey(e) }, HttpStatusCode.InternalServerError);
			}

		}



        /// <summary>
        /// The is test also matches types derived from ArgumentNullException. Every other exception
        /// maps to "InternalServerException".
        /// </summary>
        private string GetTextKey(Exception e)
        {
            string textkey = string.Empty;
            if (e is ArgumentNullException)
            {
                textkey = "ArgumentNullException";
            }
            else
            {
                textkey = "InternalServerException";
            }
            return textkey;

        }

        private static bool IsPathInside(string baseDir, string path)
        {
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
		/// <summary>
		/// The update counts as busy while the working folder still exists. An Error file overrides
		/// that, giving not busy along with its text. Any exception is logged and also reported as
		/// not busy.
		/// </summary>
		private JsonModel.IsBusyResult IsBusyUpdatingSSX(Guid simulationActivityId)
		{
			try
			{
				String ssxDir = System.IO.Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), simulationActivityId.ToString());
				String errorFile = System.IO.Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), "Error-" + simulationActivityId.ToString() + ".txt");
				if (File.Exists(errorFile))
				{
					String errorMessage = File.ReadAllText(errorFile);
					return new JsonModel.IsBusyResult { IsBusy = false, ErrorMessage = errorMessage };

				}
				return new JsonModel.IsBusyResult { IsBusy = Directory.Exists(ssxDir) };
			}
			catch (Exception e)
			{
				LoggerManager.LogException(e);
				return new JsonModel.IsBusyResult { IsBusy = false, ErrorMessage = e.Message };
			}
		}
		#endregion


        /// <summary>
        /// Reads and database writes take _syncLog, while viewer-mode writes take _syncSSX. Both
        /// are static, so they are shared by every per-call instance.
        /// </summary>
        private static object _syncLog = new object(); 
		private static object _syncSSX = new object();

		/// <summary>
		/// Set once by whichever constructor runs, and used by every database and working-directory
		/// lookup.
		/// </summary>
		IUnitOfWork _unitOfWork = null;
		ISimulationManager _simulationManager = null;
	}

}
