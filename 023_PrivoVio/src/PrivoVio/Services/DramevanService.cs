/*
 * Wraps the server's HTTP interface in asynchronous calls that return immediately and report back
 * through callbacks. URLs are built on two bases derived from the host: a web-service base for
 * sessions, camera control, layouts and card data, and a debrief base for catalogs, file transfer
 * and EcoHub calls. Most calls go through one shared Hammock RestClient with a cookie container.
 * The catalog, file download and multipart uploads instead use raw HttpWebRequest Begin/End pairs.
 * Results carry the HTTP status code and description plus any deserialized body, and several
 * methods answer at once with an empty result when App.SimViewInSimManager is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using Dramevan.Web;
using Dramevan.Web.Helpers;
using Dramevan.Web.JsonModel;
using PrivoVio.Helpers;
using PrivoVio.Model;
using PrivoVio.Utilities;
using Hammock;
using Hammock.Serialization;
using Hammock.Web;


namespace PrivoVio.Services
{
    /// <summary>
    /// An instance holds one RestClient and one serializer for its whole life, and every
    /// Hammock-based method uses these same two objects, so the instance is meant to be shared
    /// rather than created per call.
    /// </summary>
    public class DramevanService : IDramevanService
    {
        /// <summary>
        /// Built with its own CookieContainer, so cookies set by one Hammock response go out with
        /// later Hammock requests. The raw HttpWebRequest methods do not set a container and so do
        /// not carry these cookies.
        /// </summary>
        private RestClient _restclient;
        /// <summary>
        /// Used as a plain string prefix with no separator added, so it must end with a slash. For
        /// example, a host of "h/" gives the web-service base "h/DramevanWebService".
        /// </summary>
        private string _host;
        /// <summary>
        /// Reads JSON bodies of Hammock responses into strings, fault messages, UploadInfo, camera
        /// position lists and card data.
        /// </summary>
        private HammockDataContractJsonSerializer _serializer;
        /// <summary>
        /// Format templates are appended to the debrief base with AppendFormat. This one, the put
        /// template and the get template are used only when App.CatalogEndpoint, App.PutEndpoint or
        /// App.GetEndpoint is null or empty, so a replacement must keep the same placeholder order.
        /// </summary>
        private readonly string _catalogEndpoint = "/getsimulationactivitycatalog?simulationactivityid={0}";
        /// <summary>
        /// Placeholders are, in order: the activity id, the escaped file path (empty when null),
        /// and the escaped change and new dates in DateHelper.DramevanDateFormat.
        /// </summary>
        private readonly string _putEndpoint = "/putsimulationactivityfiles?simulationactivityid={0}&filepath={1}&changedate={2}&newdate={3}";
        /// <summary>
        /// Has no placeholders, so it is appended with Append rather than formatted, and no
        /// override is read for it.
        /// </summary>
        private readonly string _putRootEndpoint = "/uploadrootfiles";
        /// <summary>
        /// The third placeholder receives a bool, which string formatting writes as "True" or
        /// "False".
        /// </summary>
        private readonly string _getEndpoint = "/getsimulationactivityfile?simulationactivityid={0}&orgpath={1}&isScenarioMedia={2}";
        private readonly string _isFileUploadedEcoHubEndpoint = "/isssxuploadedtoecohub?filepath={0}&sessionid={1}";
        /// <summary>
        /// The overwrite placeholder is filled from the update argument of UploadSsxToEcoHub, so it
        /// too becomes "True" or "False".
        /// </summary>
        private readonly string _uploadToEcoHubEndpoint = "/uploadssxtoecohub?filepath={0}&sessionid={1}&overwrite={2}";
        /// <summary>
        /// Filled with the passed flag and the session time only; the session id given to
        /// UpdateDataCallToEcoHub does not appear here.
        /// </summary>
        private readonly string _updateDataCallToEcoHubEndpoint = "/updatedatacalltoecohub?passed={0}&sessionTime={1}";
        private readonly string _getEcoHubUsersEndpoint = "/getecohubusers?usersurl={0}";

        /// <summary>
        /// Only stores the host and creates the client and serializer; no request is sent until a
        /// method is called.
        /// </summary>
        public DramevanService(string host)
        {
            _restclient = new RestClient() { CookieContainer = new CookieContainer() };
            _serializer = new HammockDataContractJsonSerializer();
            _host = host;
        }

        #region Utilities

        /// <summary>
        /// Recomputed on every access from the current host value.
        /// </summary>
        private string DramevanWebServiceUrl
        {
            get { return string.Format("{0}DramevanWebService", _host); }
        }

        /// <summary>
        /// Reads App.RelativeUrlEndpoint on every access, so a change to it after construction
        /// affects the next call that builds a debrief URL.
        /// </summary>
        private string DramevanDebriefServiceUrl
        {
            get { return string.Format("{0}{1}", _host, App.RelativeUrlEndpoint); }
        }

        /// <summary>
        /// Every Hammock request asks for JSON through Accept. Only POST also declares a JSON
        /// Content-type, so the PUT in SessionAddFile carries raw bytes with no content type set
        /// here.
        /// </summary>
        private static RestRequest CreateRequest(WebMethod webmethod)
        {
            var request = new RestRequest();
            request.Method = webmethod;
            request.AddHeader("Accept", "application/json");

            if (webmethod == WebMethod.Post)
            {
                request.AddHeader("Content-type", "application/json");
            }

            return request;
        }

        /// <summary>
        /// Uses a substring test on ContentType, so "application/json; charset=utf-8" passes. On
        /// anything else it returns false, and when logException is true it logs the HTML-encoded
        /// body through the UI dispatcher, because App.LogToServer is called from the response
        /// callback.
        /// </summary>
        private bool ValidateResponseFormat(RestResponse response, bool logException = true)
        {
            if (!response.ContentType.Contains("application/json"))
            {
                if (logException)
                {
                    var ex = new InvalidJsonException("Wrong content type on response: " + HttpUtility.HtmlEncode(response.Content));

                    Deployment.Current.Dispatcher.BeginInvoke(() => App.LogToServer(ex));
                }

                return false;
            }
            return true;
        }

        #endregion

        #region DramevanWebService implementation

        /// <summary>
        /// Result is the deserialized string for a JSON 200 reply, the fault Message for a JSON
        /// non-200 reply, or empty when the reply is not JSON, in which case the body is logged.
        /// The callback gets the status code and description in every one of these cases.
        /// </summary>
        public void SessionCreate(Action<DramevanServiceResult<string>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            // Hostname and username come from App and are inserted with string.Format as they are,
            // with no escaping; disk-space checking is requested with a fixed true.
            request.Path = DramevanWebServiceUrl + string.Format("/session_currentorcreate?checkDiskSpace=true&hostname={0}&username={1}",
                                                            App.Hostname, App.Username);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                var result = string.Empty;

                // Checking the content type first keeps a non-JSON body, such as an HTML error
                // page, from reaching the JSON serializer; the result then stays an empty string.
                if (ValidateResponseFormat(restResponse))
                {
                    if (restResponse.StatusCode == HttpStatusCode.OK)
                    {
                        result = _serializer.Deserialize<string>(restResponse);
                    }
                    else
                    {
                        // A non-200 JSON body is read as a WebFaultExceptionMessage, and its
                        // Message becomes the Result, so callers must use ResponseCode to tell
                        // data from an error text.
                        result = _serializer.Deserialize<WebFaultExceptionMessage>(restResponse).Message;
                    }
                }

                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult<string>()
                    {
                        Result = result,
                        ResponseMessage = restResponse.StatusDescription,
                        ResponseCode = (int)restResponse.StatusCode
                    });
                }
            });
        }

        /// <summary>
        /// Follows the same result rules as SessionCreate. The Guid goes out in its default
        /// hyphenated form and the command string is inserted unescaped.
        /// </summary>
        public void SessionRecord(Guid id, string command, Action<DramevanServiceResult<string>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/session_record?id={0}&command={1}&lic={2}", id.ToString(), command, -1);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                var result = string.Empty;

                // Passing false means a non-JSON reply shows up only as an empty Result with its
                // status code and is not logged.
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
                    callbackaction(new DramevanServiceResult<string>()
                    {
                        Result = result,
                        ResponseMessage = restResponse.StatusDescription,
                        ResponseCode = (int)restResponse.StatusCode
                    });
                }
            });
        }

        /// <summary>
        /// The whole stream is copied into memory before the request starts, and the callback
        /// reports only the status, not a body.
        /// </summary>
        public void SessionAddFile(Guid id, string filename, Stream stream, Action<DramevanServiceResult> callbackaction)
        {
            var request = CreateRequest(WebMethod.Put);

            request.Path = DramevanWebServiceUrl + string.Format("/session_add_file?id={0}&file_name={1}", id.ToString(), filename);

            // ConvertToByteArray rewinds the stream first, so the full content is sent whatever
            // its current position, and the stream must support seeking.
            request.AddPostContent(ConvertToByteArray(stream));

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult()
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription
                    });
                }
            });
        }
        
        /// <summary>
        /// The save flag goes into the query as "True" or "False" through bool.ToString.
        /// </summary>
        public void SessionClose(Guid id, bool save, Action<DramevanServiceResult> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/session_close?id={0}&save={1}", id.ToString(), save.ToString());

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult()
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription
                    });
                }
            });
        }
        
        /// <summary>
        /// Unlike SessionCreate, this method does not check the content type before deserializing.
        /// A 200 body is read as a string and any other body as a WebFaultExceptionMessage.
        /// </summary>
        public void SimulationUpload(Guid id, Action<DramevanServiceResult<string>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/simulation_upload?id={0}", id.ToString());

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                var result = string.Empty;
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
                    callbackaction(new DramevanServiceResult<string>()
                    {
                        Result = result,
                        ResponseMessage = restResponse.StatusDescription,
                        ResponseCode = (int)restResponse.StatusCode
                    });
                }
            });
        }

        /// <summary>
        /// Reports progress of an upload begun by SimulationUpload for the same id; callers poll
        /// it.
        /// </summary>
        public void SimulationUploadStatus(Guid id, Action<DramevanServiceResult<UploadInfo>> callbackaction)
        {
            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/simulation_upload_status?id={0}", id.ToString());

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                // The default of done and failed both true is what the callback receives for a
                // non-JSON or non-200 reply. A caller testing these flags therefore sees a
                // finished, failed upload rather than one still running.
                var result = new UploadInfo { done = true, failed = true };

                if (ValidateResponseFormat(restResponse) && restResponse.StatusCode == HttpStatusCode.OK)
                {
                    result = _serializer.Deserialize<UploadInfo>(restResponse);
                }

                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult<UploadInfo>()
                    {
                        Result = result,
                        ResponseMessage = restResponse.StatusDescription,
                        ResponseCode = (int)restResponse.StatusCode
                    });
                }
            });
        }

        /// <summary>
        /// Returns null for a null stream. Otherwise it seeks to the start, copies everything into
        /// a MemoryStream and returns that array, which leaves the input positioned at its end.
        /// </summary>
        private static byte[] ConvertToByteArray(Stream input)
        {
            if (input == null) return null;
            using (var ms = new MemoryStream())
            {
                input.Seek(0, SeekOrigin.Begin);
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }

        #region Camera commands

        /// <summary>
        /// The pan, tilt and zoom commands here are fire-and-forget: BeginRequest gets no callback,
        /// so neither the status nor a failure reaches the caller.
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

        /// <summary>
        /// The preset name is URL-encoded and appended after the unique token, giving a query of
        /// the form "?id=3&amp;&lt;guid&gt;&amp;presetname=&lt;encoded name&gt;". A name containing
        /// spaces or "&amp;" therefore stays one value.
        /// </summary>
        public void PTZGotoPosition(int cameraid, string presetname)
        {
            var request = CreateRequest(WebMethod.Post);

            request.Path = CreateCameraCommandPath(cameraid, "ptzgotoposition") + string.Format("&presetname={0}", HttpUtility.UrlEncode(presetname));

            _restclient.BeginRequest(request);
        }

        /// <summary>
        /// Stores the current camera position under the encoded preset name, built the same way as
        /// the goto command.
        /// </summary>
        public void PTZCameraSetPreset(int cameraid, string presetname)
        {
            var request = CreateRequest(WebMethod.Post);

            request.Path = CreateCameraCommandPath(cameraid, "ptzsetpreset") + string.Format("&presetname={0}", HttpUtility.UrlEncode(presetname));

            _restclient.BeginRequest(request);
        }

        /// <summary>
        /// Removes the named preset; like the other preset calls, nothing is reported back.
        /// </summary>
        public void PTZCameraRemovePreset(int cameraid, string presetname)
        {
            var request = CreateRequest(WebMethod.Post);

            request.Path = CreateCameraCommandPath(cameraid, "ptzremovepreset") + string.Format("&presetname={0}", HttpUtility.UrlEncode(presetname));

            _restclient.BeginRequest(request);
        }

        /// <summary>
        /// Static, so one lock is shared by all instances, and only one camera position list is
        /// deserialized at a time across them.
        /// </summary>
        private static object _fetchCameraPositionsLocker = new object();
        /// <summary>
        /// The callback receives an empty list for a null response, an empty body, a literal "[]"
        /// body or a failed deserialization. The callback is invoked without a null check, so it
        /// must be supplied.
        /// </summary>
        public void PTZFetchCameraPositions(int cameraid, Action<List<string>> callbackAction)
        {
            var request = CreateRequest(WebMethod.Get);

            request.Path = CreateCameraCommandPath(cameraid, "fetchptzpositions");

            RestCallback getcompleted = (restRequest, restResponse, userState) =>
            {
                List<string> result = new List<string>();

                // The "[]" test skips the serializer for an empty JSON array, since the empty list
                // created above is already the right answer.
                if (restResponse != null && restResponse.Content != string.Empty && restResponse.Content != "[]")
                {
                    lock (_fetchCameraPositionsLocker)
                    {
                        try
                        {
                            result = _serializer.Deserialize<List<string>>(restResponse);
                        }
                        catch (Exception e)
                        {
                            // The failure is logged on the UI dispatcher, and the callback still
                            // runs with the empty list.
                            Deployment.Current.Dispatcher.BeginInvoke(() => App.LogToServer(e));
                        }
                    }
                }

                callbackAction.Invoke(result);
            };

            _restclient.BeginRequest(request, getcompleted);
        }

        #endregion
        
        /// <summary>
        /// Appends a fresh Guid as a bare query item after the id. Every URL is then unique, so a
        /// response cached for an earlier identical URL cannot be returned. For example, camera 5
        /// with "PanLeft" yields base + "/PanLeft?id=5&amp;" + a new Guid.
        /// </summary>
        private string CreateCameraCommandPath(int cameraid, string command)
        {
            return DramevanWebServiceUrl + "/" + command + "?id=" + cameraid.ToString() + "&" + Guid.NewGuid().ToString();
        }
        #endregion

        #region DramevanDebriefService implementation

        /// <summary>
        /// Uses HttpWebRequest rather than the shared RestClient. Result is deserialized only for
        /// status 200. When the request fails without any server response, the callback gets code 0
        /// and an empty description.
        /// </summary>
        public void GetSimulationCatalog(Guid simulationid, Action<DramevanServiceResult<Catalog>> callbackaction)
        {
            // A non-empty App.CatalogEndpoint replaces the built-in template, and it must still
            // take the id as placeholder 0.
            var catalogEndpoint = string.IsNullOrEmpty(App.CatalogEndpoint) ? _catalogEndpoint : App.CatalogEndpoint;

            var uriPath = new StringBuilder();

            uriPath.Append(DramevanDebriefServiceUrl);
            uriPath.AppendFormat(catalogEndpoint,
                                 (simulationid != Guid.Empty) ? simulationid : Guid.Empty);

            // The appended Guid makes each catalog URL unique, in the same way as the camera
            // command paths.
            uriPath.Append("&" + Guid.NewGuid().ToString());

            var webrequest = (HttpWebRequest)WebRequest.Create(uriPath.ToString());
            webrequest.Method = "GET";
            webrequest.Accept = "application/json";

            webrequest.BeginGetResponse(
                (asyncResult =>
                 {
                     var statusCode = 0;
                     var statusDescription = string.Empty;
                     HttpWebResponse response = null;

                     try
                     {
                         // EndGetResponse throws a WebException for a non-success status, so this
                         // path sets only success codes.
                         response = (HttpWebResponse)webrequest.EndGetResponse(asyncResult);
                         statusCode = (int)response.StatusCode;
                         statusDescription = response.StatusDescription;
                     }
                     catch (WebException we)
                     {
                         // The exception carries a response only when the server answered.
                         // Connection failures leave it null, and the code stays 0.
                         var errorResponse = (HttpWebResponse)we.Response;

                         if (errorResponse != null)
                         {
                             statusCode = (int)errorResponse.StatusCode;
                             statusDescription = errorResponse.StatusDescription;
                         }
                     }
                     finally
                     {
                         // Placing the callback in finally means it runs both after success and
                         // after a handled WebException.
                         if (callbackaction != null)
                         {
                             var result = new DramevanServiceResult<Catalog>();

                             result.ResponseCode = statusCode;
                             result.ResponseMessage = statusDescription;

                             if (result.ResponseCode == 200)
                             {
                                 DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(Catalog));

                                 // Status 200 can only be set on the success path, so response is
                                 // non-null here. The body is parsed straight from the response
                                 // stream, and the response is then closed.
                                 result.Result = (Catalog)jsonSerializer.ReadObject(response.GetResponseStream()); response.Close();
                             }

                             callbackaction(result);
                         }
                     }
                 }), null);
        }

        /// <summary>
        /// The file path is escaped with Uri.EscapeDataString, so "a/b.x" is sent as "a%2Fb.x".
        /// isScenarioMedia is formatted as "True" or "False", and the built URL goes to the private
        /// overload.
        /// </summary>
        public void GetSimulationFile(Guid simulationid, string filepath, Action<DramevanServiceResult<Stream>> callbackaction, bool isScenarioMedia)
        {
            // A non-empty App.GetEndpoint replaces the template and must keep the id, path and
            // flag placeholders in that order.
            var getEndpoint = string.IsNullOrEmpty(App.GetEndpoint) ? this._getEndpoint : App.GetEndpoint;

            var uriPath = new StringBuilder();

            uriPath.Append(DramevanDebriefServiceUrl);

            uriPath.AppendFormat(getEndpoint, (simulationid != Guid.Empty) ? simulationid : Guid.Empty, Uri.EscapeDataString(filepath), isScenarioMedia);
            uriPath.Append("&" + Guid.NewGuid().ToString());

            GetSimulationFile(callbackaction, uriPath.ToString());
        }

        /// <summary>
        /// Returns without calling the callback when usersUrl is null or empty, so the caller then
        /// hears nothing. The users URL is escaped and sent as a query value.
        /// </summary>
        public void GetAvailableUsersForEcoHubCourse(string usersUrl, Action<DramevanServiceResult<EcoHubUsers>> callbackaction)
        {
            if (string.IsNullOrEmpty(usersUrl)) return;

            var getEndpoint = this._getEcoHubUsersEndpoint;

            var uriPath = new StringBuilder();

            uriPath.Append(DramevanDebriefServiceUrl);

            uriPath.AppendFormat(getEndpoint, Uri.EscapeDataString(usersUrl));

            var request = CreateRequest(WebMethod.Post);

            request.Path = uriPath.ToString();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    // The body is parsed as EcoHubUsers whatever the status code or content type,
                    // and only when a callback exists to receive it.
                    DataContractJsonSerializer data = new DataContractJsonSerializer(typeof(EcoHubUsers));
                    EcoHubUsers result = (EcoHubUsers)data.ReadObject(restResponse.ContentStream);

                    callbackaction(new DramevanServiceResult<EcoHubUsers>()
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                        Result = result
                    });
                }
            });
        }

        /// <summary>
        /// Returns without a callback only when both filepath and sessionId are null or empty. A
        /// null sessionId is sent as an empty value.
        /// </summary>
        public void HasFileBeenUploadedToEcohub(string filepath, string sessionId, Action<DramevanServiceResult<EcohubCatalog>> callbackaction)
        {
            if (string.IsNullOrEmpty(filepath) && string.IsNullOrEmpty(sessionId)) return;

            var getEndpoint = this._isFileUploadedEcoHubEndpoint;

            var uriPath = new StringBuilder();

            uriPath.Append(DramevanDebriefServiceUrl);

            uriPath.AppendFormat(getEndpoint,
                Uri.EscapeDataString(filepath),
                Uri.EscapeDataString(sessionId == null ? string.Empty : sessionId));

            var request = CreateRequest(WebMethod.Post);

            request.Path = uriPath.ToString();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    // A body that cannot be parsed is logged, and the callback receives a null
                    // Result alongside the status.
                    DataContractJsonSerializer data = new DataContractJsonSerializer(typeof(EcohubCatalog));
                    EcohubCatalog result = null;
                    try
                    {
                        result = (EcohubCatalog)data.ReadObject(restResponse.ContentStream);
                    }
                    catch (Exception ex)
                    {
                        LoggerManager.LogException(ex);
                    }

                    callbackaction(new DramevanServiceResult<EcohubCatalog>()
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                        Result = result
                    });
                }
            });
        }

        /// <summary>
        /// The URL is built before the SimViewInSimManager check. In that mode no request is made,
        /// and the callback runs synchronously with a default result.
        /// </summary>
        public void UploadSsxToEcoHub(string filepath, string sessionId, bool update, Action<DramevanServiceResult> callbackaction)
        {
            if (string.IsNullOrEmpty(filepath) && string.IsNullOrEmpty(sessionId)) return;

            var getEndpoint = this._uploadToEcoHubEndpoint;

            var uriPath = new StringBuilder();

            uriPath.Append(DramevanDebriefServiceUrl);

            uriPath.AppendFormat(getEndpoint,
                Uri.EscapeDataString(filepath),
                Uri.EscapeDataString(sessionId == null ? string.Empty : sessionId),
                update);

            // This mode check, repeated in the EcoHub data call and the layout and stretch
            // methods, answers the caller at once instead of contacting the server.
            if (App.SimViewInSimManager)
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult());
                }

                return;
            }

            var request = CreateRequest(WebMethod.Post);

            request.Path = uriPath.ToString();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult()
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription
                    });
                }
            });
        }

        /// <summary>
        /// In SimViewInSimManager mode, the callback runs synchronously with an empty result and
        /// nothing is sent. Otherwise the flag and time are formatted into the query and only the
        /// status is reported.
        /// </summary>
        public void UpdateDataCallToEcoHub(string sessionId, bool passed, long sessionTime, Action<DramevanServiceResult> callbackaction)
        {
            var getEndpoint = this._updateDataCallToEcoHubEndpoint;

            if (App.SimViewInSimManager)
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult());
                }

                return;
            }

            var uriPath = new StringBuilder();

            uriPath.Append(DramevanDebriefServiceUrl);

            uriPath.AppendFormat(getEndpoint,
                passed, sessionTime);

            var request = CreateRequest(WebMethod.Post);

            request.Path = uriPath.ToString();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult()
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription
                    });
                }
            });
        }
        
        /// <summary>
        /// Sends the files as one multipart POST, pairing simFileNames[i] with content[i]. content
        /// must therefore hold at least as many streams as there are names. The callback's
        /// ChangeDate is read from the reply body when that body carries metadata.
        /// </summary>
        public void PutSimulationFiles(Guid simulationActivityId, string filePath, List<string> simFileNames, DateTime changeDate, DateTime newDate,
            List<Stream> content, Action<DramevanServiceResult> callbackaction)
        {
            // A non-empty App.PutEndpoint replaces the template and must keep the four
            // placeholders in the same order.
            var putEndpoint = string.IsNullOrEmpty(App.PutEndpoint) ? _putEndpoint : App.PutEndpoint;

            var uriPath = new StringBuilder();

            uriPath.Append(DramevanDebriefServiceUrl);

            uriPath.AppendFormat(putEndpoint,
                simulationActivityId,
                (filePath == null) ? string.Empty : Uri.EscapeDataString(filePath),
                Uri.EscapeDataString(changeDate.ToString(DateHelper.DramevanDateFormat)),
                Uri.EscapeDataString(newDate.ToString(DateHelper.DramevanDateFormat)));

            // The boundary is a row of dashes followed by the current tick count in hex; for
            // example, 255 ticks would give "----------ff". The same string goes into the
            // Content-Type header and the body.
            var boundary = "----------" + DateTime.Now.Ticks.ToString("x");

            var webrequest = (HttpWebRequest)WebRequest.Create(uriPath.ToString());
            webrequest.Method = "POST";
            webrequest.Accept = "application/json";
            webrequest.ContentType = "multipart/form-data; boundary=" + boundary;

            // The number of parts follows the names list, not the streams list.
            var filesCount = simFileNames.Count;
            var uploadfiles = new UploadFile[filesCount];
            for (var i = 0; i < uploadfiles.Length; i++)
            {
                uploadfiles[i] = new UploadFile(content[i], simFileNames[i]);
            }

            // The entire multipart body is built in memory before the request stream is opened,
            // with no extra form fields.
            byte[] postContent = HttpUploadHelper.Upload(uploadfiles, new Dictionary<string, string>(), boundary);

            // The request is passed as async state and read back from AsyncState in the callback.
            webrequest.BeginGetRequestStream((asyncRequest) =>
            {
                var currentRequest = (HttpWebRequest)asyncRequest.AsyncState;
                var putRequestStream = currentRequest.EndGetRequestStream(asyncRequest);

                putRequestStream.Write(postContent, 0, postContent.Length);
                // The request stream has to be closed before the response is requested;
                // HttpWebRequest sends the body only once it is complete.
                putRequestStream.Close();

                currentRequest.BeginGetResponse((asyncPostResult) =>
                {
                    var changeDateResult = DateTime.MinValue;
                    var statusCode = 0;
                    var responseMessage = string.Empty;
                    Stream responseStream = null;
                    HttpWebResponse dramevanServerResponse = null;

                    try
                    {
                        var result = (HttpWebRequest)asyncPostResult.AsyncState;

                        dramevanServerResponse = (HttpWebResponse)result.EndGetResponse(asyncPostResult);
                        responseStream = new MemoryStream();
                        // The body is copied into memory and rewound, so the helper can examine it
                        // from the start after the network stream is disposed.
                        using (var body = dramevanServerResponse.GetResponseStream()) body.CopyTo(responseStream); responseStream.Position = 0;

                        // Without metadata, ChangeDate stays DateTime.MinValue even when the
                        // upload succeeded.
                        if (SimulationFileStreamHelper.ContainsMetaData(responseStream))
                        {
                            changeDateResult = SimulationFileStreamHelper.ExtractFileDate(responseStream);
                        }

                        statusCode = (int)dramevanServerResponse.StatusCode;
                        responseMessage = dramevanServerResponse.StatusDescription;
                    }
                    catch (WebException we)
                    {
                        HttpWebResponse dramevanServerError = (HttpWebResponse)we.Response;

                        // Returning here still runs the finally block, so the callback gets code 0
                        // and an empty message.
                        if (dramevanServerError == null) return;

                        statusCode = (int)dramevanServerError.StatusCode;
                        responseMessage = dramevanServerError.StatusDescription;

                        // The error body is read as XML. The text of its first Message element
                        // replaces the status description as the message reported to the caller.
                        using (var xmlReader = System.Xml.XmlReader.Create(we.Response.GetResponseStream()))
                        {
                            while (xmlReader.Read())
                            {
                                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (xmlReader.Name == "Message")
                                    {
                                        responseMessage = xmlReader.ReadElementContentAsString();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The callback runs before the buffered copy and the response are closed.
                        // Neither is handed to it, so closing afterwards does not affect the
                        // caller.
                        if (callbackaction != null)
                        {
                            callbackaction(new DramevanServiceResult()
                            {
                                ResponseCode = statusCode,
                                ResponseMessage = responseMessage,
                                ChangeDate = changeDateResult
                            });
                        }

                        if (responseStream != null)
                        {
                            responseStream.Close();
                        }

                        if (dramevanServerResponse != null)
                        {
                            dramevanServerResponse.Close();
                        }
                    }

                }, currentRequest);

            }, webrequest);
        }

        /// <summary>
        /// Downloads one file with a plain GET that carries no Accept header or shared cookies. The
        /// date and file are split out of the body only when it carries metadata; otherwise Result
        /// is null even for status 200.
        /// </summary>
        private void GetSimulationFile(Action<DramevanServiceResult<Stream>> callbackaction, string uriPath)
        {
            var webrequest = (HttpWebRequest)WebRequest.Create(uriPath);
            webrequest.Method = "GET";
            webrequest.BeginGetResponse((asyncResult) =>
            {
                var changeDateResult = DateTime.MinValue;
                var statusCode = 0;
                var responseMessage = string.Empty;
                Stream fileStreamResult = null;

                try
                {
                    // The request comes back from AsyncState because it was passed as the state
                    // object to BeginGetResponse.
                    var result = asyncResult.AsyncState as HttpWebRequest;
                    var dramevanServerResponse = result.EndGetResponse(asyncResult) as HttpWebResponse;

                    var responseStream = new MemoryStream();
                    // Buffering the whole body and rewinding lets the helper read the metadata and
                    // then the file from the same stream.
                    using (var body = dramevanServerResponse.GetResponseStream()) body.CopyTo(responseStream); responseStream.Position = 0;

                    if (SimulationFileStreamHelper.ContainsMetaData(responseStream))
                    {
                        changeDateResult = SimulationFileStreamHelper.ExtractFileDate(responseStream);

                        fileStreamResult = SimulationFileStreamHelper.ExtractFile(responseStream);
                    }

                    statusCode = (int)dramevanServerResponse.StatusCode;
                    responseMessage = dramevanServerResponse.StatusDescription;
                }
                catch (WebException we)
                {
                    HttpWebResponse dramevanServerError = (HttpWebResponse)we.Response;

                    // With no server response, the code stays 0 and the message empty, and the
                    // callback still runs from finally.
                    if (dramevanServerError != null)
                    {
                        statusCode = (int)dramevanServerError.StatusCode;
                        responseMessage = dramevanServerError.StatusDescription;
                    }
                }
                finally
                {
                    if (callbackaction != null)
                    {
                        callbackaction(new DramevanServiceResult<Stream>()
                        {
                            ResponseCode = statusCode,
                            ResponseMessage = responseMessage,
                            ChangeDate = changeDateResult,
                            Result = fileStreamResult
                        });
                    }
                }

            }, webrequest);
        }

        /// <summary>
        /// Uploads a single file as multipart to a fixed endpoint with no query or override. The
        /// reply body is not read, so ChangeDate reported to the callback is DateTime.MinValue.
        /// </summary>
        public void UploadRootFile(string fileName, Stream content, Action<DramevanServiceResult> callbackaction)
        {
            var putEndpoint = this._putRootEndpoint;

            var uriPath = new StringBuilder();

            uriPath.Append(DramevanDebriefServiceUrl);
            uriPath.Append(putEndpoint);

            // Built the same way as in PutSimulationFiles: dashes followed by the current tick
            // count in hex.
            var boundary = "----------" + DateTime.Now.Ticks.ToString("x");

            var webrequest = (HttpWebRequest)WebRequest.Create(uriPath.ToString());
            webrequest.Method = "POST";
            webrequest.Accept = "application/json";
            webrequest.ContentType = "multipart/form-data; boundary=" + boundary;

            var uploadfiles = new UploadFile[1];
            uploadfiles[0] = new UploadFile(content, fileName);

            // The single-part body is built fully in memory before the request stream is opened.
            byte[] postContent = HttpUploadHelper.Upload(uploadfiles, new Dictionary<string, string>(), boundary);

            webrequest.BeginGetRequestStream((asyncRequest) =>
            {
                var currentRequest = (HttpWebRequest)asyncRequest.AsyncState;
                var putRequestStream = currentRequest.EndGetRequestStream(asyncRequest);

                putRequestStream.Write(postContent, 0, postContent.Length);
                // Closing the request stream completes the body before BeginGetResponse is called.
                putRequestStream.Close();

                currentRequest.BeginGetResponse((asyncPostResult) =>
                {
                    var changeDateResult = DateTime.MinValue;
                    var statusCode = 0;
                    var responseMessage = string.Empty;
                    Stream responseStream = null;
                    HttpWebResponse dramevanServerResponse = null;

                    try
                    {
                        var result = (HttpWebRequest)asyncPostResult.AsyncState;

                        dramevanServerResponse = (HttpWebResponse)result.EndGetResponse(asyncPostResult);

                        statusCode = (int)dramevanServerResponse.StatusCode;
                        responseMessage = dramevanServerResponse.StatusDescription;
                    }
                    catch (WebException we)
                    {
                        HttpWebResponse dramevanServerError = (HttpWebResponse)we.Response;

                        // A missing server response leaves code 0 and an empty message for the
                        // callback.
                        if (dramevanServerError != null)
                        {
                            statusCode = (int)dramevanServerError.StatusCode;
                            responseMessage = dramevanServerError.StatusDescription;
                        }
                    }
                    finally
                    {
                        if (callbackaction != null)
                        {
                            callbackaction(new DramevanServiceResult()
                            {
                                ResponseCode = statusCode,
                                ResponseMessage = responseMessage,
                                ChangeDate = changeDateResult
                            });
                        }

                        if (responseStream != null)
                        {
                            responseStream.Close();
                        }

                        if (dramevanServerResponse != null)
                        {
                            dramevanServerResponse.Close();
                        }
                    }

                }, currentRequest);

            }, webrequest);
        }
        #endregion

        /// <summary>
        /// Imports Card data from the CentreServer to the local InSim computer
        /// </summary>
        public void ImportCPRCardData(Action<DramevanServiceResult<CardDataResult>> callbackaction)
        {
            // A GET whose only query item is a fresh Guid, which makes each URL unique. The body
            // is deserialized as CardDataResult without checking the status or content type.
            var request = CreateRequest(WebMethod.Get);

            request.Path = DramevanWebServiceUrl + "/importcprcarddata?" + Guid.NewGuid().ToString();

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                CardDataResult result = _serializer.Deserialize<CardDataResult>(restResponse);
                
                if (callbackaction != null)
                {
                    callbackaction(new DramevanServiceResult<CardDataResult>()
                    {
                        Result = result,
                        ResponseMessage = restResponse.StatusDescription,
                        ResponseCode = (int)restResponse.StatusCode
                    });
                }
            });
        }

        /// <summary>
        /// Reports the current layout contained by the App and associates it with a particular user
        /// </summary>
        public void PutSelectedLayout(Action<DramevanServiceResult> callback, string selectedLayoutId, ViewerType type)
        {
            // In SimViewInSimManager mode the callback runs synchronously with a default result
            // and no request is made.
            if (App.SimViewInSimManager)
            {
                if (callback != null)
                {
                    callback(new DramevanServiceResult());
                }

                return;
            }

            var request = CreateRequest(WebMethod.Post);
            // The viewer type is formatted by its enum name. The username and layout id are
            // inserted unescaped.
            request.Path = DramevanWebServiceUrl + string.Format("/putSelectedLayout?username={0}&id={1}&type={2}", App.Username,
                                                            selectedLayoutId, type);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callback != null)
                {
                    callback(new DramevanServiceResult()
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription
                    });
                }
            });
        }

        /// <summary>
        /// Retrieves the layout previously reported for the current user
        /// </summary>
        public void GetSelectedLayout(Action<DramevanServiceResult<string>> callback, ViewerType type)
        {
            // In SimViewInSimManager mode the callback gets a null Result. A reply that fails to
            // deserialize gives an empty string instead, so callers can tell the two apart.
            if (App.SimViewInSimManager)
            {
                if (callback != null)
                {
                    callback(new DramevanServiceResult<string> { Result = null });
                }

                return;
            }

            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/getSelectedLayout?username={0}&type={1}", App.Username, type);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                var result = string.Empty;

                try
                {
                    // A failure here is logged directly from the response callback, and Result
                    // keeps its empty-string start value.
                    result = _serializer.Deserialize<string>(restResponse);
                }
                catch (Exception e)
                {
                    new Exception("Could not deserialize response from getSelectedLayout", e);
                    App.LogToServer(e);
                }

                if (callback != null)
                {
                    callback(new DramevanServiceResult<string>()
                    {
                        ResponseCode = (int)
                            restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                        Result = result
                    });
                }
            });
        }

        /// <summary>
        /// Retrieves the video stretch previously reported for the current user and device
        /// </summary>
        public void GetSelectedVideoStretch(Action<DramevanServiceResult<string>> callback, string deviceName)
        {
            // Follows the same pattern as GetSelectedLayout: null Result with no request in
            // SimViewInSimManager mode, otherwise the deserialized string or empty on failure.
            if (App.SimViewInSimManager)
            {
                if (callback != null)
                {
                    callback(new DramevanServiceResult<string> { Result = null });
                }

                return;
            }

            var request = CreateRequest(WebMethod.Post);
            // The device name is inserted as given, so the server matches it exactly against what
            // PutSelectedVideoStretch stored.
            request.Path = DramevanWebServiceUrl + string.Format("/getSelectedVideoStretch?username={0}&deviceName={1}", App.Username, deviceName);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                var result = string.Empty;

                try
                {
                    // A failed deserialization is logged and reported as an empty-string Result
                    // along with the status.
                    result = _serializer.Deserialize<string>(restResponse);
                }
                catch (Exception e)
                {
                    new Exception("Could not deserialize response from getSelectedVideoStretch", e);
                    App.LogToServer(e);
                }

                if (callback != null)
                {
                    callback(new DramevanServiceResult<string>()
                    {
                        ResponseCode = (int)
                            restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription,
                        Result = result
                    });
                }
            });
        }

        /// <summary>
        /// Stores the stretch value for the current user and device. Only the status is reported
        /// back, and nothing is sent in SimViewInSimManager mode.
        /// </summary>
        public void PutSelectedVideoStretch(Action<DramevanServiceResult> callback, string deviceName, string stretch)
        {
            if (App.SimViewInSimManager)
            {
                if (callback != null)
                {
                    callback(new DramevanServiceResult());
                }

                return;
            }

            var request = CreateRequest(WebMethod.Post);
            request.Path = DramevanWebServiceUrl + string.Format("/putSelectedVideoStretch?username={0}&deviceName={1}&stretch={2}",
                App.Username, 
                deviceName,
                stretch);

            _restclient.BeginRequest(request, (restRequest, restResponse, userState) =>
            {
                if (callback != null)
                {
                    callback(new DramevanServiceResult()
                    {
                        ResponseCode = (int)restResponse.StatusCode,
                        ResponseMessage = restResponse.StatusDescription
                    });
                }
            });
        }

        /// <summary>
        /// Unlike the other camera commands, this hands the caller's RestCallback straight to
        /// Hammock. The caller therefore receives the raw response and does its own status and body
        /// handling.
        /// </summary>
        public void RefreshStream(int cameraid, RestCallback callback)
        {
            var request = CreateRequest(WebMethod.Post);

            request.Path = CreateCameraCommandPath(cameraid, "refreshstream");

            _restclient.BeginRequest(request, callback);
        }
    }
}
