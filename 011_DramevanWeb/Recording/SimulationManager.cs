using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel.Web;
using System.Text;
using System.Threading;
using dramevan;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Shared;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers.CustomEventArgs;
using Dramevan.Web.JsonModel;
using Dramevan.Web.Service.Messages;
using Unity;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// Owns the one session of the server: its simulation row and folder, one graph per active device, the recordings of
    /// the graphs into .dramevan files with their Recording rows, the session's files and comments, and its close.
    /// </summary>
    public class SimulationManager : ISimulationManager
    {
        public static string STANDARDIZED_PATIENT = SimulationFileHandler.STANDARDIZED_PATIENT;

        private static readonly TimeSpan GraphTimeout = TimeSpan.FromSeconds(30);

        private readonly object _lock = new object();
        private readonly Dictionary<Camera, IGraph> _devicesAndGraphs = new Dictionary<Camera, IGraph>();
        private readonly Dictionary<Camera, Recording> _recordings = new Dictionary<Camera, Recording>();
        private readonly System.Diagnostics.Stopwatch _recordingTime = new System.Diagnostics.Stopwatch();
        private readonly MaxRecordingTimer _maxRecordingTimer = new MaxRecordingTimer();
        private readonly Timer _keepAliveTimer;
        private SimulationFileHandler _fileHandler = new SimulationFileHandler();
        private SessionInfo _sessionInfo;
        private DateTime _lastKeepAlive = DateTime.UtcNow;
        private bool _graphsLoaded;

        public event EventHandler UpdateHtmlEvent;

        public event EventHandler<ErrorMessageEventArgs> ErrorMessageEvent;

        public SimulationManager()
        {
            // the media engine the graphs run on, from the site's bin (as CaptureGraph loads the audio-capture engine)
            ixroTor.Media.MediaModule.Initialize(AppDomain.CurrentDomain.RelativeSearchPath);
            _maxRecordingTimer.MaxRecordingEvent += (sender, e) =>
            {
                var session = _sessionInfo;
                if (session != null)
                    SessionClose(session.SimulationGuid, true, true, true);
            };
            _keepAliveTimer = new Timer(x => CheckKeepAlive(), null, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30));
        }

        /// <summary>The user name that a share link of the simulation logs in as.</summary>
        public static string GetSimulationToken(string simId)
        {
            using (var sha = SHA1.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(simId.ToLowerInvariant()));
                return "sim" + BitConverter.ToString(hash, 0, 10).Replace("-", "").ToLowerInvariant();
            }
        }

        // How long a session lives without a keep-alive of its caller (appSetting KeepAliveTimeout)
        private static TimeSpan KeepAliveTimeout
        {
            get { return TimeSpan.Parse(ConfigurationManager.AppSettings["KeepAliveTimeout"] ?? "00:05:00"); }
        }

        private static IUnitOfWork UnitOfWork
        {
            get { return Bootstrapper.Container.Resolve<IUnitOfWork>(); }
        }

        public SessionInfo SessionInfo
        {
            get { return _sessionInfo; }
        }

        public string SsxFile { get; set; }

        public bool IsSsxFile(string path)
        {
            return !string.IsNullOrEmpty(SsxFile) && Path.GetFullPath(path) == Path.GetFullPath(SsxFile);
        }

        public bool IsSaved { get; set; }

        public bool IsRemoteRecording { get; set; }

        public bool ReloadGraphsNotify { get; set; }

        public bool RecordingNotify { get; set; }

        public bool IsSessionActive
        {
            get { return _sessionInfo != null; }
        }

        public bool IsRecording
        {
            get { lock (_lock) return _recordings.Count > 0; }
        }

        public TimeSpan ElapsedRecordingTime
        {
            get { return _recordingTime.Elapsed; }
        }

        public Dictionary<Camera, IGraph> DevicesAndGraphs
        {
            get
            {
                lock (_lock)
                {
                    if (!_graphsLoaded)
                        LoadGraphs(false);
                    return new Dictionary<Camera, IGraph>(_devicesAndGraphs);
                }
            }
        }

        public Guid GetSimulationId()
        {
            var session = _sessionInfo;
            return session == null ? Guid.Empty : session.SimulationGuid;
        }

        public IGraph FindGraph(int deviceId)
        {
            return DevicesAndGraphs.Where(x => x.Key.getCSharpProperty("id") == deviceId.ToString()).Select(x => x.Value).FirstOrDefault();
        }

        #region Session

        public Guid SessionCreate(Guid callerId = new Guid(), DateTime clientTime = new DateTime(), bool checkDiskSpace = false, string hostname = "", string username = "")
        {
            lock (_lock)
            {
                if (_sessionInfo != null)
                    throw Fault(WebFaultExceptions.SessionAlreadyStarted, "A session is already open.", HttpStatusCode.Conflict);
                if (checkDiskSpace && SystemHealthHelper.GetAmountFreeDiscSpace() < SiteConfiguration.FreeSpaceThresholdStartRecording)
                    throw Fault(WebFaultExceptions.DiskSpaceToLowOnStart, "There is too little free disk space to record.", HttpStatusCode.Conflict);

                var uow = UnitOfWork;
                var now = DateTime.UtcNow;
                var session = new SessionInfo
                {
                    SimulationGuid = Guid.NewGuid(),
                    CallerGuid = callerId,
                    SessionCreateServerTime = now,
                    ClientTimeOffset = clientTime == new DateTime() ? TimeSpan.Zero : now - clientTime.ToUniversalTime()
                };
                session.RecordingPath = Path.Combine(SiteConfiguration.WorkingDirectory(uow), session.SimulationGuid.ToString(), "Recordings");
                Directory.CreateDirectory(session.RecordingPath);

                _fileHandler = new SimulationFileHandler(session);
                _lastKeepAlive = now;
                _sessionInfo = session;
                try
                {
                    _fileHandler.SaveSimulationToDb(uow, string.IsNullOrEmpty(SiteConfiguration.ServerName) ? Environment.MachineName : SiteConfiguration.ServerName);
                    var simulation = uow.Simulation.Get(x => x.Id == session.SimulationGuid, null, "Files").Single();
                    _fileHandler.CreateOrUpdateSimulationActivityXml(uow, simulation, false);
                }
                catch
                {
                    _sessionInfo = null;
                    throw;
                }
                _lastKeepAlive = now;
                IsSaved = false;
                ElmahController.Log(string.Format("Session {0} created by Host: {1} CallerId: {2} Username: {3}", session.SimulationGuid, hostname, callerId, username));
            }
            UpdateHtml();
            return _sessionInfo.SimulationGuid;
        }

        public Guid CurrentOrCreateSimulation(bool checkDiskSpace = false, string hostname = "", string username = "")
        {
            lock (_lock)
            {
                if (_sessionInfo != null)
                    return _sessionInfo.SimulationGuid;
                return SessionCreate(Guid.Empty, new DateTime(), checkDiskSpace, hostname, username);
            }
        }

        public void KeepAlive()
        {
            _lastKeepAlive = DateTime.UtcNow;
        }

        // A session whose caller has sent no keep-alive for KeepAliveTimeout is closed.
        private void CheckKeepAlive()
        {
            var session = _sessionInfo;
            if (session == null || DateTime.UtcNow - _lastKeepAlive < KeepAliveTimeout)
                return;
            try
            {
                ElmahController.Log(string.Format("Session {0} closed: no keep-alive since {1:u}", session.SimulationGuid, _lastKeepAlive));
                SessionClose(session.SimulationGuid, true);
            }
            catch (Exception e)
            {
                LoggerManager.LogException(e);
            }
        }

        public void SessionClose(Guid simulationGuid, bool forced = false, bool setActive = false, bool maxRecordingTime = false)
        {
            lock (_lock)
            {
                CheckSession(simulationGuid, forced);
                if (_sessionInfo == null)
                    return;
                if (IsRecording)
                    StopRecording(_sessionInfo.SimulationGuid, true);

                var uow = UnitOfWork;
                var simulationId = _sessionInfo.SimulationGuid;
                var simulation = uow.Simulation.Get(x => x.Id == simulationId, null, "Files", "Recordings").SingleOrDefault();
                if (simulation != null && (!forced || setActive))
                {
                    Step(() => _fileHandler.CreateOrUpdateSimulationActivityXml(uow, simulation, true));
                    if (simulation.Recordings.Count > 0)
                    {
                        Step(() => _fileHandler.AddRecordingsToSimulationAcitivtyXml(uow, simulationId));
                        Step(() => _fileHandler.AddSnapshot(uow, simulationId, "Snapshot.jpeg"));
                    }
                    Step(() => _fileHandler.AddCommentsAndUpdateTimestampsEventLog(uow, simulationId));
                    simulation.Active = true;
                    uow.Simulation.Update(simulation);
                    uow.Save();
                    IsSaved = true;
                }
                _sessionInfo = null;
                _fileHandler = new SimulationFileHandler();
                _recordingTime.Reset();
                if (maxRecordingTime)
                    RaiseError(string.Format("The recording was stopped after the maximum recording time ({0}).", SiteConfiguration.MaxRecordingTimeSpan));
            }
            UpdateHtml();
        }

        // The session must be the open one; a forced close of no or another session does nothing.
        private void CheckSession(Guid simulationGuid, bool forced)
        {
            if (_sessionInfo == null)
            {
                if (forced)
                    return;
                throw Fault(WebFaultExceptions.NoActiveSession, AppResources.SimulationNoActiveSessionErrorMessage, HttpStatusCode.Conflict);
            }
            if (_sessionInfo.SimulationGuid != simulationGuid && !forced)
                throw Fault(WebFaultExceptions.SessionIdNotMatchingCurrentSession, AppResources.SimulationSessionIdDoesNotMatchErrorMessage, HttpStatusCode.Conflict);
        }

        private static void Step(Action step)
        {
            try
            {
                step();
            }
            catch (Exception e)
            {
                LoggerManager.LogException(e);
            }
        }

        public void AddFile(Guid simulationGuid, string filename, Stream stream, bool recover = false)
        {
            _fileHandler.AddFile(UnitOfWork, simulationGuid, filename, stream, recover);
        }

        public bool CheckAndRecoverSimulation(Guid simulationGuid)
        {
            var uow = UnitOfWork;
            var simulation = uow.Simulation.Get(x => x.Id == simulationGuid, null, "Files", "Recordings").SingleOrDefault();
            return simulation != null && new SimulationFileHandler(_sessionInfo).CheckAndRecoverSimulation(uow, simulation);
        }

        public void ImportVideoSession(Guid id, Guid videoFragmentSession, int timestamp)
        {
            var uow = UnitOfWork;
            foreach (var recording in uow.Recordings.Find(x => x.SimulationId == videoFragmentSession))
            {
                recording.SimulationId = id;
                uow.Recordings.Update(recording);
            }
            uow.Save();
        }

        public string GetRecordingPathAndFileName(Guid recordingId)
        {
            var recording = UnitOfWork.Recordings.SingleOrDefault(x => x.Id == recordingId);
            return recording == null ? null : recording.PathAndFilename;
        }

        public void AddCommentToSimulation(Comment comment)
        {
            var uow = UnitOfWork;
            uow.Comments.Insert(comment);
            uow.Save();
        }

        public List<Comment> GetSimulationComments()
        {
            var simulationId = GetSimulationId();
            return UnitOfWork.Comments.Find(x => x.SimulationId == simulationId).OrderBy(x => x.CommentSubmittedMilliseconds).ToList();
        }

        #endregion

        #region Recording

        public void StartRecording(Guid simulationGuid)
        {
            lock (_lock)
            {
                CheckSession(simulationGuid, false);
                if (IsRecording)
                    throw Fault(WebFaultExceptions.RecordingAlreadyStarted, "The recording is already running.", HttpStatusCode.Conflict);
                if (SystemHealthHelper.GetAmountFreeDiscSpace() < SiteConfiguration.FreeSpaceThresholdStartRecording)
                    throw Fault(WebFaultExceptions.DiskSpaceToLowOnStart, "There is too little free disk space to record.", HttpStatusCode.Conflict);

                var uow = UnitOfWork;
                foreach (var deviceAndGraph in DevicesAndGraphs)
                {
                    var camera = deviceAndGraph.Key;
                    var recording = new Recording
                    {
                        Id = Guid.NewGuid(),
                        SimulationId = simulationGuid,
                        DeviceId = int.Parse(camera.getCSharpProperty("id")),
                        Type = camera.getCSharpProperty("mediatype") ?? camera.getCSharpProperty("type"),
                        StartTime = DateTime.UtcNow
                    };
                    recording.PathAndFilename = Path.Combine(_sessionInfo.RecordingPath, recording.Id + ".dramevan");
                    if (!SetRecording(deviceAndGraph.Value, true, simulationGuid, recording.PathAndFilename))
                    {
                        RaiseError(string.Format("The recording of {0} could not be started.", camera.getCSharpProperty("display_name")));
                        continue;
                    }
                    uow.Recordings.Insert(recording);
                    _recordings[camera] = recording;
                }
                uow.Save();

                if (_recordings.Count > 0)
                {
                    if (!_sessionInfo.RecordingStartedServerTime.HasValue)
                        _sessionInfo.RecordingStartedServerTime = _recordings.Values.Min(x => x.StartTime);
                    _sessionInfo.PauseEnded();
                    _recordingTime.Start();
                    _maxRecordingTimer.Start();
                    RecordingNotify = true;
                }
            }
            UpdateHtml();
        }

        public void StopRecording(Guid simulationGuid, bool forced = false)
        {
            lock (_lock)
            {
                CheckSession(simulationGuid, forced);
                if (!IsRecording)
                    return;
                _maxRecordingTimer.Stop();
                _recordingTime.Stop();

                var uow = UnitOfWork;
                foreach (var cameraAndRecording in _recordings)
                {
                    IGraph graph;
                    if (_devicesAndGraphs.TryGetValue(cameraAndRecording.Key, out graph) && !SetRecording(graph, false, simulationGuid, cameraAndRecording.Value.PathAndFilename))
                        RaiseError(string.Format("The recording of {0} did not stop cleanly.", cameraAndRecording.Key.getCSharpProperty("display_name")));
                    var recording = uow.Recordings.SingleOrDefault(x => x.Id == cameraAndRecording.Value.Id);
                    recording.EndTime = DateTime.UtcNow;
                    if (graph != null && cameraAndRecording.Key.getCSharpProperty("type") == "audiocapture")
                        recording.PathAndFilename = MakeMp3(cameraAndRecording.Key, graph, recording.PathAndFilename);
                    uow.Recordings.Update(recording);
                }
                uow.Save();
                _recordings.Clear();
                _sessionInfo.PauseStarted();
                RecordingNotify = true;
            }
            UpdateHtml();
        }

        // The PC audio capture (CaptureGraph) records <id>.wav and makes <id>.mp3 of it when its graph shuts down: the graph
        // shuts down, the recording is the MP3 (the WAV goes), and the graph starts again when the graphs are next used.
        private string MakeMp3(Camera camera, IGraph graph, string pathAndFile)
        {
            var done = new ManualResetEvent(false);
            graph.Shutdown(() => done.Set());
            if (done.WaitOne(GraphTimeout))
                System.IO.File.Delete(Path.ChangeExtension(pathAndFile, ".wav"));
            _devicesAndGraphs.Remove(camera);
            _graphsLoaded = false;
            return Path.ChangeExtension(pathAndFile, ".mp3");
        }

        // Starts or stops one graph's recording and waits for its answer.
        private static bool SetRecording(IGraph graph, bool start, Guid simulationGuid, string pathAndFile)
        {
            var done = new ManualResetEvent(false);
            var success = false;
            graph.setRecording(start, simulationGuid, pathAndFile, (source, result) => { success = result; done.Set(); });
            return done.WaitOne(GraphTimeout) && success;
        }

        #endregion

        #region Graphs

        public void LoadGraphs(bool notify = true, bool restartDevices = false)
        {
            lock (_lock)
            {
                _graphsLoaded = true;
                var devices = UnitOfWork.Device.Find(x => x.Active && !x.Deleted, "DeviceProperties");

                foreach (var loaded in _devicesAndGraphs.ToList())
                {
                    var id = loaded.Key.getCSharpProperty("id");
                    var device = devices.FirstOrDefault(x => x.Id.ToString() == id);
                    if (device == null || restartDevices || loaded.Value.getError() || !SameProperties(loaded.Key, device))
                    {
                        if (_recordings.ContainsKey(loaded.Key))
                            continue;
                        _devicesAndGraphs.Remove(loaded.Key);
                        loaded.Value.Shutdown(null);
                    }
                }

                foreach (var device in devices.Where(d => !_devicesAndGraphs.Keys.Any(c => c.getCSharpProperty("id") == d.Id.ToString())))
                {
                    var camera = CameraOf(device);
                    var created = new ManualResetEvent(false);
                    var graph = GraphFactory.CreateGraph(camera, (g, success) =>
                    {
                        if (!success)
                            RaiseError(string.Format("The device {0} could not be started.", device.Name));
                        created.Set();
                    });
                    created.WaitOne(GraphTimeout);
                    _devicesAndGraphs[camera] = graph;
                }
                ReloadGraphsNotify = notify;
            }
            if (notify)
                UpdateHtml();
        }

        // The graph's properties: the device's, with its id and name
        private static Camera CameraOf(Device device)
        {
            var camera = new Camera();
            foreach (var property in device.DeviceProperties)
                camera.setProperty(property.Tag, property.Value);
            camera.setProperty("id", device.Id.ToString());
            if (camera.getCSharpProperty("display_name") == null)
                camera.setProperty("display_name", device.Name);
            return camera;
        }

        private static bool SameProperties(Camera camera, Device device)
        {
            return device.DeviceProperties.All(p => camera.getCSharpProperty(p.Tag) == p.Value);
        }

        public void SynchronizeGraphs()
        {
            foreach (var graph in DevicesAndGraphs.Values)
            {
                var done = new ManualResetEvent(false);
                graph.Synchronize(() => done.Set());
                done.WaitOne(GraphTimeout);
            }
        }

        public void Shutdown()
        {
            _keepAliveTimer.Dispose();
            var session = _sessionInfo;
            if (session != null)
                Step(() => StopRecording(session.SimulationGuid, true));
            lock (_lock)
            {
                foreach (var graph in _devicesAndGraphs.Values)
                {
                    var done = new ManualResetEvent(false);
                    graph.Shutdown(() => done.Set());
                    done.WaitOne(GraphTimeout);
                }
                _devicesAndGraphs.Clear();
                _graphsLoaded = false;
            }
        }

        #endregion

        #region Notifications

        public void UpdateHtml()
        {
            var handler = UpdateHtmlEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void RaiseError(string message)
        {
            ElmahController.Log(message);
            var handler = ErrorMessageEvent;
            if (handler != null)
                handler(this, new ErrorMessageEventArgs { ErrorMessage = new ErrorMessage { Message = message } });
        }

        private static WebFaultException<WebFaultExceptionMessage> Fault(Guid id, string message, HttpStatusCode status)
        {
            return new WebFaultException<WebFaultExceptionMessage>(new WebFaultExceptionMessage { Id = id, Message = message }, status);
        }

        #endregion
    }
}
