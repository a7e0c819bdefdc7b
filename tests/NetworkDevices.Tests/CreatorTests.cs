using System;
using System.Collections.Generic;
using System.Linq;
using Dramevan.Poco;
using Dramevan.Shared;
using Dramevan.Web.Helpers;
using Dramevan.Web.Helpers.DeviceCreator;
using Dramevan.Web.ViewModel;
using Onvif.API;
using Xunit;
using static NetworkDevices.Tests.DeviceFinderTests;

namespace NetworkDevices.Tests
{
    // The server adds IP cameras and microphones (device creators) and moves PTZ cameras (CameraManager)
    public class CreatorTests : IDisposable
    {
        readonly IpCamera.Camera axis = new IpCamera.Camera("AXIS Q6035-E", "root", "pass");
        readonly IpCamera.Camera other = new IpCamera.Camera("IPC-HFW4431R-Z", "admin", "secret");
        readonly MemoryUnitOfWork unitOfWork = new MemoryUnitOfWork();

        public CreatorTests()
        {
            axis.Start();
            other.Start();
        }

        public void Dispose()
        {
            axis.Dispose();
            other.Dispose();
        }

        SelectedDeviceModel Selected(string type, IpCamera.Camera camera, string user, string password)
        {
            return new SelectedDeviceModel { DeviceType = type, IpAddress = camera.Address, Username = user, Password = password };
        }

        Device Create(IDeviceCreator creator)
        {
            string status = null;
            Assert.True(creator.CanCreate(ref status), status);
            creator.CreateDevice();
            return unitOfWork.Devices.Rows.Last();
        }

        [Fact]
        public void An_Axis_camera_is_added_once_with_its_resolutions_and_ptz_commands()
        {
            var selected = Selected("IpCamera", axis, "root", "pass");
            var device = Create(new AxisCameraCreator(unitOfWork, selected));

            Assert.Equal("AXIS Q6035-E", device.Name);
            Assert.Equal("RTSP", Property(device, "type"));
            Assert.Equal(axis.Address, Property(device, "ip"));
            Assert.Equal("True", Property(device, "ptz"));
            Assert.Equal("800x450", Property(device, "resolution")); // the first low one
            Assert.Equal(new[] { "High 1920x1080", "High 1280x720", "Low 800x450", "Low 640x360", "Low 320x180" },
                device.DeviceProperties.Single(p => p.Tag == "resolution").DevicePropertyOptionValues.Select(o => o.Name));
            Assert.Equal("http://{0}/axis-cgi/com/ptz.cgi?camera=1&move=left", Property(device, "command_panleft"));

            Create(new AxisCameraCreator(unitOfWork, selected));
            Assert.Single(unitOfWork.Devices.Rows);
        }

        [Fact]
        public void An_onvif_camera_is_added_with_its_stream_profile_and_presets()
        {
            var onvif = new OnvifAPI(other.Address, "admin", "secret");
            onvif.PTZCameraSetPreset("Entrance");

            var device = Create(new OnvifCameraCreator(unitOfWork, Selected("ipcamera", other, "admin", "secret")));

            Assert.Equal("IPC-HFW4431R-Z", device.Name);
            Assert.Equal("RTSP", Property(device, "type"));
            Assert.Equal("rtsp://127.0.0.1:554/axis-media/media.amp?profile=profile_1_h264", Property(device, "url"));
            Assert.Equal("profile_1 h264", Property(device, "profile"));
            Assert.Equal("800x450", Property(device, "resolution"));
            Assert.Equal(new[] { AppResources.EquipmentConfiguration_PTZNoPresetOptionText, "Entrance" },
                device.DeviceProperties.Single(p => p.Tag == "ptz_preset").DevicePropertyOptionValues.Select(o => o.OptionValue));
        }

        [Fact]
        public void An_onvif_camera_with_a_wrong_password_is_refused_with_the_reason()
        {
            string status = null;
            Assert.False(new OnvifCameraCreator(unitOfWork, Selected("ipcamera", other, "admin", "wrong")).CanCreate(ref status));
            Assert.Equal("AddEquipment_InvalidUsernamePasswordMessage", status);

            status = null;
            Assert.False(new OnvifCameraCreator(unitOfWork, Selected("ipmicrophone", other, "admin", "secret")).CanCreate(ref status));
            Assert.Null(status); // another kind of device: not this creator's
        }

        [Fact]
        public void Microphones_of_Axis_and_onvif_cameras_are_added_with_g711_audio()
        {
            var axisMic = Create(new AxisMicrophoneCreator(unitOfWork, Selected("IpMicrophone", axis, "root", "pass")));
            Assert.Equal("ipmic", Property(axisMic, "type"));
            Assert.Equal("rtsp://{ip}:554/axis-media/media.amp?video=0", Property(axisMic, "url"));
            Assert.Equal("g711", axis.Parameters["root.AudioSource.A0.AudioEncoding"]);
            Assert.Equal("yes", axis.Parameters["root.Audio.A0.Enabled"]);

            var onvifMic = Create(new OnvifMicrophoneCreator(unitOfWork, Selected("ipmicrophone", other, "admin", "secret")));
            Assert.Equal("ipmic", Property(onvifMic, "type"));
            Assert.Equal("rtsp://127.0.0.1:554/axis-media/media.amp?profile=profile_1_h264", Property(onvifMic, "url"));
            Assert.Equal(2, unitOfWork.Devices.Rows.Count);
        }

        [Fact]
        public void The_creation_handler_adds_a_camera_once_through_the_first_creator_that_can()
        {
            Assert.True(new DeviceCreationHandler(unitOfWork, Selected("ipcamera", axis, "root", "pass"), null).CreateDevice());
            Assert.True(new DeviceCreationHandler(unitOfWork, Selected("ipcamera", other, "admin", "secret"), null).CreateDevice());
            Assert.False(new DeviceCreationHandler(unitOfWork, Selected("ipcamera", other, "admin", "wrong"), null).CreateDevice());

            Assert.Equal(2, unitOfWork.Devices.Rows.Count);
            Assert.Equal("http://{0}/axis-cgi/com/ptz.cgi?camera=1&move=left", Property(unitOfWork.Devices.Rows[0], "command_panleft")); // the Axis creator's
            Assert.Equal("profile_1 h264", Property(unitOfWork.Devices.Rows[1], "profile")); // the ONVIF creator's
        }

        [Fact]
        public void CameraManager_pans_tilts_zooms_and_keeps_presets_of_an_added_Axis_camera()
        {
            var device = Create(new AxisCameraCreator(unitOfWork, Selected("ipcamera", axis, "root", "pass")));
            device.Id = 4;
            var manager = new CameraManager(unitOfWork);

            manager.PanRight(4);
            manager.TiltUp(4);
            manager.ZoomIn(4);
            Assert.Equal(0.1f, axis.Pan, 3);
            Assert.Equal(0.1f, axis.Tilt, 3);
            Assert.Equal(800 / 9999f, axis.Zoom, 3);

            manager.PTZCameraSetPreset(4, "Bed");
            manager.PanLeft(4);
            manager.PanLeft(4);
            manager.TiltDown(4);
            manager.ZoomOut(4);
            Assert.Equal(-0.1f, axis.Pan, 3);
            manager.PTZCameraSetPreset(4, "Door");
            Assert.Equal(new List<string> { "Bed", "Door" }, manager.FetchPTZPositions(4));

            manager.PTZGotoPosition(4, "Bed");
            Assert.Equal(0.1f, axis.Pan, 3);
            Assert.Equal(800 / 9999f, axis.Zoom, 3);

            manager.PTZCameraRemovePreset(4, "Bed");
            Assert.Equal(new List<string> { "Door" }, manager.FetchPTZPositions(4));
        }

        [Fact]
        public void CameraManager_finds_no_presets_when_the_camera_refuses_the_password()
        {
            var device = Create(new AxisCameraCreator(unitOfWork, Selected("ipcamera", axis, "root", "pass")));
            device.Id = 5;
            device.DeviceProperties.Single(p => p.Tag == "user_password").Value = "changed";
            var manager = new CameraManager(unitOfWork);

            manager.PTZCameraSetPreset(5, "Bed");
            manager.PanRight(5);

            Assert.Empty(manager.FetchPTZPositions(5));
            Assert.Empty(axis.Presets);
            Assert.Equal(0f, axis.Pan);
        }

        [Fact]
        public void CameraManager_keeps_a_preset_name_with_an_ampersand()
        {
            var device = Create(new AxisCameraCreator(unitOfWork, Selected("ipcamera", axis, "root", "pass")));
            device.Id = 6;
            var manager = new CameraManager(unitOfWork);

            manager.PTZCameraSetPreset(6, "Bed & chair");
            Assert.Equal(new List<string> { "Bed & chair" }, manager.FetchPTZPositions(6));
        }
    }
}
