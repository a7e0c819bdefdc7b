/*
 * Declares two WCF REST contracts. IDramevanWebservice covers session lifecycle, recording, PTZ
 * camera control, status, and per-user layout and video stretch settings. IDebriefViewerService
 * covers simulation activity catalogs, file transfer and EcoHub queries. Each UriTemplate binds
 * query keys to the method parameter named in braces, and WCF converts the text to the declared
 * type, so a value that cannot be converted fails before the method runs. C# defaults such as
 * hostname = "" apply only to direct calls, because HTTP requests take their values from the query
 * string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using Dramevan.Web.JsonModel;

namespace Dramevan.Web
{
    #region Interface

    [ServiceContract(
        Namespace = "http://www.zalrevel.com/dramevan")]
    public interface IDramevanWebservice
    {
        /// <summary>
        /// The key clientTime binds to utcFileTime, which arrives as a long rather than a DateTime.
        /// Likewise caller_id binds to callerId. Renaming a parameter means changing the braces,
        /// not the public key.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "session_create?caller_id={callerId}&clientTime={utcFileTime}&checkDiskSpace={checkDiskSpace}&hostname={hostname}&username={username}&command={command}")]
        Guid SessionCreate(Guid callerId, long utcFileTime, bool checkDiskSpace, string hostname = "", string username = "", string command = "");

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "session_currentorcreate?checkDiskSpace={checkDiskSpace}&hostname={hostname}&username={username}")]
        Guid CurrentOrCreateSimulation(bool checkDiskSpace, string hostname = "", string username = "");

        /// <summary>
        /// The recording command arrives as free text. Nothing in the contract restricts its
        /// values.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "session_record?id={id}&command={command}&lic={lic}")]
        void SessionRecord(Guid id, string command, int lic);

        /// <summary>
        /// The only PUT here. With a Stream parameter as the body, WCF requires every other
        /// argument to come from the URI.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "PUT", UriTemplate = "session_add_file?id={id}&file_name={filename}")]
        void SessionAddFile(Guid id, string filename, Stream stream);
        
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "session_close?id={id}")]
        void SessionClose(Guid id);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "session_debrief?id={id}&lic={lic}")]
        void SessionDebrief(Guid id, int lic);

        /// <summary>
        /// In this camera group and the ones that follow, the public key id binds to cameraid.
        /// Presets are addressed by free-text name.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "panleft?id={cameraid}")]
        void PanLeft(int cameraid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "panright?id={cameraid}")]
        void PanRight(int cameraid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "tiltup?id={cameraid}")]
        void TiltUp(int cameraid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "tiltdown?id={cameraid}")]
        void TiltDown(int cameraid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "zoomin?id={cameraid}")]
        void ZoomIn(int cameraid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "zoomout?id={cameraid}")]
        void ZoomOut(int cameraid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ptzgotoposition?id={cameraid}&presetname={presetname}")]
        void PTZGotoPosition(int cameraid, string presetname);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ptzsetpreset?id={cameraid}&presetname={presetname}")]
        void PTZCameraSetPreset(int cameraid, string presetname);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "ptzremovepreset?id={cameraid}&presetname={presetname}")]
        void PTZCameraRemovePreset(int cameraid, string presetname);

        /// <summary>
        /// Exposed as PTZFetchCameraPositions, a GET returning the preset names as a list.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "fetchptzpositions?id={cameraid}")]
        List<string> PTZFetchCameraPositions(int cameraid);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "refreshstream?id={cameraid}")]
        void RefreshStream(int cameraid);

        /// <summary>
        /// A GET with no parameters that returns card data as a CardDataResult.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "importcprcarddata", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        CardDataResult ImportCPRCardData();
        
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "session_importvideo?id={id}&videoId={videoId}&time={time}")]
        void ImportVideoSession(Guid id, Guid videoId, int time);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "keepalive")]
        void KeepAlive();

        /// <summary>
        /// The filter arrives as a plain string under the key filter.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "getstatus?filter={filterName}", BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        SimViewStatus GetStatus(string filterName);

        /// <summary>
        /// Unlike SessionCreate, callerId here is a string, so it is not converted to a Guid by
        /// WCF.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "session_reset?caller_id={callerId}&hostname={hostname}&username={username}")]
        void Reset(string callerId, string hostname = "", string username = "");

        [OperationContract]
        [WebInvoke(Method = "GET", UriTemplate = "about")]
        About About();

        /// <summary>
        /// The layout id is sent as a string, but GetSelectedLayout returns a Guid.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate ="putSelectedLayout?username={username}&id={id}&type={type}")]
        void PutSelectedLayout(string username, string id, string type);

        /// <summary>
        /// Declared as POST despite being a read.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method="POST", UriTemplate="getSelectedLayout?username={username}&type={type}")]
        Guid GetSelectedLayout(string username, string type);

        /// <summary>
        /// The stretch setting is stored and returned per user and per device name, as strings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "putSelectedVideoStretch?username={username}&deviceName={deviceName}&stretch={stretch}")]
        void PutSelectedVideoStretch(string username, string deviceName, string stretch);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "getSelectedVideoStretch?username={username}&deviceName={deviceName}")]
        string GetSelectedVideoStretch(string username, string deviceName);
    }

    /// <summary>
    /// The attribute above the blank line applies to this interface.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.zalrevel.com/dramevan")]

    public interface IDebriefViewerService
    {
        /// <summary>
        /// The leading slash in these templates does not change matching relative to the endpoint
        /// address.
        /// </summary>
        [WebGet(UriTemplate = "/getsimulationactivitycatalog?simulationactivityid={simulationActivityId}")]
        [OperationContract]
        Catalog GetSimulationActivityCatalog(Guid simulationActivityId);

        /// <summary>
        /// Returns the file content as a raw Stream. isScenarioMedia defaults to false only for
        /// direct calls.
        /// </summary>
        [WebGet(UriTemplate = "/getsimulationactivityfile?simulationactivityid={simulationActivityId}&orgpath={orgPath}&isScenarioMedia={isScenarioMedia}")]
        [OperationContract]
        Stream GetSimulationActivityFile(Guid simulationActivityId, string orgPath, bool isScenarioMedia = false);

        /// <summary>
        /// WebInvoke without a Method defaults to POST. Both DateTime values are parsed from the
        /// query string, and content is the request body.
        /// </summary>
        [WebInvoke(UriTemplate = "/putsimulationactivityfiles?simulationactivityid={simulationActivityId}&filepath={filePath}&changedate={changeDate}&newdate={newDate}")]
        [OperationContract]
        Stream PutSimulationActivityFiles(Guid simulationActivityId, string filePath, DateTime changeDate, DateTime newDate, Stream content);

        /// <summary>
        /// Receives the whole request body as one stream and reports success as a bool.
        /// </summary>
        [WebInvoke(UriTemplate = "/uploadrootfiles")]
        [OperationContract]
        bool UploadRootFiles(Stream content);

        /// <summary>
        /// Declares WebFaultException&lt;WebFaultExceptionMessage&gt; as the fault type for this
        /// operation and the EcoHub operations that follow.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/isssxuploadedtoecohub?filepath={filepath}")]
		[FaultContract(typeof(WebFaultException<WebFaultExceptionMessage>))] 
		EcohubCatalog IsSsxFileUploadedToEcoHub(string filepath);

        /// <summary>
        /// The overwrite default of true does not apply to HTTP callers.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/uploadssxtoecohub?filepath={filepath}&sessionid={sessionid}&overwrite={overwrite}")]
        [FaultContract(typeof(WebFaultException<WebFaultExceptionMessage>))]
        bool UploadSsxToEcoHub(string filepath, string sessionid, bool overwrite = true);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/getecohubusers?usersurl={usersurl}")]
        [FaultContract(typeof(WebFaultException<WebFaultExceptionMessage>))]
        EcoHubUsers GetEcoHubUsers(string usersurl);

        /// <summary>
        /// The key sessionTime binds to sessiontime, which is passed on as a string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/updatedatacalltoecohub?passed={passed}&sessionTime={sessiontime}")]
        [FaultContract(typeof(WebFaultException<WebFaultExceptionMessage>))]
        bool UpdateDataCallToEcoHub(bool passed, string sessiontime);
    }

	#endregion
}
