// The ONVIF part of the IP camera stand-in: device, media and PTZ services (SOAP 1.2).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Linq;

namespace IpCamera
{
    public partial class Camera
    {
        static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
        static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
        static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";
        static readonly XNamespace Tptz = "http://www.onvif.org/ver20/ptz/wsdl";
        static readonly XNamespace Ter = "http://www.onvif.org/ver10/error";

        static readonly int[][] H264Resolutions = { new[] { 1920, 1080 }, new[] { 1280, 720 }, new[] { 800, 450 }, new[] { 640, 360 }, new[] { 320, 180 } };

        class Encoder
        {
            public string Token, Name, Encoding;
            public int Width, Height, Fps, Bitrate, SampleRate;
        }

        class Profile
        {
            public string Token, Name, VideoSource, VideoEncoder, AudioSource, AudioEncoder, Ptz;
        }

        class SoapFault : Exception
        {
            public readonly string Subcode;
            public SoapFault(string subcode, string reason) : base(reason) { Subcode = subcode; }
        }

        List<Encoder> videoEncoders, audioEncoders;
        List<Profile> profiles;
        const string VideoSourceToken = "VideoSourceConfig_1", AudioSourceToken = "AudioSourceConfig_1", PtzToken = "PTZConfig_1";

        void InitOnvif()
        {
            videoEncoders = new List<Encoder>
            {
                new Encoder { Token = "VideoEncoder_1", Name = "H264 stream", Encoding = "H264", Width = 1280, Height = 720, Fps = 25 },
                new Encoder { Token = "VideoEncoder_2", Name = "JPEG stream", Encoding = "JPEG", Width = 640, Height = 360, Fps = 15 },
            };
            audioEncoders = new List<Encoder>
            {
                new Encoder { Token = "AudioEncoder_1", Name = "G711 audio", Encoding = "G711", Bitrate = 64, SampleRate = 8 },
            };
            profiles = new List<Profile>
            {
                new Profile { Token = "profile_1_h264", Name = "profile_1 h264", VideoSource = VideoSourceToken, VideoEncoder = "VideoEncoder_1", Ptz = PtzToken },
                new Profile { Token = "profile_2_jpeg", Name = "profile_2 jpeg", VideoSource = VideoSourceToken, VideoEncoder = "VideoEncoder_2" },
            };
        }

        void HandleSoap(HttpListenerContext context, string service)
        {
            XDocument request = XDocument.Load(context.Request.InputStream);
            XElement operation = request.Root.Element(Soap + "Body").Elements().First();
            bool preAuth = operation.Name == Tds + "GetSystemDateAndTime";
            if (!preAuth && !TokenAuthorized(request.Root.Element(Soap + "Header")) && !BasicAuthorized(context.Request))
            {
                Challenge(context);
                return;
            }
            string host = context.Request.Url.Authority;
            XElement answer;
            try
            {
                lock (sync)
                {
                    switch (service)
                    {
                        case "device_service": answer = Device(operation, host); break;
                        case "media_service": answer = Media(operation, host); break;
                        case "ptz_service": answer = Ptz(operation); break;
                        default: throw new SoapFault("ter:ActionNotSupported", "No service " + service);
                    }
                }
            }
            catch (SoapFault fault)
            {
                var body = new XElement(Soap + "Fault",
                    new XElement(Soap + "Code", new XElement(Soap + "Value", "env:Sender"), new XElement(Soap + "Subcode", new XElement(Soap + "Value", fault.Subcode))),
                    new XElement(Soap + "Reason", new XElement(Soap + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), fault.Message)));
                Reply(context, 400, "application/soap+xml", Envelope(body));
                return;
            }
            Reply(context, 200, "application/soap+xml", Envelope(answer));
        }

        static string Envelope(XElement body)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "env", Soap.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "tt", Tt.NamespaceName), new XAttribute(XNamespace.Xmlns + "ter", Ter.NamespaceName),
                new XElement(Soap + "Body", body)).ToString(SaveOptions.DisableFormatting);
        }

        static string Arg(XElement operation, string name)
        {
            var element = operation.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return element == null ? null : element.Value;
        }

        static XElement Child(XElement parent, string name)
        {
            return parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        // ---- device service ----

        XElement Device(XElement op, string host)
        {
            string base_ = "http://" + host + "/onvif/";
            switch (op.Name.LocalName)
            {
                case "GetSystemDateAndTime":
                    DateTime now = DateTime.UtcNow;
                    return new XElement(Tds + "GetSystemDateAndTimeResponse", new XElement(Tds + "SystemDateAndTime",
                        new XElement(Tt + "DateTimeType", "NTP"), new XElement(Tt + "DaylightSavings", "false"),
                        new XElement(Tt + "UTCDateTime",
                            new XElement(Tt + "Time", new XElement(Tt + "Hour", now.Hour), new XElement(Tt + "Minute", now.Minute), new XElement(Tt + "Second", now.Second)),
                            new XElement(Tt + "Date", new XElement(Tt + "Year", now.Year), new XElement(Tt + "Month", now.Month), new XElement(Tt + "Day", now.Day)))));
                case "GetDeviceInformation":
                    return new XElement(Tds + "GetDeviceInformationResponse",
                        new XElement(Tds + "Manufacturer", Parameters["root.Brand.Brand"]), new XElement(Tds + "Model", Model),
                        new XElement(Tds + "FirmwareVersion", "5.60.1"), new XElement(Tds + "SerialNumber", "00408C" + Port.ToString("X6")),
                        new XElement(Tds + "HardwareId", "6C1"));
                case "GetCapabilities":
                    return new XElement(Tds + "GetCapabilitiesResponse", new XElement(Tds + "Capabilities",
                        new XElement(Tt + "Device", new XElement(Tt + "XAddr", base_ + "device_service")),
                        new XElement(Tt + "Media", new XElement(Tt + "XAddr", base_ + "media_service")),
                        new XElement(Tt + "PTZ", new XElement(Tt + "XAddr", base_ + "ptz_service"))));
                case "GetServices":
                    bool withCapabilities = Arg(op, "IncludeCapability") == "true";
                    return new XElement(Tds + "GetServicesResponse",
                        Service(Tds, base_ + "device_service", withCapabilities),
                        Service(Trt, base_ + "media_service", withCapabilities),
                        Service(Tptz, base_ + "ptz_service", withCapabilities));
            }
            throw new SoapFault("ter:ActionNotSupported", op.Name.LocalName + " is not supported");
        }

        static XElement Service(XNamespace ns, string xaddr, bool withCapabilities)
        {
            return new XElement(Tds + "Service", new XElement(Tds + "Namespace", ns.NamespaceName), new XElement(Tds + "XAddr", xaddr),
                withCapabilities ? new XElement(Tds + "Capabilities", new XElement(ns + "Capabilities")) : null,
                new XElement(Tds + "Version", new XElement(Tt + "Major", 2), new XElement(Tt + "Minor", 0)));
        }

        // ---- media service ----

        XElement Media(XElement op, string host)
        {
            string name = op.Name.LocalName;
            XElement response = new XElement(Trt + (name + "Response"));
            switch (name)
            {
                case "GetVideoSources":
                    response.Add(new XElement(Trt + "VideoSources", new XAttribute("token", "VideoSource_1"), new XElement(Tt + "Framerate", 25),
                        new XElement(Tt + "Resolution", new XElement(Tt + "Width", 1920), new XElement(Tt + "Height", 1080))));
                    break;
                case "GetProfiles":
                    response.Add(profiles.Select(p => ProfileXml(Trt + "Profiles", p)));
                    break;
                case "CreateProfile":
                    string token = Arg(op, "Token") ?? "profile_" + (profiles.Count + 1);
                    if (profiles.Any(p => p.Token == token))
                        throw new SoapFault("ter:ProfileExists", "Profile " + token + " exists");
                    var profile = new Profile { Token = token, Name = Arg(op, "Name") };
                    profiles.Add(profile);
                    response.Add(ProfileXml(Trt + "Profile", profile));
                    break;
                case "GetVideoSourceConfigurations":
                    response.Add(SourceXml(Trt + "Configurations", VideoSourceToken, "VideoSource_1"));
                    break;
                case "GetAudioSourceConfigurations":
                    response.Add(SourceXml(Trt + "Configurations", AudioSourceToken, "AudioSource_1"));
                    break;
                case "GetVideoEncoderConfigurations":
                    response.Add(videoEncoders.Select(e => VideoEncoderXml(Trt + "Configurations", e)));
                    break;
                case "GetAudioEncoderConfigurations":
                    response.Add(audioEncoders.Select(e => AudioEncoderXml(Trt + "Configurations", e)));
                    break;
                case "GetVideoEncoderConfiguration":
                    response.Add(VideoEncoderXml(Trt + "Configuration", Find(videoEncoders, Arg(op, "ConfigurationToken"))));
                    break;
                case "GetVideoEncoderConfigurationOptions":
                    Find(videoEncoders, Arg(op, "ConfigurationToken"));
                    response.Add(new XElement(Trt + "Options",
                        new XElement(Tt + "QualityRange", new XElement(Tt + "Min", 0), new XElement(Tt + "Max", 100)),
                        new XElement(Tt + "H264", H264Resolutions.Select(r => new XElement(Tt + "ResolutionsAvailable", new XElement(Tt + "Width", r[0]), new XElement(Tt + "Height", r[1]))),
                            new XElement(Tt + "FrameRateRange", new XElement(Tt + "Min", 1), new XElement(Tt + "Max", 30)))));
                    break;
                case "GetAudioEncoderConfigurationOptions":
                    Find(audioEncoders, Arg(op, "ConfigurationToken"));
                    response.Add(new XElement(Trt + "Options",
                        AudioOption("G711", new[] { 64 }, new[] { 8 }), AudioOption("AAC", new[] { 32, 64 }, new[] { 16 })));
                    break;
                case "SetVideoEncoderConfiguration":
                    SetVideoEncoder(Child(op, "Configuration"));
                    break;
                case "AddVideoSourceConfiguration":
                case "AddVideoEncoderConfiguration":
                case "AddAudioSourceConfiguration":
                case "AddAudioEncoderConfiguration":
                case "AddPTZConfiguration":
                    AddConfiguration(name.Substring(3, name.Length - 16), FindProfile(Arg(op, "ProfileToken")), Arg(op, "ConfigurationToken"));
                    break;
                case "GetStreamUri":
                    var setup = Child(op, "StreamSetup");
                    string protocol = Child(Child(setup, "Transport"), "Protocol").Value;
                    var streamProfile = FindProfile(Arg(op, "ProfileToken"));
                    if (streamProfile.VideoEncoder == null && streamProfile.AudioEncoder == null)
                        throw new SoapFault("ter:IncompleteConfiguration", "The profile has no encoder");
                    string uri = protocol == "HTTP"
                        ? string.Format("http://{0}/axis-media/media.amp?profile={1}", host, streamProfile.Token)
                        : string.Format("rtsp://{0}:554/axis-media/media.amp?profile={1}", host.Split(':')[0], streamProfile.Token);
                    response.Add(new XElement(Trt + "MediaUri", new XElement(Tt + "Uri", uri), new XElement(Tt + "InvalidAfterConnect", "false"),
                        new XElement(Tt + "InvalidAfterReboot", "false"), new XElement(Tt + "Timeout", "PT60S")));
                    break;
                default:
                    throw new SoapFault("ter:ActionNotSupported", name + " is not supported");
            }
            return response;
        }

        void AddConfiguration(string kind, Profile profile, string token)
        {
            switch (kind)
            {
                case "VideoSource": Expect(token, VideoSourceToken); profile.VideoSource = token; break;
                case "AudioSource": Expect(token, AudioSourceToken); profile.AudioSource = token; break;
                case "PTZ": Expect(token, PtzToken); profile.Ptz = token; break;
                case "VideoEncoder": profile.VideoEncoder = Find(videoEncoders, token).Token; break;
                case "AudioEncoder": profile.AudioEncoder = Find(audioEncoders, token).Token; break;
            }
        }

        static void Expect(string token, string known)
        {
            if (token != known)
                throw new SoapFault("ter:NoConfig", "No configuration " + token);
        }

        void SetVideoEncoder(XElement cfg)
        {
            var encoder = Find(videoEncoders, (string)cfg.Attribute("token"));
            var resolution = Child(cfg, "Resolution");
            int width = int.Parse(Child(resolution, "Width").Value), height = int.Parse(Child(resolution, "Height").Value);
            if (encoder.Encoding == "H264" && !H264Resolutions.Any(r => r[0] == width && r[1] == height))
                throw new SoapFault("ter:ConfigModify", string.Format("Resolution {0}x{1} is not available", width, height));
            encoder.Width = width;
            encoder.Height = height;
            var fps = Child(Child(cfg, "RateControl"), "FrameRateLimit");
            if (fps != null)
                encoder.Fps = int.Parse(fps.Value);
        }

        Encoder Find(List<Encoder> encoders, string token)
        {
            var found = encoders.FirstOrDefault(e => e.Token == token);
            if (found == null)
                throw new SoapFault("ter:NoConfig", "No configuration " + token);
            return found;
        }

        Profile FindProfile(string token)
        {
            var found = profiles.FirstOrDefault(p => p.Token == token);
            if (found == null)
                throw new SoapFault("ter:NoProfile", "No profile " + token);
            return found;
        }

        XElement ProfileXml(XName name, Profile p)
        {
            return new XElement(name, new XAttribute("token", p.Token), new XAttribute("fixed", "false"), new XElement(Tt + "Name", p.Name),
                p.VideoSource == null ? null : SourceXml(Tt + "VideoSourceConfiguration", p.VideoSource, "VideoSource_1"),
                p.AudioSource == null ? null : SourceXml(Tt + "AudioSourceConfiguration", p.AudioSource, "AudioSource_1"),
                p.VideoEncoder == null ? null : VideoEncoderXml(Tt + "VideoEncoderConfiguration", Find(videoEncoders, p.VideoEncoder)),
                p.AudioEncoder == null ? null : AudioEncoderXml(Tt + "AudioEncoderConfiguration", Find(audioEncoders, p.AudioEncoder)),
                p.Ptz == null ? null : PtzConfigurationXml(Tt + "PTZConfiguration"));
        }

        XElement SourceXml(XName name, string token, string source)
        {
            return new XElement(name, new XAttribute("token", token), new XElement(Tt + "Name", token),
                new XElement(Tt + "UseCount", profiles.Count(p => p.VideoSource == token || p.AudioSource == token)), new XElement(Tt + "SourceToken", source));
        }

        XElement VideoEncoderXml(XName name, Encoder e)
        {
            return new XElement(name, new XAttribute("token", e.Token), new XElement(Tt + "Name", e.Name),
                new XElement(Tt + "UseCount", profiles.Count(p => p.VideoEncoder == e.Token)), new XElement(Tt + "Encoding", e.Encoding),
                new XElement(Tt + "Resolution", new XElement(Tt + "Width", e.Width), new XElement(Tt + "Height", e.Height)),
                new XElement(Tt + "Quality", 70),
                new XElement(Tt + "RateControl", new XElement(Tt + "FrameRateLimit", e.Fps), new XElement(Tt + "EncodingInterval", 1), new XElement(Tt + "BitrateLimit", 4000)));
        }

        XElement AudioEncoderXml(XName name, Encoder e)
        {
            return new XElement(name, new XAttribute("token", e.Token), new XElement(Tt + "Name", e.Name),
                new XElement(Tt + "UseCount", profiles.Count(p => p.AudioEncoder == e.Token)), new XElement(Tt + "Encoding", e.Encoding),
                new XElement(Tt + "Bitrate", e.Bitrate), new XElement(Tt + "SampleRate", e.SampleRate));
        }

        static XElement AudioOption(string encoding, int[] bitrates, int[] sampleRates)
        {
            return new XElement(Tt + "Options", new XElement(Tt + "Encoding", encoding),
                new XElement(Tt + "BitrateList", bitrates.Select(b => new XElement(Tt + "Items", b))),
                new XElement(Tt + "SampleRateList", sampleRates.Select(s => new XElement(Tt + "Items", s))));
        }

        static XElement PtzConfigurationXml(XName name)
        {
            return new XElement(name, new XAttribute("token", PtzToken), new XElement(Tt + "Name", "PTZ"), new XElement(Tt + "UseCount", 1),
                new XElement(Tt + "NodeToken", "PTZNode_1"));
        }

        // ---- PTZ service ----

        XElement Ptz(XElement op)
        {
            string name = op.Name.LocalName;
            XElement response = new XElement(Tptz + (name + "Response"));
            if (Arg(op, "ProfileToken") != null && FindProfile(Arg(op, "ProfileToken")).Ptz == null)
                throw new SoapFault("ter:NoPTZProfile", "The profile has no PTZ configuration");
            switch (name)
            {
                case "GetConfigurations":
                    response.Add(PtzConfigurationXml(Tptz + "PTZConfiguration"));
                    break;
                case "GetConfigurationOptions":
                    Expect(Arg(op, "ConfigurationToken"), PtzToken);
                    response.Add(new XElement(Tptz + "PTZConfigurationOptions", new XElement(Tt + "Spaces",
                        new XElement(Tt + "ContinuousPanTiltVelocitySpace", new XElement(Tt + "URI", "http://www.onvif.org/ver10/tptz/PanTiltSpaces/VelocityGenericSpace"),
                            Range("XRange", -1, 1), Range("YRange", -1, 1)),
                        new XElement(Tt + "ContinuousZoomVelocitySpace", new XElement(Tt + "URI", "http://www.onvif.org/ver10/tptz/ZoomSpaces/VelocityGenericSpace"),
                            Range("XRange", -1, 1)))));
                    break;
                case "ContinuousMove":
                    var velocity = Child(op, "Velocity");
                    var panTilt = Child(velocity, "PanTilt");
                    var zoomSpeed = Child(velocity, "Zoom");
                    SetPosition(Position());
                    vPan = panTilt == null ? 0 : XmlConvert.ToSingle((string)panTilt.Attribute("x"));
                    vTilt = panTilt == null ? 0 : XmlConvert.ToSingle((string)panTilt.Attribute("y"));
                    vZoom = zoomSpeed == null ? 0 : XmlConvert.ToSingle((string)zoomSpeed.Attribute("x"));
                    moveStart = DateTime.UtcNow;
                    moveTimeout = Arg(op, "Timeout") == null ? TimeSpan.FromSeconds(60) : XmlConvert.ToTimeSpan(Arg(op, "Timeout"));
                    break;
                case "Stop":
                    // the axes not stopped keep moving for the rest of the timeout
                    TimeSpan left = moveTimeout - (DateTime.UtcNow - moveStart);
                    float keepPan = vPan, keepTilt = vTilt, keepZoom = vZoom;
                    SetPosition(Position());
                    if (Arg(op, "PanTilt") == "false") { vPan = keepPan; vTilt = keepTilt; }
                    if (Arg(op, "Zoom") == "false") vZoom = keepZoom;
                    moveStart = DateTime.UtcNow;
                    moveTimeout = left < TimeSpan.Zero ? TimeSpan.Zero : left;
                    break;
                case "GetPresets":
                    response.Add(Presets.Select(p => new XElement(Tptz + "Preset", new XAttribute("token", p.Token), new XElement(Tt + "Name", p.Name),
                        new XElement(Tt + "PTZPosition", new XElement(Tt + "PanTilt", new XAttribute("x", p.Pan), new XAttribute("y", p.Tilt)),
                            new XElement(Tt + "Zoom", new XAttribute("x", p.Zoom))))));
                    break;
                case "SetPreset":
                    string token = Arg(op, "PresetToken");
                    if (token != null && !Presets.Any(p => p.Token == token))
                        throw new SoapFault("ter:NoToken", "No preset " + token);
                    response.Add(new XElement(Tptz + "PresetToken", SavePreset(token, Arg(op, "PresetName")).Token));
                    break;
                case "RemovePreset":
                    if (Presets.RemoveAll(p => p.Token == Arg(op, "PresetToken")) == 0)
                        throw new SoapFault("ter:NoToken", "No preset " + Arg(op, "PresetToken"));
                    break;
                case "GotoPreset":
                    var preset = Presets.FirstOrDefault(p => p.Token == Arg(op, "PresetToken"));
                    if (preset == null)
                        throw new SoapFault("ter:NoToken", "No preset " + Arg(op, "PresetToken"));
                    SetPosition(new[] { preset.Pan, preset.Tilt, preset.Zoom });
                    break;
                default:
                    throw new SoapFault("ter:ActionNotSupported", name + " is not supported");
            }
            return response;
        }

        static XElement Range(string name, float min, float max)
        {
            return new XElement(Tt + name, new XElement(Tt + "Min", min), new XElement(Tt + "Max", max));
        }
    }
}
