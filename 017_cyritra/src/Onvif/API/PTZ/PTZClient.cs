using System.Xml.Linq;
using System.Xml.Serialization;
using Onvif.API.Classes;

namespace Onvif.API.PTZ
{
    // Client of the ONVIF PTZ service (http://www.onvif.org/ver20/ptz/wsdl)
    public class PTZClient : OnvifClient
    {
        public PTZClient(string address, string username, string password, bool httpAuth)
            : base(address, "http://www.onvif.org/ver20/ptz/wsdl", username, password, httpAuth)
        {
        }

        public PTZConfiguration[] GetConfigurations()
        {
            return ReadAll<PTZConfiguration>(Invoke("GetConfigurations"), "PTZConfiguration");
        }

        public PTZConfigurationOptions GetConfigurationOptions(string ConfigurationToken)
        {
            return Read<PTZConfigurationOptions>(Invoke("GetConfigurationOptions", Value("ConfigurationToken", ConfigurationToken)).Element(Ns + "PTZConfigurationOptions"));
        }

        public void ContinuousMove(string ProfileToken, PTZSpeed Velocity, string Timeout)
        {
            Invoke("ContinuousMove", Value("ProfileToken", ProfileToken), Write("Velocity", Velocity), Value("Timeout", Timeout));
        }

        public void Stop(string ProfileToken, bool PanTilt, bool Zoom)
        {
            Invoke("Stop", Value("ProfileToken", ProfileToken), Value("PanTilt", PanTilt ? "true" : "false"), Value("Zoom", Zoom ? "true" : "false"));
        }

        public PTZPreset[] GetPresets(string ProfileToken)
        {
            return ReadAll<PTZPreset>(Invoke("GetPresets", Value("ProfileToken", ProfileToken)), "Preset");
        }

        public string SetPreset(string ProfileToken, string PresetName, ref string PresetToken)
        {
            XElement response = Invoke("SetPreset", Value("ProfileToken", ProfileToken), Value("PresetName", PresetName),
                PresetToken == null ? null : Value("PresetToken", PresetToken));
            PresetToken = (string)response.Element(Ns + "PresetToken");
            return PresetToken;
        }

        public void RemovePreset(string ProfileToken, string PresetToken)
        {
            Invoke("RemovePreset", Value("ProfileToken", ProfileToken), Value("PresetToken", PresetToken));
        }

        public void GotoPreset(string ProfileToken, string PresetToken, PTZSpeed Speed)
        {
            Invoke("GotoPreset", Value("ProfileToken", ProfileToken), Value("PresetToken", PresetToken), Write("Speed", Speed));
        }
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class PTZCapabilities
    {
        public string XAddr;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class PTZConfiguration
    {
        [XmlAttribute] public string token;
        public string Name;
        public int UseCount;
        public string NodeToken;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class PTZConfigurationOptions
    {
        public PTZSpaces Spaces;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class PTZSpaces
    {
        [XmlElement("ContinuousPanTiltVelocitySpace")] public Space2DDescription[] ContinuousPanTiltVelocitySpace;
        [XmlElement("ContinuousZoomVelocitySpace")] public Space1DDescription[] ContinuousZoomVelocitySpace;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Space2DDescription
    {
        public string URI;
        public FloatRange XRange;
        public FloatRange YRange;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Space1DDescription
    {
        public string URI;
        public FloatRange XRange;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class FloatRange
    {
        public float Min;
        public float Max;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class PTZSpeed
    {
        public Vector2D PanTilt;
        public Vector1D Zoom;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Vector2D
    {
        [XmlAttribute] public float x;
        [XmlAttribute] public float y;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Vector1D
    {
        [XmlAttribute] public float x;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class PTZPreset
    {
        [XmlAttribute] public string token;
        public string Name;
    }
}
