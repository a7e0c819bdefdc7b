using System;
using System.IO;
using System.Linq;
using DirectoryLib;
using DirectShowDeviceDiscovery;
using Xunit;

namespace Devices.Tests
{
    // DirectoryService keeps its host and bootstrapper in static fields: one service at a time
    [Collection("DirectoryService")]
    public class DeviceListTests
    {
        static DeviceListTests()
        {
            ixroTor.Media.MediaModule.Initialize(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void UsbCamerasAreListedWithTheFormatsTheServerOffers()
        {
            var discovery = new UsbCameraDiscovery();

            // the slow camera offers no usable format; 1920x1080 is no format the server offers
            var camera = Assert.Single(discovery.Discover());
            Assert.Equal("Stand-in USB Camera", camera.Name);
            Assert.Same(camera, discovery.GetUsbCameraDevice("usb-cam-1"));
            Assert.Null(discovery.GetUsbCameraDevice("usb-cam-2"));
            Assert.Equal(new[] { "1280x720:10", "320x240:30", "640x480:15,30" },
                camera.Resolutions.Select(r => r.CameraResolutionX + "x" + r.CameraResolutionY + ":" + string.Join(",", r.Framerates.OrderBy(f => f))).OrderBy(s => s));
        }

        [Fact]
        public void AudioDevicesAreListedOnceAndOnlyWithWaveFormats()
        {
            var discovery = new UsbAudioDiscovery();

            var microphone = Assert.Single(discovery.Discover());
            Assert.Equal("usb-mic-1", microphone.Id);
            Assert.Equal("Stand-in USB Microphone", microphone.Name);
            Assert.Null(discovery.GetUsbAudioDevice("usb-line-1"));
        }

        [Fact]
        public void DirectoryServiceListsTheUsbDevicesOfTheHost()
        {
            var service = new DirectoryService();
            service.Run();
            try
            {
                Assert.Equal(new[] { "Stand-in USB Headset:" + (int)DirectoryType.Audio, "Stand-in USB Webcam:" + (int)DirectoryType.Video },
                    service.Devices.Select(d => d.FriendlyName + ":" + (int)d.Type).OrderBy(s => s));
                DirectoryDevice camera = service.Devices.Single(d => d.Type == DirectoryType.Video);
                Assert.Equal("multimedia://device/usb/video/0", camera.Id);
                Assert.Same(camera, service.GetDevice(Base64Helper.Encode(camera.Id)));
                Assert.Same(camera, service.GetDevice(camera.Id));
                Assert.NotNull(service.GetStream(camera.Id));
            }
            finally
            {
                service.Shutdown();
            }
        }
    }
}
