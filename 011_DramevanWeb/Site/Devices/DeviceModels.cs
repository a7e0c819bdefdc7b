// The device models of the configuration pages. The JSON models are the server's side of the contract that 003
// copies as BelreNix.JsonModel (JsonModel/DeviceModel.cs); the view models carry the "add equipment" form.
namespace Dramevan.Web.JsonModel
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

namespace Dramevan.Web.ViewModel
{
    // The device to add: its kind (DeviceType, e.g. "ipcamera") and what that kind needs
    public class SelectedDeviceModel
    {
        public string DeviceType { get; set; }

        public string IpAddress { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string ModelName { get; set; }

        public string Port { get; set; }

        public string UsbDeviceId { get; set; }

        public string ChannelPlusOne { get; set; }

        public string Filename { get; set; }
    }

    public class UsbDeviceModel
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    public class AnalogCameraModel
    {
        public int ChannelPlusOne { get; set; }
    }
}
