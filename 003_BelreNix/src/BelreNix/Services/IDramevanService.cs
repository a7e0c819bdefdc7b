/*
 * Declares an asynchronous service contract in which most calls return nothing and report their
 * outcome through a callback that receives a result wrapper, typed when data comes back. It covers
 * the session lifecycle (create, record a command, add a file, close with or without saving),
 * simulation upload and upload status, and camera pan, tilt, zoom and preset handling. It also
 * covers simulation catalog and file transfer, stored layout and video stretch settings, and calls
 * to an external hub for uploading files, updating results and listing course users.
 */
using BelreNix.JsonModel;
using BelreNix.Model;
using System;
using System.Collections.Generic;
using System.IO;
using RestCallback = Hammock.RestCallback;

namespace BelreNix.Services
{
    public interface IDramevanService
    {
        void SessionCreate(Action<DramevanServiceResult<string>> callbackaction);
        void SessionRecord(Guid id, string command, Action<DramevanServiceResult<string>> callbackaction);
        void SessionAddFile(Guid id, string filename, Stream stream, Action<DramevanServiceResult> callbackaction);
        /// <summary>
        /// The save flag is passed with the close, so closing and deciding whether to keep the
        /// session happen in one call.
        /// </summary>
        void SessionClose(Guid id, bool save, Action<DramevanServiceResult> callbackaction);
        void SimulationUpload(Guid id, Action<DramevanServiceResult<string>> callbackaction);
        void SimulationUploadStatus(Guid id, Action<DramevanServiceResult<UploadInfo>> callbackaction);
        /// <summary>
        /// The pan, tilt and zoom calls take only a camera id and have no callback, so callers get
        /// no result or error from them.
        /// </summary>
        void PanLeft(int cameraid);
        void PanRight(int cameraid);
        void TiltUp(int cameraid);
        void TiltDown(int cameraid);
        void ZoomIn(int cameraid);
        void ZoomOut(int cameraid);
        void PTZGotoPosition(int cameraid, string presetname);
        void PTZCameraSetPreset(int cameraid, string presetname);
        void PTZCameraRemovePreset(int cameraid, string presetname);
        /// <summary>
        /// Preset names come back as a plain list callback rather than through a result wrapper, so
        /// there is no separate error channel here.
        /// </summary>
        void PTZFetchCameraPositions(int cameraid, Action<List<string>> positions);
        void GetSimulationCatalog(Guid simulationid, Action<DramevanServiceResult<Catalog>> callbackaction);
        /// <summary>
        /// isScenarioMedia defaults to false, so existing callers fetch ordinary simulation files
        /// unless they opt in.
        /// </summary>
        void GetSimulationFile(Guid simulationid, string filepath, Action<DramevanServiceResult<Stream>> callbackaction, bool isScenarioMedia = false);
        void PutSimulationFiles(Guid simulationActivityId, string filePath, List<string> pathAndFileName, DateTime changeDate, DateTime newDate, List<Stream> content, Action<DramevanServiceResult> callbackaction);
        void UploadRootFile(string fileName, Stream content, Action<DramevanServiceResult> callbackaction);
        void ImportCPRCardData(Action<DramevanServiceResult<CardDataResult>> callbackaction);
        /// <summary>
        /// Layouts are stored per ViewerType, so the debrief and viewer modes can each keep their
        /// own selection.
        /// </summary>
        void PutSelectedLayout(Action<DramevanServiceResult> callback, string selectedLayoutId, ViewerType type);
        void GetSelectedLayout(Action<DramevanServiceResult<string>> callback, ViewerType type);
        /// <summary>
        /// The video stretch setting is keyed by device name and travels as a string in both
        /// directions.
        /// </summary>
        void GetSelectedVideoStretch(Action<DramevanServiceResult<string>> callback, string deviceName);
        void PutSelectedVideoStretch(Action<DramevanServiceResult> callback, string deviceName, string stretch);
        void HasFileBeenUploadedToEcohub(string filepath, string _sessionId, Action<DramevanServiceResult<EcohubCatalog>> callbackaction);
        void UploadSsxToEcoHub(string filepath, string sessionId, bool update, Action<DramevanServiceResult> callbackaction);
        void UpdateDataCallToEcoHub(string sessionId, bool passed, long sessionTime, Action<DramevanServiceResult> callbackaction);
        void GetAvailableUsersForEcoHubCourse(string usersUrl, Action<DramevanServiceResult<EcoHubUsers>> callbackaction);
        /// <summary>
        /// Unlike the other calls, this one hands back a raw Hammock RestCallback instead of a
        /// result wrapper.
        /// </summary>
        void RefreshStream(int cameraid, RestCallback callback);
    }
}
