using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Mvc;
using Dramevan.Poco;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Dramevan.Web.Helpers.DeviceCreator;
using Dramevan.Web.JsonModel;
using Dramevan.Web.ViewModel;
using MDNSServices;
using Xunit;

namespace NetworkDevices.Tests
{
    // The server's device finder (DeviceFinderController) and Bonjour discovery, and the creators of the devices it finds
    [Collection("Background discovery")] // BackgroundServiceManager is one for the process
    public class DeviceFinderTests : IDisposable
    {
        readonly IpCamera.Camera axis = new IpCamera.Camera("AXIS Q6035-E", "root", "pass");
        readonly IpCamera.Camera other = new IpCamera.Camera("IPC-HFW4431R-Z", "admin", "secret");
        readonly MemoryUnitOfWork unitOfWork = new MemoryUnitOfWork();
        readonly string dataDirectory = Path.Combine(Path.GetTempPath(), "dramevan-devices-" + Guid.NewGuid().ToString("N"));

        public DeviceFinderTests()
        {
            axis.Start();
            other.Start();
            Directory.CreateDirectory(Path.Combine(dataDirectory, "CustomDevices"));
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CustomDevices")))
                System.IO.File.Copy(file, Path.Combine(dataDirectory, "CustomDevices", Path.GetFileName(file)));
            AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory);
        }

        public void Dispose()
        {
            axis.Dispose();
            other.Dispose();
            Directory.Delete(dataDirectory, true);
        }

        static T Completed<T>(AsyncController controller)
        {
            for (int i = 0; i < 300 && controller.AsyncManager.OutstandingOperations.Count > 0; i++)
                Thread.Sleep(100);
            Assert.Equal(0, controller.AsyncManager.OutstandingOperations.Count);
            return (T)controller.AsyncManager.Parameters["devices"];
        }

        [Fact]
        public void FindUpnpDevices_lists_the_Axis_cameras_that_answer()
        {
            ManagedUPnP.Discovery.Announce("http://" + axis.Address + "/rootdesc.xml");
            ManagedUPnP.Discovery.Announce("http://" + other.Address + "/rootdesc.xml");
            ManagedUPnP.Discovery.Announce("http://127.0.0.1:1/rootdesc.xml"); // gone

            var controller = new DeviceFinderController(unitOfWork);
            controller.FindUpnpDevicesAsync();
            var result = (PartialViewResult)controller.FindUpnpDevicesCompleted(Completed<List<UpnpDeviceModel>>(controller));

            Assert.Equal("UpnpDevices", result.ViewName);
            var found = Assert.Single((List<UpnpDeviceModel>)result.Model, d => d.ModelName == "AXIS Q6035-E");
            Assert.Equal("127.0.0.1", found.IpAddress);
            Assert.DoesNotContain((List<UpnpDeviceModel>)result.Model, d => d.ModelName == "IPC-HFW4431R-Z");
        }

        [Fact]
        public void FindBonjourDevices_lists_the_patient_monitors_and_a_monitor_is_added()
        {
            var monitor = new mDNSPublisher("PatientMonitor 5", "_http._tcp", null, 8085);
            var printer = new mDNSPublisher("Printer", "_http._tcp", null, 631);
            monitor.Publish();
            printer.Publish();
            try
            {
                var controller = new DeviceFinderController(unitOfWork);
                controller.FindBonjourDevicesAsync(null);
                var result = (PartialViewResult)controller.FindBonjourDevicesCompleted(Completed<List<BonjourDeviceModel>>(controller));

                Assert.Equal("BonjourDevices", result.ViewName);
                var devices = (List<BonjourDeviceModel>)result.Model;
                var found = Assert.Single(devices, d => d.Port == "8085");
                Assert.Equal("127.0.0.1", found.IpAddress);
                Assert.Equal(System.Net.Dns.GetHostName(), found.ModelName);
                Assert.DoesNotContain(devices, d => d.Port == "631");

                var selected = new SelectedDeviceModel { DeviceType = "unifiedpatientmonitor", IpAddress = found.IpAddress, Port = found.Port, ModelName = found.ModelName };
                string status = null;
                var creator = new UnifiedPatientMonitorCreator(unitOfWork, selected);
                Assert.True(creator.CanCreate(ref status));
                creator.CreateDevice();
                var device = Assert.Single(unitOfWork.Devices.Rows);
                Assert.Equal("unifiedpm", Property(device, "type"));
                Assert.Equal("8085", Property(device, "port"));
                Assert.Equal(found.ModelName, Property(device, "model_name"));
            }
            finally
            {
                monitor.UnPublish();
                printer.UnPublish();
            }
        }

        [Fact]
        public void Background_discovery_keeps_the_patient_monitors_on_the_network()
        {
            var monitor = new mDNSPublisher("PatientMonitor 6", "_http._tcp", null, 8086);
            monitor.Publish();
            try
            {
                BackgroundServiceManager.StartDiscoveryService();
                for (int i = 0; i < 100 && (BackgroundServiceManager.DiscoveryService == null
                    || !BackgroundServiceManager.DiscoveryService.PatientMonitors.Any(m => m.Port == 8086 && m.Addresses.Count > 0)); i++)
                    Thread.Sleep(100);

                var found = BackgroundServiceManager.DiscoveryService.PatientMonitors.Single(m => m.Port == 8086);
                Assert.Equal("PatientMonitor 6._http._tcp.local.", found.FullName);
                Assert.Equal("127.0.0.1", found.Addresses[0].IPAddress.ToString());
                BackgroundServiceManager.StopDiscoveryService();
                Assert.False(BackgroundServiceManager.DiscoveryService.IsStarted);
            }
            finally
            {
                monitor.UnPublish();
            }
        }

        // a stand-in program of the test's folder, started as its users start it; it answers a line once it has announced itself
        static Process Program(string exe, string arguments)
        {
            var program = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + arguments)
                { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.NotNull(program.StandardOutput.ReadLine());
            return program;
        }

        static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void The_searches_list_the_camera_and_the_patient_monitor_that_other_programs_announce()
        {
            var monitorPort = FreePort().ToString();
            var camera = Program("IpCamera.exe", FreePort() + " \"AXIS P1435-LE\" root pass");
            var monitor = Program("PatientMonitor.exe", monitorPort + " \"PatientMonitor Bed 4\"");
            try
            {
                var controller = new DeviceFinderController(unitOfWork);
                controller.FindUpnpDevicesAsync();
                var cameras = (List<UpnpDeviceModel>)((PartialViewResult)controller.FindUpnpDevicesCompleted(Completed<List<UpnpDeviceModel>>(controller))).Model;
                Assert.Contains(cameras, d => d.ModelName == "AXIS P1435-LE" && d.IpAddress == "127.0.0.1");

                controller = new DeviceFinderController(unitOfWork);
                controller.FindBonjourDevicesAsync(null);
                var monitors = (List<BonjourDeviceModel>)((PartialViewResult)controller.FindBonjourDevicesCompleted(Completed<List<BonjourDeviceModel>>(controller))).Model;
                var found = Assert.Single(monitors, d => d.Port == monitorPort);
                Assert.Equal("127.0.0.1", found.IpAddress);
                Assert.Equal(System.Net.Dns.GetHostName(), found.ModelName);
            }
            finally
            {
                foreach (var program in new[] { camera, monitor })
                {
                    program.Kill();
                    program.WaitForExit();
                }
            }
        }

        [Fact]
        public void FindCustomDevices_lists_the_device_files_not_added_yet_and_one_is_added()
        {
            unitOfWork.Devices.Insert(new Device { Name = "Ceiling camera", Active = true, DeviceProperties = new List<DeviceProperty>() });
            var controller = new DeviceFinderController(unitOfWork);

            var result = (PartialViewResult)controller.FindCustomDevices();

            var listed = Assert.Single((List<CustomDeviceModel>)result.Model); // not testdevice.xml, not the added ceiling camera
            Assert.Equal("Room camera", listed.DeviceName);
            Assert.Equal("room.xml", listed.Filename);

            string status = null;
            var creator = new CustomDeviceCreator(unitOfWork, new SelectedDeviceModel { DeviceType = "customdevice", Filename = listed.Filename });
            Assert.True(creator.CanCreate(ref status));
            creator.CreateDevice();
            var device = unitOfWork.Devices.Rows.Last();
            Assert.Equal("Room camera", device.Name);
            Assert.Equal("rtsp://{ip}:554/live", Property(device, "url"));
            Assert.Equal("customIPCamera", Property(device, "type"));
            Assert.Equal(new[] { "10", "15" }, device.DeviceProperties.Single(p => p.Tag == "fps").DevicePropertyOptionValues.Select(o => o.OptionValue));
            Assert.Empty((List<CustomDeviceModel>)((PartialViewResult)controller.FindCustomDevices()).Model);
        }

        [Fact]
        public void A_custom_device_file_outside_the_folder_is_not_added()
        {
            System.IO.File.Copy(Path.Combine(dataDirectory, "CustomDevices", "room.xml"), Path.Combine(dataDirectory, "outside.xml"));
            var creator = new CustomDeviceCreator(unitOfWork, new SelectedDeviceModel { DeviceType = "customdevice", Filename = "../outside.xml" });

            creator.CreateDevice();

            Assert.Empty(unitOfWork.Devices.Rows);
        }

        [Fact]
        public void FindAnalogCameras_offers_the_free_channels_and_an_added_channel_is_taken()
        {
            string status = null;
            var creator = new AnalogCameraCreator(unitOfWork, new SelectedDeviceModel { DeviceType = "AnalogCamera", ChannelPlusOne = "2" });
            Assert.True(creator.CanCreate(ref status));
            creator.CreateDevice();
            unitOfWork.Devices.Insert(new Device { Name = "HikVision", Deleted = true, DeviceProperties = new List<DeviceProperty>
                { new DeviceProperty { Tag = "type", Value = "hikvision" }, new DeviceProperty { Tag = "channel_plus_one", Value = "3" } } });

            var result = (PartialViewResult)new DeviceFinderController(unitOfWork).FindAnalogCameras();

            Assert.Equal(new[] { 1, 3, 4 }, ((List<AnalogCameraModel>)result.Model).Select(m => m.ChannelPlusOne));
            Assert.Equal("hikvision", Property(unitOfWork.Devices.Rows[0], "type")); // the graph factory's name of the analog card
        }

        internal static string Property(Device device, string tag)
        {
            return device.DeviceProperties.Single(p => p.Tag == tag).Value;
        }
    }
}
