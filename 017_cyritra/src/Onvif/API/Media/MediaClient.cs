using System.Xml.Linq;
using System.Xml.Serialization;
using Onvif.API.Classes;
using Onvif.API.PTZ;

namespace Onvif.API.Media
{
    // Client of the ONVIF media service (http://www.onvif.org/ver10/media/wsdl)
    public class MediaClient : OnvifClient
    {
        public MediaClient(string address, string username, string password, bool httpAuth)
            : base(address, "http://www.onvif.org/ver10/media/wsdl", username, password, httpAuth)
        {
        }

        public VideoSource[] GetVideoSources()
        {
            return ReadAll<VideoSource>(Invoke("GetVideoSources"), "VideoSources");
        }

        public Profile[] GetProfiles()
        {
            return ReadAll<Profile>(Invoke("GetProfiles"), "Profiles");
        }

        public Profile CreateProfile(string Name, string Token)
        {
            return Read<Profile>(Invoke("CreateProfile", Value("Name", Name), Value("Token", Token)).Element(Ns + "Profile"));
        }

        public VideoSourceConfiguration[] GetVideoSourceConfigurations()
        {
            return ReadAll<VideoSourceConfiguration>(Invoke("GetVideoSourceConfigurations"), "Configurations");
        }

        public VideoEncoderConfiguration[] GetVideoEncoderConfigurations()
        {
            return ReadAll<VideoEncoderConfiguration>(Invoke("GetVideoEncoderConfigurations"), "Configurations");
        }

        public VideoEncoderConfiguration GetVideoEncoderConfiguration(string ConfigurationToken)
        {
            return Read<VideoEncoderConfiguration>(Invoke("GetVideoEncoderConfiguration", Value("ConfigurationToken", ConfigurationToken)).Element(Ns + "Configuration"));
        }

        public VideoEncoderConfigurationOptions GetVideoEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            return Read<VideoEncoderConfigurationOptions>(Invoke("GetVideoEncoderConfigurationOptions",
                Value("ConfigurationToken", ConfigurationToken), Value("ProfileToken", ProfileToken)).Element(Ns + "Options"));
        }

        public void SetVideoEncoderConfiguration(VideoEncoderConfiguration Configuration, bool ForcePersistence)
        {
            Invoke("SetVideoEncoderConfiguration", Write("Configuration", Configuration), Value("ForcePersistence", ForcePersistence ? "true" : "false"));
        }

        public AudioSourceConfiguration[] GetAudioSourceConfigurations()
        {
            return ReadAll<AudioSourceConfiguration>(Invoke("GetAudioSourceConfigurations"), "Configurations");
        }

        public AudioEncoderConfiguration[] GetAudioEncoderConfigurations()
        {
            return ReadAll<AudioEncoderConfiguration>(Invoke("GetAudioEncoderConfigurations"), "Configurations");
        }

        public AudioEncoderConfigurationOptions GetAudioEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            return Read<AudioEncoderConfigurationOptions>(Invoke("GetAudioEncoderConfigurationOptions",
                Value("ConfigurationToken", ConfigurationToken), Value("ProfileToken", ProfileToken)).Element(Ns + "Options"));
        }

        public void AddVideoSourceConfiguration(string ProfileToken, string ConfigurationToken)
        {
            Invoke("AddVideoSourceConfiguration", Value("ProfileToken", ProfileToken), Value("ConfigurationToken", ConfigurationToken));
        }

        public void AddVideoEncoderConfiguration(string ProfileToken, string ConfigurationToken)
        {
            Invoke("AddVideoEncoderConfiguration", Value("ProfileToken", ProfileToken), Value("ConfigurationToken", ConfigurationToken));
        }

        public void AddAudioSourceConfiguration(string ProfileToken, string ConfigurationToken)
        {
            Invoke("AddAudioSourceConfiguration", Value("ProfileToken", ProfileToken), Value("ConfigurationToken", ConfigurationToken));
        }

        public void AddAudioEncoderConfiguration(string ProfileToken, string ConfigurationToken)
        {
            Invoke("AddAudioEncoderConfiguration", Value("ProfileToken", ProfileToken), Value("ConfigurationToken", ConfigurationToken));
        }

        public void AddPTZConfiguration(string ProfileToken, string ConfigurationToken)
        {
            Invoke("AddPTZConfiguration", Value("ProfileToken", ProfileToken), Value("ConfigurationToken", ConfigurationToken));
        }

        public MediaUri GetStreamUri(StreamSetup StreamSetup, string ProfileToken)
        {
            return Read<MediaUri>(Invoke("GetStreamUri", Write("StreamSetup", StreamSetup), Value("ProfileToken", ProfileToken)).Element(Ns + "MediaUri"));
        }
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class MediaCapabilities
    {
        public string XAddr;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class VideoSource
    {
        [XmlAttribute] public string token;
        public float Framerate;
        public VideoResolution Resolution;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Profile
    {
        [XmlAttribute] public string token;
        public string Name;
        public VideoSourceConfiguration VideoSourceConfiguration;
        public AudioSourceConfiguration AudioSourceConfiguration;
        public VideoEncoderConfiguration VideoEncoderConfiguration;
        public AudioEncoderConfiguration AudioEncoderConfiguration;
        public PTZConfiguration PTZConfiguration;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class VideoSourceConfiguration
    {
        [XmlAttribute] public string token;
        public string Name;
        public int UseCount;
        public string SourceToken;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class VideoEncoderConfiguration
    {
        [XmlAttribute] public string token;
        public string Name;
        public int UseCount;
        public VideoEncoding Encoding;
        public VideoResolution Resolution;
        public float Quality;
        public VideoRateControl RateControl;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class VideoResolution
    {
        public int Width;
        public int Height;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class VideoRateControl
    {
        public int FrameRateLimit;
        public int EncodingInterval;
        public int BitrateLimit;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class VideoEncoderConfigurationOptions
    {
        public H264Options H264;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class H264Options
    {
        [XmlElement("ResolutionsAvailable")] public VideoResolution[] ResolutionsAvailable;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class AudioSourceConfiguration
    {
        [XmlAttribute] public string token;
        public string Name;
        public int UseCount;
        public string SourceToken;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public enum AudioEncoding
    {
        G711,
        G726,
        AAC
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class AudioEncoderConfiguration
    {
        [XmlAttribute] public string token;
        public string Name;
        public int UseCount;
        public AudioEncoding Encoding;
        public int Bitrate;
        public int SampleRate;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class AudioEncoderConfigurationOptions
    {
        [XmlElement("Options")] public AudioEncoderConfigurationOption[] Options;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class AudioEncoderConfigurationOption
    {
        public AudioEncoding Encoding;
        [XmlArrayItem("Items")] public int[] BitrateList;
        [XmlArrayItem("Items")] public int[] SampleRateList;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public enum StreamType
    {
        [XmlEnum("RTP-Unicast")] RTPUnicast,
        [XmlEnum("RTP-Multicast")] RTPMulticast
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public enum TransportProtocol
    {
        UDP,
        TCP,
        RTSP,
        HTTP
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class StreamSetup
    {
        public StreamType Stream;
        public Transport Transport;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Transport
    {
        public TransportProtocol Protocol;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class MediaUri
    {
        public string Uri;
    }
}
