/*
 * Eight device kinds: IP and USB microphones and cameras, analog camera, two monitors, custom.
 */
namespace PrivoVio.Model
{
    public enum DeviceType
    {
        IpMicrophone,
        UsbMicrophone,
        IpCamera,
        UsbCamera,
        AnalogCamera,
        LegacyPatientMonitor,
        ZalrevelPatientMonitor,
        CustomDevice
    }
}
