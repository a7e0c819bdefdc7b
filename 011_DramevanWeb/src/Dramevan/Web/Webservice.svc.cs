using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;
using Dramevan.Shared;
using Microsoft.AspNet.SignalR;
using Unity;
using System.Collections.Generic;
using Dramevan.CPRCardData;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Auth;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Dramevan.Web.Helpers.Comments;
using Dramevan.Web.Helpers.Zip;
using Dramevan.Web.JsonModel;
using System.Diagnostics;
using Dramevan.Web.Service;
using Dramevan.Web.Service.ServiceBehaviors;

using File = System.IO.File;
namespace Dramevan.Web {
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceErrorBehavior(typeof(ErrorHandler))]
    public class DramevanWebservice:IDramevanWebservice {
        private ISimulationManager _simulationManager;
        private ICameraManager _cameraManager;
        private ICPRCardReader _cprCardReader;
        private IUnitOfWork _unitOfWork;
        private static int _objsCounter;
        private int _instanceid;

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        public DramevanWebservice(ISimulationManager simulationManager, ICameraManager cameraManager, IUnitOfWork unitOfWork) {

            _simulationManager = simulationManager;
            _cameraManager = cameraManager;
            _instanceid = System.Threading.Interlocked.Increment(ref _objsCounter);
            _unitOfWork = unitOfWork;
        }

        public DramevanWebservice() {

            _simulationManager = Bootstrapper.Container.Resolve<ISimulationManager>();
            _cameraManager = Bootstrapper.Container.Resolve<ICameraManager>();
            _unitOfWork = Bootstrapper.Container.Resolve<IUnitOfWork>();
        }

        /// <summary>
        /// Creates a new session with the unique identifier callerId
        /// </summary>
        /// <param name="callerId">Unique identifier</param>
        /// <param name="utcFileTime">A 64-bit value representing the number of 100-nanosecond intervals that have elapsed since 12:00:00 midnight, January 1, 1601 UTC. Pass 0 for the default date</param>
        /// <param name="checkDiskSpace">Is check of disk space requested?</param>
        /// <param name="hostname">Name of calling host</param>
        /// <param name="username">Name of the user logged into calling host</param>
        /// <param name="command">Command; contains "remote" for a remote recording</param>
        public Guid SessionCreate(Guid callerId, long utcFileTime, bool checkDiskSpace, string hostname, string username, string command)
        {
            DateTime epoch = utcFileTime == 0 ? new DateTime() : DateTime.FromFileTimeUtc(utcFileTime);
            Guid rv = _simulationManager.SessionCreate(callerId, epoch, checkDiskSpace, hostname, username);

            if (!string.IsNullOrEmpty(command))
                _simulationManager.IsRemoteRecording = command.Contains("remote");

            return rv;
        }

        /// <summary>
        /// Searches for the latest by applied tag simulation session in progress otherwise creates a new one
        /// </summary>
        public Guid CurrentOrCreateSimulation(bool checkDiskSpace, string hostname, string username)
        {
            return _simulationManager.CurrentOrCreateSimulation(checkDiskSpace, hostname, username);
        }

        /// <summary>
        /// Start or stop recording in a session with the previously created sessionId
        /// </summary>
        /// <param name="sessionId">SessionId created by calling sessioncreate</param>
        /// <param name="lic">license</param>
        public void SessionRecord(Guid sessionId, string command, int lic) {

            if (sessionId == Guid.Empty) return;

            var isLicenseValid = IsLicenseValid(lic);

            if (command.Contains("start")) {
                if (!_simulationManager.IsRemoteRecording)
                    _simulationManager.IsRemoteRecording = command.Contains("remote");

                var hasLicense = LicenseHelper.IsLicensed && lic == -1 || lic == 2;

                if(SiteConfiguration.IsSimViewer && !hasLicense) {
                    _unitOfWork.Simulation.Get(x => x.Id == sessionId).SingleOrDefault().Active = true;
                    _unitOfWork.Save();
                }

                if (isLicenseValid) {
                    _simulationManager.StartRecording(sessionId);
                }
            }
            else if (command.Contains("stop")) {
                _simulationManager.StopRecording(sessionId, false);
            }
            else {
                throw new ApplicationException(Dramevan.Shared.AppResources.DramevanWebService_UnknownCommandErrorMessage);
            }
        }

        /// <summary>
        /// Adds file to currently open session
        /// </summary>
        /// <param name="sessionId">SessionId created by calling sessioncreate</param>
        /// <param name="filename">Name of the file to be added</param>
        /// <param name="stream">File content in a stream</param>
        public void SessionAddFile(Guid sessionId, string filename, Stream stream) {

            if (sessionId == Guid.Empty) return;

            _simulationManager.AddFile(sessionId, filename, stream, false);
        }

        /// <summary>
        /// Closes the session with the given sessionId
        /// </summary>
        /// <param name="sessionId"></param>
        public void SessionClose(Guid sessionId) {

            if (sessionId == Guid.Empty) return;

            if (!_simulationManager.IsRemoteRecording)
                _simulationManager.SsxFile = string.Empty;

            _simulationManager.IsRemoteRecording = false;

            _simulationManager.SessionClose(sessionId, false);
        }

        public void SessionDebrief(Guid sessionId, int lic) {

            if (sessionId == Guid.Empty) return;

            IHubContext server = GlobalHost.ConnectionManager.GetHubContext("ServerStatusHub");
            server.Clients.All.redirectingToDebrief(true);

            if (SiteConfiguration.IsSimViewer) {

                var simId = sessionId.ToString();

                SetExternalLicense(lic);

                _simulationManager.SynchronizeGraphs();

                try {

                    var sp = System.Diagnostics.Process.GetProcessesByName("SimViewer");
                    if (sp.Length > 0) {
                        SetForegroundWindow(sp[0].MainWindowHandle);

                        var path = sp[0].MainModule.FileName;

                        if (!String.IsNullOrEmpty(path)) {
                            Process.Start(path, HttpUtility.UrlEncode(simId));
                            _simulationManager.SsxFile = string.Empty;
                        }
                        else
                            throw new Exception(String.Format(AppResources.DramevanWebService_CouldNotFindPathErrorMessage, SiteConfiguration.ProductName));
                    }
                    else
                        throw new Exception(String.Format(AppResources.DramevanWebService_CouldNotFindProcessErrorMessage, SiteConfiguration.ProductName));


                } catch (Exception ex) {
                    LoggerManager.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Validate license
        /// </summary>
        /// <param name="lic">Does calling software have license?</param>
        private static bool IsLicenseValid(int lic) {

            return LicenseHelper.IsLicensed && lic == -1 || lic == 2;
        }

        /// <summary>
        /// Saves the given session as an SSX file and deletes it afterwards
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns>Path to saved file</returns>
        private string AutoSaveSsx(Guid sessionId) {

            var documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var outputFolderPath = Path.Combine(documents, "Zalrevel Simulation\\Saved Sessions");

            var simulation = _unitOfWork.Simulation.Get(x => x.Id == sessionId).FirstOrDefault();

            var fileLocationManager = new UnifiedTools.FileLocationManager(true, "", "");
            var outputPath = fileLocationManager.GetPath(UnifiedTools.FileLocationEnum.Sessions, true);

            var path = string.Empty;

            if(!string.IsNullOrEmpty(outputPath))
                path = outputPath;
            else
                path = outputFolderPath;

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Writing the ssx file
            var title = sessionId.ToString();

            if (simulation != null)
                title = simulation.Name;

            // SSX FILE
            var ssxFile = string.Format("{0}{1}.ssx", title, "");

            var count = 1;
            while (File.Exists(Path.Combine(path, ssxFile))) {
                ssxFile = string.Format("{0}{1}.ssx", title, "(" + count + ")");
                count++;
            }

            var fullSsxFilename = Path.Combine(path, ssxFile);

            var zipHandler = new ZipHandler(_unitOfWork);
            using (Stream outstream = new FileStream(fullSsxFilename, FileMode.Create)) {
                var outFileName = string.Empty;
                zipHandler.StreamSimulationZip(sessionId, out outFileName, outstream);
            }
            zipHandler = null;

            // Delete working folder
            var delFolder = Path.Combine(SiteConfiguration.WorkingDirectory(_unitOfWork), sessionId.ToString());
            if (Directory.Exists(delFolder))
                Directory.Delete(delFolder, true);

            // Delete the simulation
            if (simulation != null) {
                _unitOfWork.Simulation.Delete(simulation);
                _unitOfWork.Save();
            }

            return fullSsxFilename;
        }

        /// <summary>
        /// Turn the chosen camera left
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        public void PanLeft(int cameraid) {
            _cameraManager.PanLeft(cameraid);
        }

        /// <summary>
        /// Turn the chosen camera right
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        public void PanRight(int cameraid) {
            _cameraManager.PanRight(cameraid);
        }

        /// <summary>
        /// Tilt the chosen camera up
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        public void TiltUp(int cameraid) {
            _cameraManager.TiltUp(cameraid);
        }

        /// <summary>
        /// Tilt the chosen camera down
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        public void TiltDown(int cameraid) {
            _cameraManager.TiltDown(cameraid);
        }

        /// <summary>
        /// Zoom in with the chosen camera
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        public void ZoomIn(int cameraid) {
            _cameraManager.ZoomIn(cameraid);
        }

        /// <summary>
        /// Zoom out with the chosen camera
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        public void ZoomOut(int cameraid) {
            _cameraManager.ZoomOut(cameraid);
        }

        /// <summary>
        /// Go to a specific position for the chosen camera
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        /// <param name="presetname">The name of the preset position</param>
        public void PTZGotoPosition(int cameraid,string presetname) {
            _cameraManager.PTZGotoPosition(cameraid, presetname);
        }

        /// <summary>
        /// Store the current position of the chosen camera as the given name
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        /// <param name="presetname">The name to assign to the position</param>
        public void PTZCameraSetPreset(int cameraid, string presetname) {
            _cameraManager.PTZCameraSetPreset(cameraid, presetname);
        }

        /// <summary>
        /// Remove the given preset position of the chosen camera
        /// </summary>
        /// <param name="cameraid">The id of the camera on which to perform the operation</param>
        /// <param name="presetname">The name of the preset position to remove</param>
        public void PTZCameraRemovePreset(int cameraid, string presetname) {
            _cameraManager.PTZCameraRemovePreset(cameraid, presetname);
        }

        /// <summary>
        /// A list of location names for the given camera
        /// </summary>
        /// <param name="cameraid"></param>
        /// <returns></returns>
        public List<string> PTZFetchCameraPositions(int cameraid) {
            return _cameraManager.FetchPTZPositions(cameraid);
        }

        /// <summary>
        /// The viewer lost the camera's live stream: the devices whose graphs failed are created again
        /// </summary>
        /// <param name="cameraid">The id of the camera whose stream the viewer restarts</param>
        public void RefreshStream(int cameraid) {
            _simulationManager.LoadGraphs(true, false);
        }

        /// <summary>
        /// Import CPR card data
        /// </summary>
        /// <returns></returns>
        public CardDataResult ImportCPRCardData() {
            try {
                if (_cprCardReader == null)
                    _cprCardReader = Bootstrapper.Container.Resolve<ICPRCardReader>();
            }
            catch (Exception e) {
                LoggerManager.LogException(e);
                return new CardDataResult { cardData = null, errorMessage = "CPR card reader not installed" };
            }

            try {
                var cardData = _cprCardReader.Import();

                var cardDataResult = new CardDataResult {
                    cardData = cardData,
                    errorMessage = cardData.ErrorCode != ErrorCode.NoError ? cardData.ErrorCode.ToString() : ""
                };

                return cardDataResult;
            }
            catch (Exception exception) {
                LoggerManager.LogException(exception);
                return new CardDataResult { cardData = null, errorMessage = exception.Message };
            }
        }

        /// <summary>
        /// Import the video data of videoFragmentSession into sessionId
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="videoFragmentSession"></param>
        /// <param name="timestamp"></param>
        public void ImportVideoSession(Guid sessionId, Guid videoFragmentSession, int timestamp) {
            if (sessionId == Guid.Empty) return;

            _simulationManager.ImportVideoSession(sessionId, videoFragmentSession, timestamp);
        }

        /// <summary>
        /// Resets the keepalive-counter
        /// </summary>
        public void KeepAlive() {

            _simulationManager.KeepAlive();

        }

        /// <summary>
        /// Returns status information on a given subject
        /// </summary>
        /// <param name="filterName"></param>
        /// <returns></returns>
        public SimViewStatus GetStatus(string filterName) {

            return StatusManager.Instance.GetStatus(filterName);
        }

        public void Reset(string callerId, string hostname, string username) {
            if (_simulationManager.SessionInfo != null) {
                ElmahController.Log(string.Format("The recording with simulationId {0} was reset by Host: {1} CallerId: {2} Username: {3}", _simulationManager.SessionInfo.SimulationGuid, hostname, callerId, username));

                _simulationManager.SessionClose(_simulationManager.SessionInfo.SimulationGuid, true, false, false);
                _simulationManager.IsRemoteRecording = false;
            }
        }

        public About About() {

            string serverName = SiteConfiguration.ServerName;

            if (string.IsNullOrEmpty(serverName))
                serverName = Environment.MachineName;

            return new About { SimViewerName = serverName, BuildVersion = SiteConfiguration.BuildVersion };
        }

        private void SetExternalLicense(int lic) {

            LicenseHelper.ExternalLicense = lic;
        }

        public void PutSelectedLayout(string username, string id, string type) {
            var accountProfile = new AccountProfile(username);
            switch (type) {
                case "Viewer":
                    accountProfile.SelectedLiveLayout = id;
                    break;
                case "Debrief":
                    accountProfile.SelectedDebriefLayout = id;
                    break;
            }
        }

        public Guid GetSelectedLayout(string username, string type) {

            var accountProfile = new AccountProfile(username);
            var layoutIdStr = string.Empty;

            switch (type) {
                case "Viewer":
                    layoutIdStr = accountProfile.SelectedLiveLayout;
                    break;
                case "Debrief":
                    layoutIdStr = accountProfile.SelectedDebriefLayout;
                    break;
                default:
                    layoutIdStr = string.Empty;
                    break;
            }

            if (string.IsNullOrEmpty(layoutIdStr))
                return Guid.Empty;

            return new Guid(layoutIdStr);
        }

        public void PutSelectedVideoStretch(string username, string deviceName, string stretch) {
            new AccountProfile(username).SetSelectedVideoStretch(deviceName, stretch);
        }

        public string GetSelectedVideoStretch(string username, string deviceName) {
            return new AccountProfile(username).GetSelectedVideoStretch(deviceName);
        }
    }
}
