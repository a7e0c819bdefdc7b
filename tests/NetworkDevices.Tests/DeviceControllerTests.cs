using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Web.Mvc;
using Dramevan.Poco;
using Dramevan.Shared;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Dramevan.Web.ViewModel;
using MDNSServices;
using Xunit;
using static NetworkDevices.Tests.DeviceFinderTests;

namespace NetworkDevices.Tests
{
    // DeviceController's rules: no device added while recording or that no creator takes, the limits of active devices,
    // patient monitors followed to their address (the site runs as the SimViewer: see App.config)
    [Collection("Background discovery")] // BackgroundServiceManager is one for the process
    public class DeviceControllerTests : IDisposable
    {
        readonly IpCamera.Camera axis = new IpCamera.Camera("AXIS Q6035-E", "root", "pass");
        readonly MemoryUnitOfWork unitOfWork = new MemoryUnitOfWork();
        readonly SessionManager session = new SessionManager();
        readonly DeviceController controller;

        public DeviceControllerTests()
        {
            axis.Start();
            controller = new DeviceController(unitOfWork, session.Manager, null);
        }

        public void Dispose()
        {
            axis.Dispose();
        }

        // the recording session manager: answers IsRecording, counts the other calls
        class SessionManager : RealProxy
        {
            public bool IsRecording;
            public readonly List<string> Calls = new List<string>();
            public ISimulationManager Manager { get { return (ISimulationManager)GetTransparentProxy(); } }

            public SessionManager() : base(typeof(ISimulationManager)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName == "get_IsRecording")
                    return new ReturnMessage(IsRecording, null, 0, call.LogicalCallContext, call);
                Calls.Add(call.MethodName);
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }

        static Device Camera(int id, string type, string key, string value, bool active = true)
        {
            return new Device { Id = id, Name = type + id, Active = active, DeviceProperties = new List<DeviceProperty>
                { new DeviceProperty { Tag = "type", Value = type }, new DeviceProperty { Tag = key, Value = value } } };
        }

        [Fact]
        public void Create_refuses_while_recording_and_when_no_creator_can()
        {
            session.IsRecording = true;
            Assert.Equal("", ((JsonResult)controller.Create(new SelectedDeviceModel { DeviceType = "analogcamera", ChannelPlusOne = "1" })).Data);
            Assert.Empty(unitOfWork.Devices.Rows);

            session.IsRecording = false;
            var refused = (JsonResult)controller.Create(new SelectedDeviceModel { DeviceType = "ipcamera", IpAddress = axis.Address, Username = "root", Password = "wrong" });
            Assert.Contains(AppResources.Device_CannotAddEquipmentErrorMeassage, refused.Data.ToString());
            Assert.Empty(unitOfWork.Devices.Rows);
            Assert.Empty(session.Calls);
        }

        [Fact]
        public void Update_keeps_the_limits_of_active_devices()
        {
            var cameras = new List<Device> { Camera(1, "RTSP", "ip", "127.0.0.1:8001"), Camera(2, "RTSP", "ip", "127.0.0.1:8001", false) };
            unitOfWork.Devices.Rows.AddRange(cameras);
            Assert.Contains("success = True", controller.Update(cameras).Data.ToString());

            cameras[1].Active = true; // the same camera twice
            Assert.Contains(AppResources.DeviceController_DevicesIdenticalMessage, controller.Update(cameras).Data.ToString());

            cameras[1].DeviceProperties.Single(p => p.Tag == "ip").Value = "127.0.0.1:8002"; // a second camera: the SimViewer records one
            Assert.Contains("message = You cannot activate more than 1 camera }", controller.Update(cameras).Data.ToString()); // DeviceController adds the plural s

            var microphones = new List<Device> { Camera(4, "mic", "usb_device_id", "a"), Camera(5, "mic", "usb_device_id", "b") };
            Assert.Contains("Cannot activate more than 1 sound source", controller.Update(microphones).Data.ToString());
        }

        [Fact]
        public void Index_follows_a_patient_monitor_to_its_new_address_and_gives_it_a_frame_rate()
        {
            var monitor = new mDNSPublisher("PatientMonitor 9", "_http._tcp", null, 8089);
            monitor.Publish();
            try
            {
                var host = System.Net.Dns.GetHostName();
                var pm = Camera(7, "unifiedpm", "ip", "10.0.0.9");
                pm.DeviceProperties.Add(new DeviceProperty { Tag = "model_name", Value = host });
                unitOfWork.Devices.Insert(pm);
                BackgroundServiceManager.StartDiscoveryService();
                for (int i = 0; i < 100 && (BackgroundServiceManager.DiscoveryService == null
                    || !BackgroundServiceManager.DiscoveryService.PatientMonitors.Any(m => m.Port == 8089 && m.Addresses.Count > 0)); i++)
                    Thread.Sleep(100);

                var result = (PartialViewResult)controller.Index();

                Assert.Same(pm, Assert.Single((List<Device>)result.Model));
                Assert.Equal("127.0.0.1", Property(pm, "ip"));
                Assert.Equal("10", Property(pm, "fps"));
                BackgroundServiceManager.StopDiscoveryService();
            }
            finally
            {
                monitor.UnPublish();
            }
        }
    }
}
