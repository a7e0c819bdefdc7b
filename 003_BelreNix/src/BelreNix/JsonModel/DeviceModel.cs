/*
 * Three plain device records: one identified by file name, two by model name and IP address, and
 * the last also carries a port stored as a string.
 */
namespace BelreNix.JsonModel
{
    public class CustomDeviceModel
    {
        public string Filename { get; set; }

        public string DeviceName { get; set; }
    }

    public class UpnpDeviceModel
    {
        public string ModelName { get; set; }

        public string IpAddress { get; set; }
    }

    public class BonjourDeviceModel
    {
        public string ModelName { get; set; }

        public string IpAddress { get; set; }

        public string Port { get; set; }
    }
}
