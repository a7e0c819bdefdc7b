using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Onvif.API.Classes;
using Onvif.API.Events;
using Onvif.API.ImagingMgmt;

namespace Onvif.API.DeviceMgmt
{
    // Client of the ONVIF device service (http://www.onvif.org/ver10/device/wsdl)
    public class DeviceClient : OnvifClient
    {
        public DeviceClient(string address, string username, string password, bool httpAuth)
            : base(address, "http://www.onvif.org/ver10/device/wsdl", username, password, httpAuth)
        {
        }

        public SystemDateTime GetSystemDateAndTime()
        {
            return Read<SystemDateTime>(Invoke("GetSystemDateAndTime").Element(Ns + "SystemDateAndTime"));
        }

        // returns the manufacturer
        public string GetDeviceInformation(out string Model, out string FirmwareVersion, out string SerialNumber, out string HardwareId)
        {
            XElement response = Invoke("GetDeviceInformation");
            Model = (string)response.Element(Ns + "Model");
            FirmwareVersion = (string)response.Element(Ns + "FirmwareVersion");
            SerialNumber = (string)response.Element(Ns + "SerialNumber");
            HardwareId = (string)response.Element(Ns + "HardwareId");
            return (string)response.Element(Ns + "Manufacturer");
        }

        public Capabilities GetCapabilities(CapabilityCategory[] Category)
        {
            var categories = new object[Category.Length];
            for (int i = 0; i < Category.Length; i++)
                categories[i] = Value("Category", Category[i]);
            return Read<Capabilities>(Invoke("GetCapabilities", categories).Element(Ns + "Capabilities"));
        }

        public Service[] GetServices(bool IncludeCapability)
        {
            return ReadAll<Service>(Invoke("GetServices", Value("IncludeCapability", IncludeCapability ? "true" : "false")), "Service");
        }
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class SystemDateTime
    {
        public DateTimeValue UTCDateTime;
        public DateTimeValue LocalDateTime;
    }

    // tt:DateTime
    [XmlType("DateTime", Namespace = OnvifClient.Schema)]
    public class DateTimeValue
    {
        public Time Time;
        public Date Date;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Date
    {
        public int Year;
        public int Month;
        public int Day;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Time
    {
        public int Hour;
        public int Minute;
        public int Second;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public enum CapabilityCategory
    {
        All,
        Analytics,
        Device,
        Events,
        Imaging,
        Media,
        PTZ
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class Capabilities
    {
        public DeviceCapabilities Device;
        public EventCapabilities Events;
        public ImagingCapabilities Imaging;
        public Onvif.API.Media.MediaCapabilities Media;
        public Onvif.API.PTZ.PTZCapabilities PTZ;
    }

    [XmlType(Namespace = OnvifClient.Schema)]
    public class DeviceCapabilities
    {
        public string XAddr;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class Service
    {
        public string Namespace;
        public string XAddr;
        public XmlElement Capabilities;
    }
}

namespace Onvif.API.Events
{
    [XmlType(Namespace = OnvifClient.Schema)]
    public class EventCapabilities
    {
        public string XAddr;
    }
}

namespace Onvif.API.ImagingMgmt
{
    [XmlType(Namespace = OnvifClient.Schema)]
    public class ImagingCapabilities
    {
        public string XAddr;
    }
}
