/*
 * Wraps one ONVIF camera behind a single object: the constructor only stores the address and
 * credentials, GetProperties runs discovery, and the properties and PTZ methods then read or act
 * on the state that discovery filled in. Discovery (GetOnvifInfo) reads the camera clock and
 * device information, maps service namespaces to endpoint addresses in _serviceUris, then builds a
 * MediaClient, loads the media profiles, picks the first H.264 profile as _h264Profile and reads
 * its RTSP URI and encoder resolutions. A WebException from discovery or from several other calls
 * sets _useGetSetParamAPI, and ModelName, SupportedResolutions and IsPTZSupported then read plain
 * parameters from the device's legacy CGI endpoint instead. The PTZ client is created lazily from
 * the PTZ service address, and most public operations rerun discovery when the media client or the
 * H.264 profile is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Onvif.API.Classes;
using Onvif.API.PTZ;
using Onvif.API.Media;
using Onvif.API.Events;
using Onvif.API.ImagingMgmt;
using Onvif.API.DeviceMgmt;
using System.Xml.Linq;
using CSharp.Library.Log;
using static System.Text.RegularExpressions.Regex;

namespace Onvif.API
{
    public class OnvifAPI
    {
        /// <summary>
        /// ISO 8601 duration of one second, passed as the timeout argument of the ContinuousMove
        /// calls in Pan, Tilt and Zoom.
        /// </summary>
        const string _ptzTimeout = "PT1S";
        /// <summary>
        /// Used as both the name and the token of the profile that CreateNewH264Profile builds when
        /// discovery finds no H.264 profile.
        /// </summary>
        const string _newProfileName = "simview_h264";
        /// <summary>
        /// Only checked for emptiness in GetProperties; the request handler keeps its own copy for
        /// addressing requests.
        /// </summary>
        string _ipAddress;
        /// <summary>
        /// Parsed parameter-definition document stored by GetParameters, together with the
        /// namespace read from its root xmlns attribute.
        /// </summary>
        XDocument _data;
        XNamespace _xNamespace;
        /// <summary>
        /// When true, ModelName, SupportedResolutions and IsPTZSupported query the legacy CGI
        /// endpoint. It is only ever set to true in this class and is never reset.
        /// </summary>
        bool _useGetSetParamAPI = false;
        OnvifRequestHandler  _requestHandler;
        /// <summary>
        /// Maps an ONVIF service namespace URI to that service's endpoint address. GetServices
        /// clears and rebuilds it, and GetMediaInfo and GetPTZInfo look up the media and PTZ
        /// entries by key.
        /// </summary>
        Dictionary<string, string> _serviceUris = new Dictionary<string, string>();
        Capabilities _capabilities;
        string _model;
        string _firmwareVersion;
        string _serialNumber;
        string _hardwareId;
        /// <summary>
        /// Seconds the camera clock is ahead of local UTC, so a camera reading 12:00:05 against a
        /// local 12:00:00 gives +5 and a slow camera gives a negative value.
        /// </summary>
        double _deviceTimeOffset;
        Profile[] _profiles;
        /// <summary>
        /// The profile that stream URI lookup, encoder changes, audio and PTZ calls all act on.
        /// GetMediaInfo only assigns it while it is null, but IsCameraSupported overwrites it.
        /// </summary>
        Profile _h264Profile;
        /// <summary>
        /// Starts as an empty array rather than null, so SupportedResolutions returns null instead
        /// of throwing before discovery has run.
        /// </summary>
        VideoResolution[] _availableResolutions = new VideoResolution[0];
        /// <summary>
        /// RTSP unicast URI of the chosen H.264 profile. It stays null until a stream URI request
        /// succeeds.
        /// </summary>
        string _rtspStreamUri;

        /// <summary>
        /// Built by GetMediaInfo from the media service address; the PTZ client is built lazily by
        /// GetPTZInfo and stays null when the device lists no PTZ service.
        /// </summary>
        MediaClient _mediaClient;
        PTZClient _ptzClient;

        /// <summary>
        /// No network traffic happens here; GetProperties has to run before the properties return
        /// discovered values.
        /// </summary>
        public OnvifAPI(string ipAddress, string username, string password)
        {            
            _requestHandler = new OnvifRequestHandler(ipAddress, username, password);
            _ipAddress = ipAddress;
        }

        /// <summary>
        /// Returns true when discovery completes, and also when the address is empty, in which case
        /// nothing is queried. Any WebException returns false and switches to the legacy API. The
        /// status text is written only for an authentication failure, and exceptions of other types
        /// propagate to the caller.
        /// </summary>
        public bool GetProperties(ref string status)
        {
            bool result = true;
            if (!string.IsNullOrEmpty(_ipAddress))
            {
                try
                {
                    GetOnvifInfo();
                }
                catch (WebException ex)
                {
                    //old API supported axis-cgi
                    _useGetSetParamAPI = true;
                    result = false;
                    // The message is lowercased before matching, so both "Unauthorized" and a
                    // "(401)" status in the text set the credentials message. Any other
                    // WebException leaves status untouched.
                    if (ex.Message.ToLower().Contains("unauthorized") || ex.Message.ToLower().Contains("401"))
                    {
                        status = "AddEquipment_InvalidUsernamePasswordMessage";
                        return result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Sends a getparam request for one parameter and expects a reply of the form "name=value".
        /// For property "A.B" and reply "A.B=foo", the prefix length is 3 and the substring from
        /// index 4 yields "foo". A reply of just "A.B=" fails the length check and gives an empty
        /// string, as does any WebException.
        /// </summary>
        string GetLegacyProperty(string property)
        {
            try
            {
                string resp = _requestHandler.Request(new string[] { "axis-cgi/admin/getparam.cgi?" + property });
                if (resp.StartsWith(property + "=") && resp.Length > property.Length + 1)
                {
                    return resp.Substring(property.Length + 1);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (WebException wex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// In legacy mode every read makes a fresh network request; otherwise it returns the model
        /// cached by discovery, which is empty or null before GetProperties.
        /// </summary>
        public string ModelName
        {
            get
            {
                if (_useGetSetParamAPI)
                {
                    return GetLegacyProperty("Brand.ProdShortName");
                }
                else
                {
                    return _model;
                }
            }
        }

        /// <summary>
        /// Has a side effect: it sets _h264Profile to the first H.264 profile in _profiles,
        /// replacing whatever was chosen before. Returns false when no profiles have been loaded.
        /// </summary>
        public bool IsCameraSupported
        {
            get
            {
                bool isSupported = false;
                if (_profiles != null)
                {
                    foreach (var item in _profiles)
                    {
                        if (item.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
                        {
                            _h264Profile = item;
                            isSupported = true;
                            break;
                        }
                    }
                }
                return isSupported;
            }
        }

        public List<string> SupportedResolutions
        {
            get
            {
                if (_useGetSetParamAPI)
                {
                    // An empty legacy reply still yields a one-element list holding an empty
                    // string, because Split on "" returns one empty element.
                    string res = GetLegacyProperty("Properties.Image.Resolution");
                    return res.Split(',').ToList<string>();
                }
                else
                {
                    // Returns null when no resolutions are known, but returns an empty list when
                    // every known resolution is taller than 720 lines.
                    if (_availableResolutions.Count() < 1) return null;
                    List<string> resoluList = new List<string>();

                    foreach (var item in _availableResolutions)
                    {
                        // Keeps heights up to 720 only, so 1280x720 is listed and 1920x1080 is
                        // dropped.
                        if (item.Height < 721)
                        {
                            resoluList.Add(string.Format("{0}x{1}", item.Width, item.Height));
                        }
                    }
                    return resoluList;
                }
            }
        }

        /// <summary>
        /// Requires _h264Profile to be set by discovery or by IsCameraSupported before it is read.
        /// </summary>
        public string H264Profile
        {
            get
            {
                return _h264Profile.Name;

            }
        }

        public string RtspStreamUrl
        {
            get
            {
                return _rtspStreamUri;
            }
        }

        /// <summary>
        /// In legacy mode this is a substring test for "yes" on the parameter value. Otherwise it
        /// returns true when the cached profile already has a PTZ configuration, and if not it
        /// tries to attach one on the device through SetPTZConfiguration, so reading this property
        /// can change camera state.
        /// </summary>
        public bool IsPTZSupported
        {
            get
            {
                if (_useGetSetParamAPI)
                {
                    return (GetLegacyProperty("Properties.PTZ.PTZ").IndexOf("yes") != -1);
                }
                else
                {
                    bool isSupported = false;
                    {
                        if (_h264Profile.PTZConfiguration != null)
                        {
                            isSupported = true;
                        }
                        else
                        {
                            if (SetPTZConfiguration())
                            {
                                isSupported = true;
                            }
                        }
                    }
                    return isSupported;
                }
            }
        }

        /// <summary>
        /// Only the first H.264 profile in _profiles is considered. If _h264Profile is already set,
        /// that profile is tested instead of the loop item. Returns true when its audio encoder is
        /// G.711; otherwise it tries to attach a G.711 encoder and reports the result, stopping
        /// after that first H.264 profile either way.
        /// </summary>
        public bool IsAudioSupported
        {
            get
            {
                bool isSupported = false;

                try
                {
                    if (_profiles != null)
                    {
                        //get h264 profile
                        foreach (var item in _profiles)
                        {
                            if (item.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
                            {
                                if (_h264Profile == null) _h264Profile = item;
                                if (_h264Profile.AudioEncoderConfiguration != null && _h264Profile.AudioEncoderConfiguration.Encoding == AudioEncoding.G711)
                                {
                                    isSupported = true;
                                    break;
                                }
                                else
                                {
                                    if (SetAudioEncoderConfiguration())
                                    {
                                        isSupported = true;
                                        break;
                                    }
                                    else break;
                                }
                            }
                        }
                    }
                }
                catch (WebException wex)
                {
                    // Only WebException is caught here; any other exception from
                    // SetAudioEncoderConfiguration's internal calls is already handled there.
                    _useGetSetParamAPI = true;
                }
                return isSupported;
            }
        }

        /// <summary>
        /// Fetches every parameter definition as an XML schema document. Only WebException is
        /// caught, so a malformed reply or a missing root xmlns attribute throws to the caller.
        /// </summary>
        public void GetParameters()
        {
            try
            {
                string param = _requestHandler.Request(new String[] { "axis-cgi/param.cgi?action=listdefinitions&listformat=xmlschema" });

                _data = XDocument.Parse(param);
                _xNamespace = XNamespace.Get(_data.Root.Attribute("xmlns").Value);
            }
            catch (WebException wex)
            {
                _useGetSetParamAPI = true;
            }
        }

        /// <summary>
        /// One update request enables audio with G.711 encoding and microphone input. Success means
        /// the response body equals "ok" ignoring case; any other reply returns false.
        /// </summary>
        public bool SetAudioParameters()
        {
            try
            {
                string response = _requestHandler.Request(new String[] { "axis-cgi/param.cgi?action=update&AudioSource.A0.AudioSupport=yes&Audio.A0.Enabled=yes&AudioSource.A0.AudioEncoding=g711&AudioSource.A0.InputType=mic" });

                return (response.ToLower() == "ok");
            }
            catch (WebException wex)
            {
                _useGetSetParamAPI = true;
            }
            return false;
        }

        /// <summary>
        /// Builds a profile on the device and then attaches configurations to it by token, so the
        /// CreateProfile call has to come before every Add call. It attaches the first video source
        /// configuration, the first H.264 encoder configuration, and, if a G.711 encoder exists,
        /// the first audio source configuration followed by that encoder, then the first PTZ
        /// configuration when a PTZ client is available.
        /// </summary>
        void CreateNewH264Profile(string name, string token)
        {
            //create new profile
            _h264Profile = _mediaClient.CreateProfile(name, token);

            //add video source configuration to profile
            VideoSourceConfiguration[] vscfgs = _mediaClient.GetVideoSourceConfigurations();
            // Assumes the device reports at least one video source configuration; an empty array
            // throws here.
            string t1 = vscfgs[0].token;
            _mediaClient.AddVideoSourceConfiguration(token, t1);

            //add video encoder
            VideoEncoderConfiguration[] vecfgs = _mediaClient.GetVideoEncoderConfigurations();
            string t2;
            // When no encoder configuration is H.264, the profile is left without a video encoder
            // and no error is raised.
            foreach (var item in vecfgs)
            {
                if (item.Encoding == VideoEncoding.H264)
                {
                    t2 = item.token;
                    _mediaClient.AddVideoEncoderConfiguration(token, t2);
                    break;
                }
            }

            //add audio source configuration to profile
            AudioEncoderConfiguration[] aocfgs = _mediaClient.GetAudioEncoderConfigurations();
            if (aocfgs != null && aocfgs.Count() > 0)
            {
                foreach (var item in aocfgs)
                {
                    if (item.Encoding == AudioEncoding.G711)
                    {
                        AudioSourceConfiguration[] ascfgs = _mediaClient.GetAudioSourceConfigurations();
                        if (ascfgs != null && ascfgs.Count() > 0)
                        {
                            _mediaClient.AddAudioSourceConfiguration(token, ascfgs[0].token);
                        }
                        _mediaClient.AddAudioEncoderConfiguration(token, item.token);
                        break;
                    }
                }
            }

            //add PTZ configuration to profile
            if (_ptzClient == null)
            {
                GetPTZInfo();
            }

            if (_ptzClient != null)
            {
                PTZConfiguration[] ptzcfgs = _ptzClient.GetConfigurations();
                if (ptzcfgs.Length > 0)
                {
                    string t3 = ptzcfgs[0].token;
                    _mediaClient.AddPTZConfiguration(token, t3);
                }
            }
        }

        /// <summary>
        /// Builds the camera's UTC time from its date and time fields at whole-second precision.
        /// The resulting DateTime has Kind Unspecified, and GetOnvifInfo subtracts DateTime.UtcNow
        /// from it to get the clock offset.
        /// </summary>
        DateTime GetDeviceTime(DeviceClient client)
        {
            SystemDateTime dateInfo = client.GetSystemDateAndTime();
            DateTime remoteDT = new DateTime(dateInfo.UTCDateTime.Date.Year,
                                                dateInfo.UTCDateTime.Date.Month,
                                                dateInfo.UTCDateTime.Date.Day,
                                                dateInfo.UTCDateTime.Time.Hour,
                                                dateInfo.UTCDateTime.Time.Minute,
                                                dateInfo.UTCDateTime.Time.Second);

            TimeSpan diff = remoteDT - DateTime.UtcNow;
            double seconds = Math.Abs(diff.TotalSeconds);

             return remoteDT;
        }

        /// <summary>
        /// The outputs are preset to empty strings and then filled by the device call.
        /// </summary>
        void GetDeviceInfo(DeviceClient client, out string model, out string fwversion, out string serialno, out string hwid)
        {
            //Getting information about the device 
            model = string.Empty;
            fwversion = string.Empty;
            serialno = string.Empty;
            hwid = string.Empty;
            try
            {
                client.GetDeviceInformation(out model, out fwversion, out serialno, out hwid);
            }
            catch (Exception e)
            {
                // An inner exception carrying "(401) unauthorized." is logged and rethrown: a
                // WebException is rethrown as is, and anything else is wrapped with an
                // authentication message. Every other failure is rethrown unchanged. GetOnvifInfo
                // depends on this throw to retry with a different device client.
                if (e.InnerException != null && e.InnerException.Message.ToLower().Contains("(401) unauthorized."))
                {
                    Logger.Instance.LogException(e, "Error in Onvif API GetDeviceInfo");
                    if (e.InnerException is System.Net.WebException)
                    {
                        throw e.InnerException;
                    }
                    else
                    {
                        throw new Exception(string.Format("Authentication failure - {0}", e.Message), e);
                    }
                }
                else
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// A failed capabilities query is logged and ignored, so _capabilities keeps any value from
        /// an earlier call. When capabilities are present and the model matches the string tested
        /// below, the map is built from the capability addresses and the method returns null.
        /// Otherwise it asks for the service list with capabilities, then without them if that
        /// returned nothing.
        /// </summary>
        Service[] GetServices(DeviceClient client)
        {
            Service[] services;
            try
            {
                _capabilities = client.GetCapabilities(new[] { CapabilityCategory.All });
            }
            catch (Exception e)
            {
                Logger.Instance.LogException(e,"Error in onvif API GetServices");
            }
            _serviceUris.Clear();
            services = null;
            // This requires _model to be non-null, which is why GetOnvifInfo reads device
            // information before calling this method.
            if (_capabilities != null && _model.ToLower().Contains("axis"))
            {
                //use older API to get the service
                if (_capabilities.Device != null)
                {
                    // Only non-null capability groups are added, so a device without PTZ leaves no
                    // PTZ key, and GetPTZInfo then returns false.
                    _serviceUris.Add("http://www.onvif.org/ver10/device/wsdl", _capabilities.Device.XAddr);                            
                }
                if (_capabilities.Events != null)
                {
                    _serviceUris.Add("http://www.onvif.org/ver10/events/wsdl", _capabilities.Events.XAddr);
                }
                if (_capabilities.Media != null)
                {
                    _serviceUris.Add("http://www.onvif.org/ver10/media/wsdl", _capabilities.Media.XAddr);
                }
                if (_capabilities.PTZ != null)
                {
                    _serviceUris.Add("http://www.onvif.org/ver20/ptz/wsdl", _capabilities.PTZ.XAddr);
                }
            }
            else
            {
                try
                {
                    services = client.GetServices(true);
                }
                catch (Exception e)
                {
                    Logger.Instance.LogException(e,"Error in Onvif API GetServices");
                }
                if (services == null)
                {
                    // This second call is outside any try, so its failure propagates through
                    // GetOnvifInfo.
                    services = client.GetServices(false);
                }
                if (services != null)
                {
                    foreach (var item in services)
                    {
                        Console.WriteLine(item.XAddr + "  " + item.Namespace);
                        // This branch is reached with a matching model only when capabilities were
                        // null, and those entries are keyed by the capability namespace URI
                        // instead of the service namespace. Dictionary.Add throws on a duplicate
                        // key.
                        if (!string.IsNullOrEmpty(_model) && _model.ToLower().Contains("axis"))
                        {
                            _serviceUris.Add(item.Capabilities.NamespaceURI, item.XAddr);
                        }
                        else
                        {
                            _serviceUris.Add(item.Namespace, item.XAddr);
                        }
                    }
                }
            }
            return services;
        }

        /// <summary>
        /// Returns false when no media service address is known. Otherwise it creates the media
        /// client, loads the profiles and fills _h264Profile, _rtspStreamUri and
        /// _availableResolutions from the chosen profile, creating a new H.264 profile when none
        /// exists.
        /// </summary>
        bool GetMediaInfo(double deviceTimeOffset = 0)
        {
            string _mediaServiceURL;
            if (_serviceUris.ContainsKey("http://www.onvif.org/ver10/media/wsdl"))
            {
                _mediaServiceURL = _serviceUris["http://www.onvif.org/ver10/media/wsdl"];
            }
            else
            {
                return false;
            }

            _mediaClient = _requestHandler.GetMediaClient(_mediaServiceURL);
            VideoSource[] vdoSources = null;
            try
            {
                vdoSources = _mediaClient.GetVideoSources();                
            }
            catch(Exception e)
            {
                // A "bad request" failure is retried once with a freshly created client; if that
                // retry fails, the exception propagates, as do all other errors.
                if(e.Message.ToLower().Contains("bad request"))
                {
                    _mediaClient = _requestHandler.GetMediaClient(_mediaServiceURL);
                    vdoSources = _mediaClient.GetVideoSources();                    
                }
                else
                {
                    throw;
                }
            }
            foreach (VideoSource item in vdoSources)
            {
            }
            _profiles = _mediaClient.GetProfiles();
            for (int i = 0; i < _profiles.Length; i++)
            {
                Profile p = _profiles[i];
                string ptzsupport = p.PTZConfiguration != null ? "Yes" : "No";
                string output = string.Format("  Profile #{0} [{1}]: Token={2}, PTZ={3}", i + 1, p.Name, p.token, ptzsupport);
                // The first H.264 profile becomes _h264Profile unless one is already chosen. Only
                // the profile whose token matches it has its stream URI and H.264 resolution list
                // fetched.
                if (p.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
                {
                    if (_h264Profile == null)
                    {
                        _h264Profile = p;
                    }
                    if (_h264Profile.token == p.token)
                    {
                        GetH264StreamUri(_mediaClient, p);
                        _availableResolutions = _mediaClient.GetVideoEncoderConfigurationOptions(p.VideoEncoderConfiguration.token, p.token).H264.ResolutionsAvailable;
                    }
                }
            }
            // Falls back to building a new profile named by _newProfileName when no H.264 profile
            // was found.
            if (_profiles == null || _profiles.Count() == 0 || _h264Profile == null)
            {
                string name = _newProfileName;
                string token = _newProfileName;
                CreateNewH264Profile(name, token);
            }
            return true;
        }

        /// <summary>
        /// Returns false only when no PTZ address is mapped, which leaves _ptzClient null. The
        /// GetConfigurations probe confirms the client works: a "bad request" failure rebuilds the
        /// client and probes once more, while other failures are swallowed and still return true.
        /// </summary>
        bool GetPTZInfo()
        {
            string _ptzServiceURL;
            if (_serviceUris.ContainsKey("http://www.onvif.org/ver20/ptz/wsdl") && _serviceUris["http://www.onvif.org/ver20/ptz/wsdl"] != null)
            {
                _ptzServiceURL = _serviceUris["http://www.onvif.org/ver20/ptz/wsdl"];
            }
            else
            {
                return false;
            }

            _ptzClient = _requestHandler.GetPTZClient(_ptzServiceURL);
            try
            {
                _ptzClient.GetConfigurations();
            }
            catch(Exception e)
            {
                if(e.Message.ToLower().Contains("bad request"))
                {
                    _ptzClient = _requestHandler.GetPTZClient(_ptzServiceURL);
                    _ptzClient.GetConfigurations();
                }
            }
            return true;
        }

        /// <summary>
        /// Tries eight stream setups, unicast and then multicast, each over HTTP, RTSP, TCP and
        /// UDP, and skips any combination the camera rejects. One StreamSetup object is reused, so
        /// each request sees the protocol set just before it. Entries read like "RTSP", a tab, the
        /// URI, then " (RTPUnicast)", with at most eight in the list.
        /// </summary>
        List<string> GetMediaProfileUris(MediaClient mclient, Profile p)
        {
            List<string> _mediaProfileUris = new List<string>();
            StreamSetup s = new StreamSetup();
            s.Stream = StreamType.RTPUnicast;
            s.Transport = new Transport();
            s.Transport.Protocol = TransportProtocol.HTTP;

            try
            {
                var req = mclient.GetStreamUri(s, p.token);
                _mediaProfileUris.Add(s.Transport.Protocol + "\t" + req.Uri + " (" + s.Stream + ")");
            }
            catch { }

            s.Transport.Protocol = TransportProtocol.RTSP;
            try
            {
                var req = mclient.GetStreamUri(s, p.token);
                _mediaProfileUris.Add(s.Transport.Protocol + "\t" + req.Uri + " (" + s.Stream + ")");
            }
            catch { }

            s.Transport.Protocol = TransportProtocol.TCP;
            try
            {
                var req = mclient.GetStreamUri(s, p.token);
                _mediaProfileUris.Add(s.Transport.Protocol + "\t" + req.Uri + " (" + s.Stream + ")");
            }
            catch { }

            s.Transport.Protocol = TransportProtocol.UDP;
            try
            {
                var req = mclient.GetStreamUri(s, p.token);
                _mediaProfileUris.Add(s.Transport.Protocol + "\t" + req.Uri + " (" + s.Stream + ")");
            }
            catch { }

            //Get via Multicast
            s.Stream = StreamType.RTPMulticast;
            s.Transport.Protocol = TransportProtocol.HTTP;

            try
            {
                var req = mclient.GetStreamUri(s, p.token);
                _mediaProfileUris.Add(s.Transport.Protocol + "\t" + req.Uri + " (" + s.Stream + ")");
            }
            catch { }

            s.Transport.Protocol = TransportProtocol.RTSP;
            try
            {
                var req = mclient.GetStreamUri(s, p.token);
                _mediaProfileUris.Add(s.Transport.Protocol + "\t" + req.Uri + " (" + s.Stream + ")");
            }
            catch { }

            s.Transport.Protocol = TransportProtocol.TCP;
            try
            {
                var req = mclient.GetStreamUri(s, p.token);
                _mediaProfileUris.Add(s.Transport.Protocol + "\t" + req.Uri + " (" + s.Stream + ")");
            }
            catch { }

            s.Transport.Protocol = TransportProtocol.UDP;
            try
            {
                var req = mclient.GetStreamUri(s, p.token);
                _mediaProfileUris.Add(s.Transport.Protocol + "\t" + req.Uri + " (" + s.Stream + ")");
            }
            catch { }

            return _mediaProfileUris;
        }

        /// <summary>
        /// The order matters: the clock is read first to set _deviceTimeOffset; device information
        /// then fills _model, which GetServices needs; the services map has to exist before
        /// GetMediaInfo can find the media address.
        /// </summary>
        void GetOnvifInfo()
        {
            //use device service to get all other servers
            DeviceClient client = null;
            client = _requestHandler.GetDeviceClient(false);
            DateTime deviceTime = GetDeviceTime(client);
            TimeSpan diff = deviceTime - DateTime.UtcNow;
            _deviceTimeOffset = diff.TotalSeconds;
            try
            {
                GetDeviceInfo(client, out _model, out _firmwareVersion, out _serialNumber, out _hardwareId);
            }
            catch (Exception ex)
            {
                client = _requestHandler.GetDeviceClient(true);
                GetDeviceInfo(client, out _model, out _firmwareVersion, out _serialNumber, out _hardwareId);
            }
            Service[] services = GetServices(client);
            GetMediaInfo(_deviceTimeOffset);
        }

        /// <summary>
        /// Requests an RTSP unicast URI for every profile in turn. Each success overwrites
        /// _rtspStreamUri, so the last profile that answers wins, and failures are skipped.
        /// </summary>
        void GetStreamUri(MediaClient mediaClient)
        {
            foreach (var item in _profiles)
            {
                StreamSetup streamSetup = new StreamSetup();
                streamSetup.Stream = StreamType.RTPUnicast;
                streamSetup.Transport = new Transport();
                streamSetup.Transport.Protocol = TransportProtocol.RTSP;
                try
                {
                    MediaUri conf = mediaClient.GetStreamUri(streamSetup, item.token);
                    _rtspStreamUri = conf.Uri;
                }
                catch { }
            }
        }

        /// <summary>
        /// A failed request is swallowed and leaves _rtspStreamUri with its previous value.
        /// </summary>
        void GetH264StreamUri(MediaClient mediaClient, Profile p)
        {
            StreamSetup streamSetup = new StreamSetup();
            streamSetup.Stream = StreamType.RTPUnicast;
            streamSetup.Transport = new Transport();
            streamSetup.Transport.Protocol = TransportProtocol.RTSP;
            try
            {
                MediaUri conf = mediaClient.GetStreamUri(streamSetup, p.token);
                _rtspStreamUri = conf.Uri;
            }
            catch { }
        }

        /// <summary>
        /// Takes a resolution such as "1280x720" and a frame rate such as "25". Discovery reruns
        /// when the media client or profiles are missing, and false is returned when no H.264
        /// profile can be found.
        /// </summary>
        public bool SetVideoEncoderConfiguration(string resolution, string fps)
        {
            if (_mediaClient == null || _profiles == null)
            {
                GetOnvifInfo();
            }

            if (_h264Profile == null)
            {
                foreach (var item in _profiles)
                {
                    if (item.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
                    {
                        _h264Profile = item;
                        break;
                    }
                }
                if (_h264Profile == null) return false;
            }

            // "1280x720" splits into "1280" and "720". A string without exactly one 'x' skips
            // parsing entirely and leaves width, height and frame rate at 0.
            string[] res = resolution.Split('x');
            int width = 0;
            int height = 0;
            int framerate = 0;
            var res1 = false;
            var ret = false;
            if (res.Length == 2)
            {
                res1 = false;
                res1 = int.TryParse(res[0], out width);
                res1 = int.TryParse(res[1], out height);
                res1 = int.TryParse(fps, out framerate);
                if (res1 == false) return false;
            }

            // This call is outside the try, so a failure to read the current encoder configuration
            // propagates to the caller instead of returning false.
            VideoEncoderConfiguration vecfg = _mediaClient.GetVideoEncoderConfiguration(_h264Profile.VideoEncoderConfiguration.token);
            try
            {
                if (_availableResolutions != null)
                {
                    // Only an exact width and height match from the discovered list changes the
                    // configuration. With no match, the configuration is sent back unchanged,
                    // frame rate included, and the method still returns true.
                    foreach (var item in _availableResolutions)
                    {
                        if (item.Height == height &&
                                item.Width == width)
                        {
                            vecfg.Resolution = item;
                            vecfg.RateControl.FrameRateLimit = framerate;
                            break;
                        }
                    }
                    ret = true;
                    // Passing true as the second argument requests that the change persist on the
                    // device, as the ONVIF media service defines that flag.
                    _mediaClient.SetVideoEncoderConfiguration(vecfg,ret);
                }
                
            }
            catch (Exception e)
            {
                Logger.Instance.LogException(e,"Error in OnvifAPI SetVideoEncoderConfiguration");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reruns discovery if needed and picks an H.264 profile the same way as
        /// SetVideoEncoderConfiguration. It then looks for the first audio encoder whose options
        /// include G.711 and attaches the first audio source configuration and that encoder to the
        /// profile. Returns true only when both attachments were made; any exception, such as an
        /// empty bitrate list, is logged and returns false.
        /// </summary>
        public bool SetAudioEncoderConfiguration()
        {
            //AudioEncoder & AudioSource
            bool ret = false;
            if (_mediaClient == null || _profiles == null)
            {
                GetOnvifInfo();
            }

            if (_h264Profile == null)
            {
                foreach (var item in _profiles)
                {
                    if (item.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
                    {
                        _h264Profile = item;
                        break;
                    }
                }
                if (_h264Profile == null) return false;
            }

            try
            {
                string token = _h264Profile.token;

                //get the AudioSource configurations of the device
                AudioSourceConfiguration[] audioSourceConfigurations = _mediaClient.GetAudioSourceConfigurations();

                //list AudioEncoders of the device
                AudioEncoderConfiguration[] audioEncoders = _mediaClient.GetAudioEncoderConfigurations();
                if (audioEncoders != null && audioEncoders.Count() > 0)
                {
                    foreach (var item in audioEncoders)
                    {
                        //cannot change some propeties from the device; get the possible options
                        AudioEncoderConfigurationOptions configOptions = _mediaClient.GetAudioEncoderConfigurationOptions(item.token, token);

                        var encoding = configOptions.Options.Where(x => x.Encoding == AudioEncoding.G711).FirstOrDefault();
                        if (encoding != null)
                        {
                            item.Encoding = encoding.Encoding;
                            // Takes the first listed bitrate and sample rate for G.711.
                            item.Bitrate = encoding.BitrateList[0];
                            item.SampleRate = encoding.SampleRateList[0];

                            // With no audio source configuration, nothing is attached and the loop
                            // still stops here, so the method returns false.
                            if (audioSourceConfigurations.Count() > 0)
                            {
                                _mediaClient.AddAudioSourceConfiguration(token, audioSourceConfigurations[0].token);
                                _mediaClient.AddAudioEncoderConfiguration(token, item.token);
                                ret = true;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.LogException(e,"Error in SetAudioEncoderConfiguration");
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Attaches the device's first PTZ configuration to the chosen profile. When no PTZ service
        /// exists, _ptzClient stays null, the resulting exception is logged, and the method returns
        /// false. Requires _mediaClient and _h264Profile to be set already.
        /// </summary>
        public bool SetPTZConfiguration()        
        {
            bool ret = false;
            try
            {
                //add PTZ configuration to profile
                if (_ptzClient == null)
                {
                    GetPTZInfo();
                }

                PTZConfiguration[] ptzcfgs = _ptzClient.GetConfigurations();
                if (ptzcfgs.Count() > 0)
                {
                    _mediaClient.AddPTZConfiguration(_h264Profile.token, ptzcfgs[0].token);
                    ret = true;
                }
            }
            catch (Exception e)
            {
                Logger.Instance.LogException(e,"Error in SetPTZConfiguration");
            }
            return ret;
        }

        /// <summary>
        /// The speed is scaled by the maximum of the first continuous pan-tilt velocity space, so a
        /// speed of 0.5 against an X range maximum of 1.0 gives 0.5, and a negative speed reverses
        /// direction. The camera moves for about 300 ms and then only pan-tilt is stopped. It
        /// returns silently when there is no PTZ service or the cached profile has no PTZ
        /// configuration, and move or stop failures propagate.
        /// </summary>
        public void Pan(float speed)
        {
            //PAN
            if (_mediaClient == null || _h264Profile == null)
            {
                GetOnvifInfo();
            }
            if (_ptzClient == null)
            {
                if (!GetPTZInfo()) return;
            }
            if (_h264Profile.PTZConfiguration == null) return;
            PTZConfigurationOptions cfgOptions = _ptzClient.GetConfigurationOptions(_h264Profile.PTZConfiguration.token);

            PTZSpeed velocity = new PTZSpeed();
            velocity.PanTilt = new Vector2D();
            velocity.PanTilt.x = speed * cfgOptions.Spaces.ContinuousPanTiltVelocitySpace[0].XRange.Max;
            velocity.PanTilt.y = 0.0f;
            _ptzClient.ContinuousMove(_h264Profile.token, velocity, _ptzTimeout);
            Thread.Sleep(300);
            _ptzClient.Stop(_h264Profile.token, true, false);
        }

        /// <summary>
        /// Mirrors Pan on the vertical axis, scaling by the Y range maximum; a speed of -1.0 with a
        /// maximum of 1.0 drives at full speed the other way. Only pan-tilt is stopped afterwards,
        /// and failures propagate.
        /// </summary>
        public void Tilt(float speed)
        {
            //TILT
            if (_mediaClient == null || _h264Profile == null)
            {
                GetOnvifInfo();
            }
            if (_ptzClient == null)
            {
                if (!GetPTZInfo()) return;
            }
            if (_h264Profile.PTZConfiguration == null) return;
            PTZConfigurationOptions cfgOptions = _ptzClient.GetConfigurationOptions(_h264Profile.PTZConfiguration.token);

            PTZSpeed velocity = new PTZSpeed();
            velocity.PanTilt = new Vector2D();
            velocity.PanTilt.x = 0.0f;
            velocity.PanTilt.y = speed * cfgOptions.Spaces.ContinuousPanTiltVelocitySpace[0].YRange.Max;
            _ptzClient.ContinuousMove(_h264Profile.token, velocity, _ptzTimeout);
            Thread.Sleep(300);
            _ptzClient.Stop(_h264Profile.token, true, false);
        }

        /// <summary>
        /// Scales by the first continuous zoom velocity space when the camera reports one;
        /// otherwise the raw speed is sent. Only zoom is stopped after about 300 ms. Move and stop
        /// failures are logged, but the options request above the try still throws to the caller.
        /// </summary>
        public void Zoom(float speed)
        {
            //ZOOM
            if (_mediaClient == null || _h264Profile == null)
            {
                GetOnvifInfo();
            }
            if (_ptzClient == null)
            {
                if (!GetPTZInfo()) return;
            }
            if (_h264Profile.PTZConfiguration == null) return;
            PTZConfigurationOptions cfgOptions = _ptzClient.GetConfigurationOptions(_h264Profile.PTZConfiguration.token);

            PTZSpeed velocity = new PTZSpeed();
            if (cfgOptions.Spaces != null && cfgOptions.Spaces.ContinuousZoomVelocitySpace != null)
            {
                velocity.Zoom = new Vector1D();
                velocity.Zoom.x = speed * cfgOptions.Spaces.ContinuousZoomVelocitySpace[0].XRange.Max;
            }
            else
            {
                velocity.Zoom = new Vector1D();
                velocity.Zoom.x = speed;
            }
            try
            {
                _ptzClient.ContinuousMove(_h264Profile.token, velocity, _ptzTimeout);
                Thread.Sleep(300);
                _ptzClient.Stop(_h264Profile.token, false, true);
            }
            catch (Exception ex)
            {
                Logger.Instance.LogException(ex,"Error in PTZ Zoom");
            }
        }

        /// <summary>
        /// Stops both pan-tilt and zoom. Unlike the move methods, it does not check whether the
        /// cached profile has a PTZ configuration.
        /// </summary>
        public void Stop()
        {
            //STOP
            if (_mediaClient == null || _h264Profile == null)
            {
                GetOnvifInfo();
            }
            if (_ptzClient == null)
            {
                if (!GetPTZInfo()) return;
            }
            _ptzClient.Stop(_h264Profile.token, true, true);
        }

        /// <summary>
        /// Looks up an existing preset by exact, case-sensitive name, taking the first match. A
        /// found token makes SetPreset overwrite that preset; a null token asks the camera to
        /// create a new one, and the ref argument receives the token the camera returns. SetPreset
        /// failures are logged, but a failure to list presets propagates.
        /// </summary>
        public void PTZCameraSetPreset(string presetname)
        {
            if (_mediaClient == null || _h264Profile == null)
            {
                GetOnvifInfo();
            }
            if (_ptzClient == null)
            {
                if (!GetPTZInfo()) return;
            }
            string presetToken = null;
            PTZPreset[] presets = _ptzClient.GetPresets(_h264Profile.token);
            foreach (PTZPreset preset in presets)
            {
                if (preset.Name == presetname)
                {
                    presetToken = preset.token;
                    break;
                }
            }

            try
            {
                _ptzClient.SetPreset(_h264Profile.token, presetname, ref presetToken);
            }
            catch (Exception ex)
            {
                Logger.Instance.LogException(ex, "PTZCameraSetPreset");
            }
        }

        /// <summary>
        /// Does nothing when no preset carries the given name; the first preset with a matching
        /// name is removed.
        /// </summary>
        public void PTZCameraRemovePreset(string presetname)
        {
            if (_mediaClient == null || _h264Profile == null)
            {
                GetOnvifInfo();
            }
            if (_ptzClient == null)
            {
                if (!GetPTZInfo()) return;
            }
            string presetToken = null;
            PTZPreset[] presets = _ptzClient.GetPresets(_h264Profile.token);
            foreach (PTZPreset preset in presets)
            {
                if (preset.Name == presetname)
                {
                    presetToken = preset.token;
                    break;
                }
            }
            if (!string.IsNullOrEmpty(presetToken))
            {
                _ptzClient.RemovePreset(_h264Profile.token, presetToken);
            }
        }

        /// <summary>
        /// Moves to the first preset whose name matches exactly, passing a PTZSpeed with no
        /// pan-tilt or zoom values set. An unknown name is ignored.
        /// </summary>
        public void PTZGotoPosition(string presetname)
        {
            if (_mediaClient == null || _h264Profile == null)
            {
                GetOnvifInfo();
            }
            if (_ptzClient == null)
            {
                if (!GetPTZInfo()) return;
            }
            string presetToken = null;
            PTZPreset[] presets = _ptzClient.GetPresets(_h264Profile.token);
            foreach (PTZPreset preset in presets)
            {
                if (preset.Name == presetname)
                {
                    presetToken = preset.token;
                    break;
                }
            }
            if (!string.IsNullOrEmpty(presetToken))
            {
                _ptzClient.GotoPreset(_h264Profile.token, presetToken, new PTZSpeed());
            }
        }

        /// <summary>
        /// Returns preset names in the order the camera lists them, duplicates included. Any
        /// failure, including a missing PTZ client, is logged and yields whatever names were
        /// collected so far, usually an empty list.
        /// </summary>
        public List<string> FetchPTZPositions()
        {
            List<string> presetlist = new List<string>();
            try
            {
                if (_mediaClient == null || _h264Profile == null)
                {
                    GetOnvifInfo();
                }
                if (_ptzClient == null)
                {
                    GetPTZInfo();
                }
                PTZPreset[] presets = _ptzClient.GetPresets(_h264Profile.token);
                foreach (PTZPreset preset in presets)
                {
                    presetlist.Add(preset.Name);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.LogException(e,"Error while fetching PTZ positions");
            }
            return presetlist;
        }
    }
}
