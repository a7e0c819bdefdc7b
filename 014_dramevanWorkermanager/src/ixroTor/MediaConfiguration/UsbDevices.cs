// The USB device records that DirectShowDeviceDatabase fills and 032/011 read (missing from the checkout).
using System;
using System.Collections.Generic;

namespace ixroTor.MediaConfiguration
{
    public class Resolution
    {
        public int CameraResolutionX { get; set; }
        public int CameraResolutionY { get; set; }
        public List<int> Framerates { get; set; }
    }

    public class UsbCameraDevice
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<Resolution> Resolutions { get; set; }
    }

    public class UsbAudioDevice
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
