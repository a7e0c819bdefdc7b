/*
 * Wraps a remote web service in asynchronous calls: session create, record, add-file and close,
 * simulation upload and its status, camera pan, tilt, zoom and preset commands, catalog and file
 * download, multipart file upload, EcoHub upload queries, and per-user layout and video-stretch
 * settings. Most calls go through one shared Hammock RestClient and its CookieContainer. Catalog,
 * file download and multipart upload use HttpWebRequest directly instead. URLs start from one of
 * two base URLs built from the host string, and most callers receive a result object with the HTTP
 * status code and description through a callback. Several methods skip the network when
 * App.SimViewInSimManager is set and hand back an empty result at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using Hammock;
using Hammock.Serialization;
using Hammock.Web;
using BelreNix.Helpers;
using BelreNix.JsonModel;
using BelreNix.Model;
using BelreNix.Utilities;
using System.Web;

namespace BelreNix.Services
{
    /// <summary>
    /// Each method starts a request and returns before the response arrives, so callbacks run later
    /// on whatever thread the HTTP stack completes on, not on the caller's thread. A callback that
    /// touches UI state has to marshal back to the UI thread itself.
    /// </summary>
    public class DramevanService : IDramevanService
    {
        /// <summary>
        /// One client is reused by all RestClient-based methods, so the CookieContainer assigned in
        /// the constructor is shared by those requests. The HttpWebRequest-based methods below do
        /// not go through this client or its cookies.
        /// </summary>
        private RestClient _restclient;

        private readonly string _host;

        /// <summary>
        /// Used by the RestClient callbacks to turn a response body into a typed value. Catalog,
        /// EcoHub and multipart code paths create their own DataContractJsonSerializer instead.
        /// </summary>
        private readonly HammockDataContractJsonSerializer _serializer;

        /// <summary>
        /// Composite format templates for the debrief service, filled by
        /// StringBuilder.AppendFormat. The catalog, put and get templates are replaced by
        /// App.CatalogEndpoint, App.PutEndpoint and App.GetEndpoint whenever those are non-empty,
        /// so any override must keep the same placeholder numbering.
        /// </summary>
        private readonly string _catalogEndpoint = "/getsimulationactivitycatalog?simulationactivityid={0}";
        private readonly string _putEndpoint = "/putsimulationactivityfiles?simulationactivityid={0}&filepath={1}&changedate={2}&newdate={3}";
        /// <summary>
        /// Has no placeholders and is appended as is; UploadRootFile sends the file in the
        /// multipart body instead of the query string.
        /// </summary>
        private readonly string _putRootEndpoint = "/uploadrootfiles";
        private readonly string _getEndpoint = "/getsimulationactivityfile?simulationactivityid={0}&orgpath={1}&isScenarioMedia={2}";
        private readonly string _isFileUploadedEcoHubEndpoint = "/isssxuploadedtoecohub?filepath={0}&sessionid={1}";
        private readonly string _uploadToEcoHubEndpoint = "/uploadssxtoecohub?filepath={0}&sessionid={1}&overwrite={2}";
        private readonly string _updateDataCallToEcoHubEndpoint = "/updatedatacalltoecohub?passed={0}&sessionTime={1}";
        private readonly string _getEcoHubUsersEndpoint = "/getecohubusers?usersurl={0}";

        /// <summary>
        /// Builds the client once per service instance, so the cookie state lives as long as this
        /// object does.
        /// </summary>
        public DramevanService(string host)
        {
            _restclient = new RestClient();
            // Without a container assigned here, the client would have no place to hold cookies
            // between these requests.
            _restclient.CookieContainer = new CookieContainer();
            _serializer = new HammockDataContractJsonSerializer();
            _host = host;
        }

        /// <summary>
        /// Base for session, camera, layout and card-data calls. Each method appends a path such as
        /// "/session_close?..." to it.
        /// </summary>
        private string DramevanWebServiceUrl
        {
            get
            {
                return String.Format("{0}DramevanWebService", _host);
            }
        }

        /// <summary>
        /// Base for catalog, file transfer and EcoHub calls. App.RelativeUrlEndpoint is appended
        /// straight after the host, so its leading text decides the separator.
        /// </summary>
        private string DramevanDebriefServiceUrl
        {
            get
            {
                return String.Format("{0}{1}", _host, App.RelativeUrlEndpoint);
            }
        }

        /// <summary>
        /// Every RestClient request here asks for JSON. A JSON Content-type header is added only
        /// for POST, so the PUT in SessionAddFile sends its raw bytes without one.
        /// </summary>
        private static RestRequest CreateRequest(WebMethod webmethod)
        {
            var restRequest = new RestRequest();
            restRequest.Method = webmethod;
            restRequest.AddHeader("Accept", "application/json");
            if (webmethod == WebMethod.Post)
                restRequest.AddHeader("Content-type", "application/json");
            return restRequest;
        }

        /// <summary>
        /// Validates that we received a non-valid JSON response (such as an HTML error page)
        /// </summary>
        private bool ValidateResponseFormat(RestResponse response, bool logException = true)
        {
            // Returns true when the content type mentions application/json, and false otherwise.
            // In the false case the body is HTML-encoded before logging, so an error page arrives
            // in the server log as escaped text. Callers pass false for logException on calls that
            // may fail often without needing a log entry.
            if (!response.ContentType.Contains("application/json"))
            {
                if (logException)
                    App.LogToServer(new InvalidJsonException("Wrong content type on response: " + HttpUtility.HtmlEncode(response.Content)));
                return false;
            }
            return true;
        }

        #region string POST/GET

        /// <summary>
        /// Asks the server for the current session or a new one. The query sends
        /// checkDiskSpace=true plus App.Hostname and App.Username. On a JSON 200 response the body
        /// is read as a string. On any other JSON status, the server's fault message becomes the
        /// result. On a non-JSON response, the result stays empty while the code and description
        /// are still passed on.
        /// </summary>
        public void SessionCreate(Action<DramevanServiceResult<string>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + String.Format("/session_currentorcreate?checkDiskSpace=true&hostname={0}&username={1}", App.Hostname, App.Username);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                string result = String.Empty;

                if (ValidateResponseFormat(restResponse))
                {
                    if (restResponse.StatusCode == HttpStatusCode.OK)
                    {
                        result = _serializer.Deserialize<string>(restResponse);
                    }
                    else
                    {
                        // Only reached when the body is JSON, so a fault payload is expected in
                        // WebFaultExceptionMessage form rather than as an HTML error page.
                        result = _serializer.Deserialize<WebFaultExceptionMessage>(restResponse).Message;
                    }
                }

                if (callbackaction != null)
                {
                    // The callback receives the status even when Result is empty, so callers have
                    // to check ResponseCode, not just Result.
                    callbackaction(new DramevanServiceResult<string> { Result = result, ResponseMessage = restResponse.StatusDescription, ResponseCode = (int)restResponse.StatusCode });
                }
            });
        }

        /// <summary>
        /// Sends a command for the session with the given id, always with lic=-1 in the query. Its
        /// response handling matches SessionCreate except that a non-JSON reply is not logged.
        /// </summary>
        public void SessionRecord(Guid id, string command, Action<DramevanServiceResult<string>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + String.Format("/session_record?id={0}&command={1}&lic={2}", id.ToString(), command, -1);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                string result = String.Empty;

                if (ValidateResponseFormat(restResponse, false))
                {
                    if (restResponse.StatusCode == HttpStatusCode.OK)
                    {
                        result = _serializer.Deserialize<string>(restResponse);
                    }
                    else
                    {
                        result = _serializer.Deserialize<WebFaultExceptionMessage>(restResponse).Message;
                    }
                }

                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult<string> { Result = result, ResponseMessage = restResponse.StatusDescription, ResponseCode = (int)restResponse.StatusCode });
                }
            });
        }

        #endregion

        /// <summary>
        /// Uploads one file into a session with PUT. The whole stream, rewound to its start by
        /// ConvertToByteArray, becomes the request body, so the stream has to be seekable. The
        /// callback gets only the status code and description.
        /// </summary>
        public void SessionAddFile(Guid id, string filename, Stream stream, Action<DramevanServiceResult> callbackaction)
        {
            var request = CreateRequest(WebMethod.Put);
            request.Path = DramevanWebServiceUrl + String.Format("/session_add_file?id={0}&file_name={1}", id.ToString(), filename);
            request.AddPostContent(ConvertToByteArray(stream));

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult { ResponseCode = (int)restResponse.StatusCode, ResponseMessage = restResponse.StatusDescription });
                }

            });
        }

        /// <summary>
        /// The save flag goes into the query through bool.ToString, so the server receives "True"
        /// or "False".
        /// </summary>
        public void SessionClose(Guid id, bool save, Action<DramevanServiceResult> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + String.Format("/session_close?id={0}&save={1}", id.ToString(), save.ToString());

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult { ResponseCode = (int)restResponse.StatusCode, ResponseMessage = restResponse.StatusDescription });
                }
            });
        }

        /// <summary>
        /// Starts a simulation upload for the session id. Unlike SessionCreate, the content type is
        /// not checked first, so the body is deserialized as a string on 200, and as a fault
        /// message on any other status, whatever format it arrives in.
        /// </summary>
        public void SimulationUpload(Guid id, Action<DramevanServiceResult<string>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + String.Format("/simulation_upload?id={0}", id.ToString());

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                string result = String.Empty;

                if (restResponse.StatusCode == HttpStatusCode.OK)
                {
                    result = _serializer.Deserialize<string>(restResponse);
                }
                else
                {
                    result = _serializer.Deserialize<WebFaultExceptionMessage>(restResponse).Message;
                }

                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult<string> { Result = result, ResponseMessage = restResponse.StatusDescription, ResponseCode = (int)restResponse.StatusCode });
                }
            });
        }

        /// <summary>
        /// Reports progress of an upload started by SimulationUpload and is meant to be polled.
        /// </summary>
        public void SimulationUploadStatus(Guid id, Action<DramevanServiceResult<UploadInfo>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + String.Format("/simulation_upload_status?id={0}", id.ToString());

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                // The default marks the upload as done and failed. A non-JSON or non-200 reply
                // therefore ends a polling loop as a failure instead of leaving it waiting.
                UploadInfo result = new UploadInfo { done = true, failed = true };

                if (ValidateResponseFormat(restResponse) && restResponse.StatusCode == HttpStatusCode.OK)
                {
                    result = _serializer.Deserialize<UploadInfo>(restResponse);
                }

                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult<UploadInfo> { Result = result, ResponseMessage = restResponse.StatusDescription, ResponseCode = (int)restResponse.StatusCode });
                }
            });
        }

        /// <summary>
        /// Turns a stream into a byte array for a request body. A null stream gives null.
        /// </summary>
        static byte[] ConvertToByteArray(Stream input)
        {
            if (input == null)
                return null;

            using (var memoryStream = new MemoryStream())
            {
                // Rewinds before copying, so bytes already read by the caller are sent as well. A
                // non-seekable stream makes Seek throw.
                input.Seek(0, SeekOrigin.Begin);
                input.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// The camera commands from here to PTZCameraRemovePreset are fire-and-forget POSTs with no
        /// callback, so the caller never learns whether the camera moved.
        /// </summary>
        public void PanLeft(int cameraid)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "PanLeft");
            _restclient.BeginRequest(request);
        }
        public void PanRight(int cameraid)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "PanRight");
            _restclient.BeginRequest(request);
        }
        public void TiltUp(int cameraid)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "TiltUp");
            _restclient.BeginRequest(request);
        }
        public void TiltDown(int cameraid)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "TiltDown");
            _restclient.BeginRequest(request);
        }
        public void ZoomIn(int cameraid)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "ZoomIn");
            _restclient.BeginRequest(request);
        }
        public void ZoomOut(int cameraid)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "ZoomOut");
            _restclient.BeginRequest(request);
        }
        public void PTZGotoPosition(int cameraid, string presetname)
        {
            var request = CreateRequest(WebMethod.Post);
            // The preset name is URL-encoded and joined with '&' because the command path already
            // holds a query string, for example "...?id=2&<guid>&presetname=Door%20A".
            request.Path = CreateCameraCommandPath(cameraid, "ptzgotoposition") + string.Format("&presetname={0}", HttpUtility.UrlEncode(presetname));
            _restclient.BeginRequest(request);
        }
        public void PTZCameraSetPreset(int cameraid, string presetname)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "ptzsetpreset") + string.Format("&presetname={0}", HttpUtility.UrlEncode(presetname));
            _restclient.BeginRequest(request);
        }
        public void PTZCameraRemovePreset(int cameraid, string presetname)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "ptzremovepreset") + string.Format("&presetname={0}", HttpUtility.UrlEncode(presetname));
            _restclient.BeginRequest(request);
        }
        /// <summary>
        /// Static, so one lock is shared by all service instances; it makes the position-list
        /// deserialization run one response at a time.
        /// </summary>
        static object _fetchCameraPositionsLocker = new object();
        /// <summary>
        /// Fetches the preset position names stored for a camera and hands them to callbackAction
        /// as a list.
        /// </summary>
        public void PTZFetchCameraPositions(int cameraid, Action<List<string>> callbackAction)
        {
            var request = CreateRequest(WebMethod.Get);
            request.Path = CreateCameraCommandPath(cameraid, "fetchptzpositions");

            RestCallback restCallback = new RestCallback((restRequest, restResponse, userState) =>
            {
                var ret = new List<string>();
                // A null response, an empty body or a literal "[]" skips deserialization, and the
                // callback gets an empty list. A deserialization error is logged and also leaves
                // the list empty.
                if (restResponse != null && restResponse.Content != string.Empty && restResponse.Content != "[]")
                    lock (_fetchCameraPositionsLocker)
                        try
                        {
                            ret = _serializer.Deserialize<List<string>>(restResponse);
                        }
                        catch (Exception e)
                        {
                            App.LogToServer(e);
                        }

                // Called on every path, so the caller always gets a list and never null.
                callbackAction(ret);
            });
            _restclient.BeginRequest(request, restCallback);
        }

        /// <summary>
        /// Builds "&lt;web service url&gt;/&lt;command&gt;?id=&lt;cameraid&gt;&amp;&lt;new
        /// guid&gt;". For camera 3 and "PanLeft" this gives
        /// ".../DramevanWebService/PanLeft?id=3&amp;" followed by a fresh GUID, so no two commands
        /// share a URL.
        /// </summary>
        private string CreateCameraCommandPath(int cameraid, string command)
        {
            return DramevanWebServiceUrl + "/" + command + "?id=" + cameraid + "&" + Guid.NewGuid();
        }

        /// <summary>
        /// Fetches the catalog for a simulation activity with a plain GET. A new GUID is appended
        /// after '&amp;', so the template must already contain a '?' query part. Result is filled
        /// only for status 200; otherwise it stays null.
        /// </summary>
        public void GetSimulationCatalog(Guid simulationid, Action<DramevanServiceResult<Catalog>> callbackaction)
        {
            string path = string.IsNullOrEmpty(App.CatalogEndpoint) ? _catalogEndpoint : App.CatalogEndpoint;
            StringBuilder sb = new StringBuilder();
            sb.Append(DramevanDebriefServiceUrl);
            sb.AppendFormat(path, simulationid != Guid.Empty ? simulationid : Guid.Empty);
            sb.Append("&" + Guid.NewGuid().ToString());
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(sb.ToString());
            webrequest.Method = "GET";
            webrequest.Accept = "application/json";
            webrequest.BeginGetResponse(asyncResult =>
            {
                // Stays 0 with an empty description if the request fails without any HTTP
                // response, so callers can tell "no response" apart from an HTTP error code.
                int statusCode = 0;
                string statusDescription = string.Empty;
                HttpWebResponse response = null;
                try
                {
                    response = (HttpWebResponse)webrequest.EndGetResponse(asyncResult);
                    statusCode = (int)response.StatusCode;
                    statusDescription = response.StatusDescription;
                }
                catch (WebException webx)
                {
                    // A WebException can carry no response, for example when the server cannot be
                    // reached. In that case the zero status above is what gets reported.
                    HttpWebResponse errorResponse = (HttpWebResponse)webx.Response;
                    if (errorResponse != null)
                    {
                        statusCode = (int)errorResponse.StatusCode;
                        statusDescription = errorResponse.StatusDescription;
                    }
                }
                finally
                {
                    // Runs on success and failure alike, so the callback is invoked exactly once
                    // for each request that completes.
                    if (callbackaction != null)
                    {
                        DramevanServiceResult<Catalog> asr = new DramevanServiceResult<Catalog>();
                        asr.ResponseCode = statusCode;
                        asr.ResponseMessage = statusDescription;
                        if (asr.ResponseCode == 200)
                        {
                            System.Runtime.Serialization.Json.DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(Catalog));
                            // Reads straight from the live response stream; this is why the
                            // response is closed only after the callback, and after this read, has
                            // run.
                            asr.Result = (Catalog)json.ReadObject(response.GetResponseStream());
                        }

                        callbackaction(asr);
                    }

                    // On the error path the response stays null here.
                    if (response != null)
                        response.Close();
                }
            }, null);
        }

        /// <summary>
        /// Fills the get template with the simulation id, the escaped file path and isScenarioMedia
        /// as "True" or "False". A fresh GUID is appended after '&amp;', and the download is done
        /// by the private overload.
        /// </summary>
        public void GetSimulationFile(Guid simulationid, string filepath, Action<DramevanServiceResult<Stream>> callbackaction, bool isScenarioMedia)
        {
            string path = string.IsNullOrEmpty(App.GetEndpoint) ? _getEndpoint : App.GetEndpoint;
            StringBuilder sb = new StringBuilder();
            sb.Append(DramevanDebriefServiceUrl);
            sb.AppendFormat(path, simulationid != Guid.Empty ? simulationid : Guid.Empty, Uri.EscapeDataString(filepath), isScenarioMedia);
            sb.Append("&" + Guid.NewGuid().ToString());
            GetSimulationFile(callbackaction, sb.ToString());
        }

        /// <summary>
        /// Asks the debrief service for EcoHub users at the given URL, passed escaped in the query.
        /// An empty or null URL returns at once without calling the callback.
        /// </summary>
        public void GetAvailableUsersForEcoHubCourse(string usersUrl, Action<DramevanServiceResult<EcoHubUsers>> callbackaction)
        {
            if (string.IsNullOrEmpty(usersUrl))
                return;

            string path = _getEcoHubUsersEndpoint;
            var sb = new StringBuilder();
            sb.Append(DramevanDebriefServiceUrl);
            sb.AppendFormat(path, Uri.EscapeDataString(usersUrl));
            
            var request = CreateRequest(WebMethod.Post);
            request.Path = sb.ToString();
            
            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    var deserializer = new DataContractJsonSerializer(typeof(EcoHubUsers));
                    // The body is deserialized whatever the status code, and no exception is
                    // caught here.
                    var result = (EcoHubUsers)deserializer.ReadObject(restResponse.ContentStream);

                    callbackaction(new DramevanServiceResult<EcoHubUsers>
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                        Result = result
                    });
                }
            });
        }

        /// <summary>
        /// Asks whether a file for the given session has been uploaded to EcoHub. The early return,
        /// with no callback, happens only when both filepath and sessionId are empty. A null
        /// sessionId is sent as an empty value.
        /// </summary>
        public void HasFileBeenUploadedToEcohub(string filepath, string sessionId, 
            Action<DramevanServiceResult<EcohubCatalog>> callbackaction)
        {
            if (string.IsNullOrEmpty(filepath) && string.IsNullOrEmpty(sessionId))
                return;

            string path = _isFileUploadedEcoHubEndpoint;
            var sb = new StringBuilder();
            sb.Append(DramevanDebriefServiceUrl);
            sb.AppendFormat(path, Uri.EscapeDataString(filepath), Uri.EscapeDataString(sessionId ?? string.Empty));

            var request = CreateRequest(WebMethod.Post);
            request.Path = sb.ToString();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    var deserializer = new DataContractJsonSerializer(typeof(EcohubCatalog));
                    EcohubCatalog result = null;
                    try
                    {
                        // A body that cannot be read as EcohubCatalog leaves result null, while
                        // the status code is still passed to the callback.
                        result = (EcohubCatalog)deserializer.ReadObject(restResponse.ContentStream);
                    }
                    catch (Exception ex)
                    {
                        LoggerManager.LogException(ex); //if we fail here, then just act as we havent been uploaded
                    }

                    callbackaction(new DramevanServiceResult<EcohubCatalog>
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                        Result = result
                    });
                }
            });
        }

        /// <summary>
        /// Requests an upload to EcoHub; update is sent as the overwrite flag, "True" or "False".
        /// The same early return as in HasFileBeenUploadedToEcohub applies.
        /// </summary>
        public void UploadSsxToEcoHub(string filepath, string sessionId, bool update, 
            Action<DramevanServiceResult> callbackaction)
        {
            if (string.IsNullOrEmpty(filepath) && string.IsNullOrEmpty(sessionId))
                return;

            string path = _uploadToEcoHubEndpoint;
            var sb = new StringBuilder();
            sb.Append(DramevanDebriefServiceUrl);
            sb.AppendFormat(path, Uri.EscapeDataString(filepath), 
                Uri.EscapeDataString(sessionId ?? string.Empty), update);

            // The URL is built before this check but is not used when App.SimViewInSimManager is
            // set. In that case the callback gets a result with no fields set, and no request is
            // made.
            if (App.SimViewInSimManager)
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult());
                }

                return;
            }

            var request = CreateRequest(WebMethod.Post);
            request.Path = sb.ToString();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                    });
                }
            });
        }

        /// <summary>
        /// Sends the passed flag and the session time, a long in the current culture's default
        /// format, to the debrief service. When App.SimViewInSimManager is set, it reports an empty
        /// result at once instead.
        /// </summary>
        public void UpdateDataCallToEcoHub(string sessionId, bool passed, long sessionTime, Action<DramevanServiceResult> callbackaction)
        {
            string path = _updateDataCallToEcoHubEndpoint;

            if (App.SimViewInSimManager)
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult());
                }
                return;
            }

            var sb = new StringBuilder();
            sb.Append(DramevanDebriefServiceUrl);
            sb.AppendFormat(path, passed, sessionTime);

            var request = CreateRequest(WebMethod.Post);
            request.Path = sb.ToString();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                    });
                }
            });

        }


        /// <summary>
        /// Uploads several files in one multipart POST, with the activity id, escaped file path and
        /// both dates in the query. File names and streams are paired by index, so content needs at
        /// least simFileNames.Count entries. The server's reply may carry a new file date, which is
        /// reported back as ChangeDate.
        /// </summary>
        public void PutSimulationFiles(Guid simulationActivityId, string filePath, List<string> simFileNames, DateTime changeDate, DateTime newDate, List<Stream> content, Action<DramevanServiceResult> callbackaction)
        {
            string path = string.IsNullOrEmpty(App.PutEndpoint) ? _putEndpoint : App.PutEndpoint;
            StringBuilder sb = new StringBuilder();
            sb.Append(DramevanDebriefServiceUrl);
            // Both dates use DateHelper.DramevanDateFormat and are then escaped. A null filePath
            // becomes an empty query value instead of being escaped.
            sb.AppendFormat(path, simulationActivityId, filePath != null ? Uri.EscapeDataString(filePath) : string.Empty, Uri.EscapeDataString(changeDate.ToString(DateHelper.DramevanDateFormat)), Uri.EscapeDataString(newDate.ToString(DateHelper.DramevanDateFormat)));

            // The boundary is the tick count in hex behind ten dashes, so uploads started at
            // different ticks get different boundaries.
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");

            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(sb.ToString());
            webrequest.Method = "POST";
            webrequest.Accept = "application/json";
            webrequest.ContentType = "multipart/form-data; boundary=" + boundary;

            Utilities.UploadFile[] files = new Utilities.UploadFile[simFileNames.Count];
            for (int i = 0; i < files.Length; i++)
                files[i] = new Utilities.UploadFile(content[i], simFileNames[i]);
            // The whole multipart body is built in memory before the request starts, so large
            // files are held as one byte array. The empty dictionary means no extra form fields
            // are sent.
            byte[] postContent = HttpUploadHelper.Upload(files, new Dictionary<string, string>(), boundary);

            // The upload runs as two chained async steps: get the request stream, write and close
            // it, then start reading the response. The request travels between steps as
            // AsyncState, and the response is not requested until the body is fully written.
            webrequest.BeginGetRequestStream(asyncResult =>
            {
                HttpWebRequest request = (HttpWebRequest)asyncResult.AsyncState;
                Stream postStream = request.EndGetRequestStream(asyncResult);
                postStream.Write(postContent, 0, postContent.Length);
                postStream.Close();

                request.BeginGetResponse(postResult =>
                {
                    DateTime newFileDate = DateTime.MinValue;
                    int statusCode = 0;
                    string statusDescription = string.Empty;
                    Stream responseStream = null;
                    HttpWebResponse response = null;
                    try
                    {
                        response = (HttpWebResponse)((HttpWebRequest)postResult.AsyncState).EndGetResponse(postResult);
                        responseStream = new MemoryStream();
                        // The body is buffered into a MemoryStream and rewound to 0, so the
                        // metadata helpers read it from the start whatever happened to the network
                        // stream.
                        using (var body = response.GetResponseStream()) body.CopyTo(responseStream); responseStream.Position = 0;
                        // ChangeDate stays DateTime.MinValue unless the reply carries the metadata
                        // header, so callers should treat MinValue as "no date returned".
                        if (SimulationFileStreamHelper.ContainsMetaData(responseStream))
                        {
                            newFileDate = SimulationFileStreamHelper.ExtractFileDate(responseStream);
                        }
                        statusCode = (int)response.StatusCode;
                        statusDescription = response.StatusDescription;
                    }
                    catch (WebException webx)
                    {
                        HttpWebResponse errorResponse = (HttpWebResponse)webx.Response;
                        if (errorResponse != null)
                        {
                            statusCode = (int)errorResponse.StatusCode;
                            statusDescription = errorResponse.StatusDescription;
                        }
                        
                        // On an error response, the body is scanned as XML for the first Message
                        // element. Its text replaces the HTTP status description, so the callback
                        // shows the server's own message when there is one.
                        if (errorResponse != null)
                        using (XmlReader reader = XmlReader.Create(webx.Response.GetResponseStream()))
                        {
                            while (reader.Read())
                            {
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Message")
                                {
                                    statusDescription = reader.ReadElementContentAsString();
                                    break;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Runs once per completed upload with the final code, description and
                        // date. A failed call gets code 0 unless an HTTP error response was
                        // received.
                        if (callbackaction != null)
                        {
                            callbackaction(new DramevanServiceResult
                            {
                                ResponseCode = statusCode,
                                ResponseMessage = statusDescription,
                                ChangeDate = newFileDate
                            });
                        }

                        // Both the buffer and the response are closed only after the callback
                        // returns, so the callback sees only the extracted values, not these
                        // streams.
                        if (responseStream != null)
                            responseStream.Close();
                        if (response != null)
                            response.Close();
                    }
                }, request);

            }, webrequest);
        }

        /// <summary>
        /// Downloads a file whose body may begin with metadata. When the helper finds metadata, the
        /// file date and the embedded file stream are extracted. Otherwise Result stays null and
        /// ChangeDate stays MinValue, even on a 200 reply.
        /// </summary>
        private void GetSimulationFile(Action<DramevanServiceResult<Stream>> callbackaction, string uriPath)
        {
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(uriPath);
            webrequest.Method = "GET";

            webrequest.BeginGetResponse(asyncResult =>
            {
                DateTime fileDate = DateTime.MinValue;
                int statusCode = 0;
                string statusDescription = string.Empty;
                Stream ret = null;
                try
                {
                    HttpWebResponse response = ((asyncResult.AsyncState as HttpWebRequest).EndGetResponse(asyncResult) as HttpWebResponse);
                    Stream s = new MemoryStream();
                    // Buffering into a seekable MemoryStream lets the helpers check for metadata
                    // and then read the date and the file from the same bytes.
                    using (var body = response.GetResponseStream()) body.CopyTo(s); s.Position = 0;
                    if (SimulationFileStreamHelper.ContainsMetaData(s))
                    {
                        fileDate = SimulationFileStreamHelper.ExtractFileDate(s);
                        ret = SimulationFileStreamHelper.ExtractFile(s);
                    }
                    statusCode = (int)response.StatusCode;
                    statusDescription = response.StatusDescription;
                }
                catch (WebException webx)
                {
                    HttpWebResponse errorResponse = (HttpWebResponse)webx.Response;
                    if (errorResponse != null)
                    {
                        statusCode = (int)errorResponse.StatusCode;
                        statusDescription = errorResponse.StatusDescription;
                    }
                }
                finally
                {
                    if (callbackaction != null)
                    {
                        callbackaction(new DramevanServiceResult<Stream>
                        {
                            ResponseCode = statusCode,
                            ResponseMessage = statusDescription,
                            ChangeDate = fileDate,
                            Result = ret
                        }); 
                    }
                }
            }, webrequest);
        }

        /// <summary>
        /// Posts a single file as multipart data to the root upload endpoint, which has no query
        /// parameters. It follows the same two-step async chain as PutSimulationFiles, but
        /// ChangeDate in the result is always DateTime.MinValue.
        /// </summary>
        public void UploadRootFile(string fileName, Stream content, Action<DramevanServiceResult> callbackaction)
        {
            string path = _putRootEndpoint;
            StringBuilder sb = new StringBuilder();
            sb.Append(DramevanDebriefServiceUrl);
            sb.Append(path);

            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");

            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(sb.ToString());
            webrequest.Method = "POST";
            webrequest.Accept = "application/json";
            webrequest.ContentType = "multipart/form-data; boundary=" + boundary;

            // The name and stream are wrapped in a one-item array so the same multipart helper as
            // the multi-file upload can build the body.
            Utilities.UploadFile[] files = new Utilities.UploadFile[] { new Utilities.UploadFile(content, fileName) };
            byte[] postContent = HttpUploadHelper.Upload(files, new Dictionary<string, string>(), boundary);

            webrequest.BeginGetRequestStream(asyncResult =>
            {
                HttpWebRequest request = (HttpWebRequest)asyncResult.AsyncState;
                Stream postStream = request.EndGetRequestStream(asyncResult);
                postStream.Write(postContent, 0, postContent.Length);
                postStream.Close();

                request.BeginGetResponse(postResult =>
                {
                    DateTime newFileDate = DateTime.MinValue;
                    int statusCode = 0;
                    string statusDescription = string.Empty;
                    Stream responseStream = null;
                    HttpWebResponse response = null;
                    try
                    {
                        response = (HttpWebResponse)((HttpWebRequest)postResult.AsyncState).EndGetResponse(postResult);
                        statusCode = (int)response.StatusCode;
                        statusDescription = response.StatusDescription;
                    }
                    catch (WebException webx)
                    {
                        HttpWebResponse errorResponse = (HttpWebResponse)webx.Response;
                        if (errorResponse != null)
                        {
                            statusCode = (int)errorResponse.StatusCode;
                            statusDescription = errorResponse.StatusDescription;
                        }
                    }
                    finally
                    {
                        if (callbackaction != null)
                        {
                            callbackaction(new DramevanServiceResult
                            {
                                ResponseCode = statusCode,
                                ResponseMessage = statusDescription,
                                ChangeDate = newFileDate
                            });
                        }

                        if (responseStream != null)
                            responseStream.Close();
                        if (response != null)
                            response.Close();
                    }
                }, request);

            }, webrequest);
        }

		#region cprcarddata
        /// <summary>
        /// Makes a GET with a fresh GUID as the whole query string and deserializes the body as
        /// card data. There is no content-type check and no exception handling around the
        /// deserialization.
        /// </summary>
        public void ImportCPRCardData(Action<DramevanServiceResult<CardDataResult>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Get);
            request.Path = DramevanWebServiceUrl + "/" + "importcprcarddata" + "?" + Guid.NewGuid();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                var result = _serializer.Deserialize<CardDataResult>(restResponse);

                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult<CardDataResult>
                    {
                        Result = result,
                        ResponseMessage = restResponse.StatusDescription,
                        ResponseCode = (int)restResponse.StatusCode
                    });
                }
            });
        }
		#endregion
        /// <summary>
        /// Saves the selected layout id for App.Username and the viewer type. The enum value goes
        /// into the query through its default string format.
        /// </summary>
        public void PutSelectedLayout(Action<DramevanServiceResult> callback, string selectedLayoutId, ViewerType type)
        {
            if (App.SimViewInSimManager)
            {
                if (callback!=null)
                    callback(new DramevanServiceResult());
                return;
            }
            var request = CreateRequest(WebMethod.Post);
            // Username and layout id are placed into the URL without encoding.
            request.Path = DramevanWebServiceUrl + string.Format("/putSelectedLayout?username={0}&id={1}&type={2}", App.Username, selectedLayoutId, type);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callback != null)
                {
                    callback(new DramevanServiceResult
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription
                    });
                }
            });
        }

        /// <summary>
        /// Reads the saved layout for the current user and viewer type. In SimManager view the
        /// callback gets a null Result without a request. A failed deserialization gives an empty
        /// string instead, which lets callers tell the two cases apart.
        /// </summary>
        public void GetSelectedLayout(Action<DramevanServiceResult<string>> callback, ViewerType type)
        {
            if (App.SimViewInSimManager)
            {
                if (callback != null)
                    callback(new DramevanServiceResult<string> { Result = null });
                return;
            }
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/getSelectedLayout?username={0}&type={1}", App.Username, type);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                var result = string.Empty;
                try
                {
                    result = _serializer.Deserialize<string>(restResponse);
                }
                catch (Exception ex)
                {
                    new Exception("Could not deserialize response from getSelectedLayout", ex);
                    // The original exception is what gets logged; the result stays empty and the
                    // callback still runs below.
                    App.LogToServer(ex);
                }

                if (callback != null)
                {
                    callback(new DramevanServiceResult<string>
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                        Result = result
                    });
                }
            });
        }

        /// <summary>
        /// Reads the stored stretch setting for a device, with the same null-versus-empty behaviour
        /// as GetSelectedLayout.
        /// </summary>
        public void GetSelectedVideoStretch(Action<DramevanServiceResult<string>> callback, string deviceName)
        {
            if (App.SimViewInSimManager)
            {
                if (callback != null)
                    callback(new DramevanServiceResult<string> { Result = null });
                return;
            }
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/getSelectedVideoStretch?username={0}&deviceName={1}", App.Username, deviceName);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                var result = string.Empty;
                try
                {
                    result = _serializer.Deserialize<string>(restResponse);
                }
                catch (Exception ex)
                {
                    new Exception("Could not deserialize response from getSelectedVideoStretch", ex);
                    App.LogToServer(ex);
                }

                if (callback != null)
                {
                    callback(new DramevanServiceResult<string>
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                        Result = result
                    });
                }
            });
        }

        /// <summary>
        /// Saves the stretch value for App.Username and the device. Both go into the query without
        /// encoding, and the callback gets only the status.
        /// </summary>
        public void PutSelectedVideoStretch(Action<DramevanServiceResult> callback, string deviceName, string stretch)
        {
            if (App.SimViewInSimManager)
            {
                if (callback != null)
                    callback(new DramevanServiceResult());
                return;
            }

            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/putSelectedVideoStretch?username={0}&deviceName={1}&stretch={2}", App.Username, deviceName, stretch);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callback != null)
                {
                    callback(new DramevanServiceResult
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription
                    });
                }
            });
        }

        /// <summary>
        /// Sends a stream refresh for a camera and passes the raw Hammock response to the caller's
        /// RestCallback, with no status wrapping or deserialization.
        /// </summary>
        public void RefreshStream(int cameraid, RestCallback callback)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = CreateCameraCommandPath(cameraid, "refreshstream");
            _restclient.BeginRequest(request, callback);
        }
    }
}
