/*
 * Lists device kinds numbered from zero: microphones, cameras, two patient monitor kinds and a
 * custom device.
 */
namespace BelreNix.Model
{
    public enum DeviceType
    {
        IpMicrophone = 0,
        UsbMicrophone,
        IpCamera,
        UsbCamera,
        AnalogCamera,
        LegacyPatientMonitor,
        ZalrevelPatientMonitor,
        CustomDevice
    }
}
