using System;
using System.Collections.Generic;
using System.Linq;
using Axis.API;
using Onvif.API;
using Xunit;

namespace NetworkDevices.Tests
{
    // Axis.API (026) and Onvif.API (017) against the camera stand-in on 127.0.0.1
    public class CameraTests : IDisposable
    {
        readonly IpCamera.Camera camera = new IpCamera.Camera("AXIS Q6035-E", "root", "pass");

        public CameraTests()
        {
            camera.Start();
        }

        public void Dispose()
        {
            camera.Dispose();
        }

        [Fact]
        public void Axis_reads_model_formats_resolutions_and_ptz()
        {
            var axis = new AxisAPI(camera.Address, "root", "pass");
            axis.GetProperties();

            Assert.Equal("AXIS Q6035-E", axis.ModelName);
            Assert.Equal(3, axis.APIVersion);
            Assert.True(axis.IsCameraSupported);
            Assert.Equal(new[] { "1920x1080", "1280x720", "800x450", "640x360", "320x180" }, axis.SupportedResolutions);
            Assert.True(axis.IsPTZSupported);
        }

        [Fact]
        public void Axis_with_a_wrong_password_is_not_supported()
        {
            var axis = new AxisAPI(camera.Address, "root", "wrong");
            axis.GetProperties();

            Assert.False(axis.IsCameraSupported);
            Assert.Equal("", axis.ModelName);
        }

        [Fact]
        public void Axis_microphone_is_enabled_and_configured_for_g711()
        {
            var axis = new AxisAPI(camera.Address, "root", "pass");

            Assert.False(axis.IsAudioConfigured);
            Assert.True(axis.IsAudioSupported); // switches the disabled input on
            Assert.Equal("yes", camera.Parameters["root.Audio.A0.Enabled"]);
            Assert.True(axis.IsAudioConfigured);
        }

        [Theory]
        [InlineData("AXIS Q6035-E")]   // services from GetCapabilities
        [InlineData("IPC-HFW4431R-Z")] // services from GetServices
        public void Onvif_reads_model_stream_and_resolutions(string model)
        {
            using (var other = new IpCamera.Camera(model, "admin", "secret"))
            {
                other.Start();
                var onvif = new OnvifAPI(other.Address, "admin", "secret");
                string status = null;

                Assert.True(onvif.GetProperties(ref status));
                Assert.Null(status);
                Assert.Equal(model, onvif.ModelName);
                Assert.True(onvif.IsCameraSupported);
                Assert.Equal("profile_1 h264", onvif.H264Profile);
                Assert.Equal("rtsp://127.0.0.1:554/axis-media/media.amp?profile=profile_1_h264", onvif.RtspStreamUrl);
                Assert.Equal(new[] { "1280x720", "800x450", "640x360", "320x180" }, onvif.SupportedResolutions);
                Assert.True(onvif.IsPTZSupported);
            }
        }

        [Fact]
        public void Onvif_streams_from_the_first_h264_profile_of_a_camera_with_several()
        {
            var media = new Onvif.API.Classes.OnvifRequestHandler(camera.Address, "root", "pass").GetMediaClient("http://" + camera.Address + "/onvif/media_service");
            media.CreateProfile("profile_3 h264", "profile_3_h264");
            media.AddVideoSourceConfiguration("profile_3_h264", "VideoSourceConfig_1");
            media.AddVideoEncoderConfiguration("profile_3_h264", "VideoEncoder_1");
            var onvif = new OnvifAPI(camera.Address, "root", "pass");
            string status = null;

            Assert.True(onvif.GetProperties(ref status));
            Assert.Equal("profile_1 h264", onvif.H264Profile);
            Assert.Equal("rtsp://127.0.0.1:554/axis-media/media.amp?profile=profile_1_h264", onvif.RtspStreamUrl);
        }

        [Fact]
        public void Onvif_with_a_wrong_password_reports_invalid_credentials()
        {
            var onvif = new OnvifAPI(camera.Address, "root", "wrong");
            string status = null;

            Assert.False(onvif.GetProperties(ref status));
            Assert.Equal("AddEquipment_InvalidUsernamePasswordMessage", status);
        }

        [Fact]
        public void Onvif_sets_resolution_and_frame_rate_of_the_h264_encoder()
        {
            var onvif = new OnvifAPI(camera.Address, "root", "pass");

            Assert.True(onvif.SetVideoEncoderConfiguration("640x360", "15"));

            var media = new Onvif.API.Classes.OnvifRequestHandler(camera.Address, "root", "pass").GetMediaClient("http://" + camera.Address + "/onvif/media_service");
            var encoder = media.GetVideoEncoderConfiguration("VideoEncoder_1");
            Assert.Equal(640, encoder.Resolution.Width);
            Assert.Equal(360, encoder.Resolution.Height);
            Assert.Equal(15, encoder.RateControl.FrameRateLimit);
        }

        [Fact]
        public void Onvif_adds_g711_audio_to_the_h264_profile_once()
        {
            var onvif = new OnvifAPI(camera.Address, "root", "pass");
            string status = null;
            onvif.GetProperties(ref status);
            Assert.True(onvif.IsAudioSupported);

            var media = new Onvif.API.Classes.OnvifRequestHandler(camera.Address, "root", "pass").GetMediaClient("http://" + camera.Address + "/onvif/media_service");
            var profile = media.GetProfiles().Single(p => p.token == "profile_1_h264");
            Assert.Equal(Onvif.API.Media.AudioEncoding.G711, profile.AudioEncoderConfiguration.Encoding);
            Assert.Equal("AudioSourceConfig_1", profile.AudioSourceConfiguration.token);
        }

        [Fact]
        public void Onvif_pans_tilts_and_zooms_the_camera()
        {
            var onvif = new OnvifAPI(camera.Address, "root", "pass");

            onvif.Pan(0.5f);
            onvif.Tilt(-0.5f);
            onvif.Zoom(1f);

            Assert.InRange(camera.Pan, 0.1f, 0.5f);   // 0.5 of the velocity range for about 300 ms
            Assert.InRange(camera.Tilt, -0.5f, -0.1f);
            Assert.InRange(camera.Zoom, 0.2f, 1f);
            float pan = camera.Pan;
            System.Threading.Thread.Sleep(200);
            Assert.Equal(pan, camera.Pan); // stopped
        }

        [Fact]
        public void Onvif_sets_goes_to_and_removes_presets()
        {
            var onvif = new OnvifAPI(camera.Address, "root", "pass");
            onvif.PTZCameraSetPreset("Bed");
            onvif.Pan(1f);
            onvif.PTZCameraSetPreset("Door");
            float door = camera.Pan;
            onvif.PTZCameraSetPreset("Door"); // same name: the preset is kept once
            Assert.Equal(new List<string> { "Bed", "Door" }, onvif.FetchPTZPositions());

            onvif.PTZGotoPosition("Bed");
            Assert.Equal(0f, camera.Pan);
            onvif.PTZGotoPosition("Door");
            Assert.Equal(door, camera.Pan);

            onvif.PTZCameraRemovePreset("Bed");
            onvif.PTZCameraRemovePreset("Window"); // unknown: nothing to remove
            Assert.Equal(new List<string> { "Door" }, onvif.FetchPTZPositions());
        }
    }
}
