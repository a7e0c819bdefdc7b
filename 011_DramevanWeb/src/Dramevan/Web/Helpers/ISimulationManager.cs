using System;
using System.Collections.Generic;
using System.IO;
using dramevan;
using Dramevan.Poco;
using Dramevan.Web.Helpers.CustomEventArgs;

namespace Dramevan.Web.Helpers
{
    public enum FilterType
    {
        None,
        ErrorsOnly
    }

    public interface ISimulationManager
    {
        /// <summary>
        /// Start a file transfer to server
        /// </summary>
        void AddFile(Guid simulationGuid, string filename, Stream stream, bool recover = false);

        /// <summary>
        /// Returns all the devices and matching graphs
        /// </summary>
        Dictionary<Camera, IGraph> DevicesAndGraphs { get; }

        SessionInfo SessionInfo { get; }

        Guid GetSimulationId();

        string SsxFile { get; set; }

        /// <summary>Whether the path names the .ssx the viewer opened or saved to (SsxFile, compared as full paths).</summary>
        bool IsSsxFile(string path);

        bool IsSaved { get; set; }

        IGraph FindGraph(int deviceId);

        void SessionClose(Guid simulationGuid, bool forced = false, bool setActive = false, bool maxRecordingTime = false);

        void KeepAlive();

        Guid SessionCreate(Guid callerId = new Guid(), DateTime clientTime = new DateTime(), bool checkDiskSpace = false, string hostname = "", string username = "");

        Guid CurrentOrCreateSimulation(bool checkDiskSpace = false, string hostname = "", string username = "");


        bool IsRemoteRecording { get; set; }

        bool IsSessionActive { get; }

        bool IsRecording { get; }

        /// <summary>
        /// Loads the necessary graphs for the currently open recording.
        /// </summary>
        void LoadGraphs(bool notify = true, bool restartDevices = false);

        bool ReloadGraphsNotify { get; set; }

        bool RecordingNotify { get; set; }

        void StartRecording(Guid simulationGuid);

        void StopRecording(Guid simulationGuid, bool forced = false);

        /// <summary>
        /// Synchronizes the graphs so they are all in sync with each other.
        /// </summary>
        void SynchronizeGraphs();

        bool CheckAndRecoverSimulation(Guid simulationGuid);

        event EventHandler UpdateHtmlEvent;

        event EventHandler<ErrorMessageEventArgs> ErrorMessageEvent;

        void UpdateHtml();

        void ImportVideoSession(Guid id, Guid videoFragmentSession, int timestamp);

        string GetRecordingPathAndFileName(Guid recordingId);

        TimeSpan ElapsedRecordingTime { get; }


        void AddCommentToSimulation(Comment comment);
        List<Comment> GetSimulationComments();

        void Shutdown();
    }
}
