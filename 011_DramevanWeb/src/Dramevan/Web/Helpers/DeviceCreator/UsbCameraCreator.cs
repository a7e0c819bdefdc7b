/*
 * Registers a USB camera by looking up the selected device through DirectShow discovery and
 * turning its supported resolutions and frame rates into selectable options. CanCreate matches
 * only the "usbcamera" type. CreateDevice reads the camera's name and id, builds the option list,
 * picks a default option and saves the device.
 */
using System.Collections.Generic;
using System.Linq;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;
using DirectShowDeviceDiscovery;
using ixroTor.MediaConfiguration;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class UsbCameraCreator : IDeviceCreator
    { 
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;

        public UsbCameraCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = seletedDeviceModel;
        }

        public bool CanCreate(ref string status)
        {
            return _selectedDeviceModel.DeviceType.ToLowerInvariant() == "usbcamera";
        }

        public void CreateDevice()
        {
            UsbCameraDiscovery usbDiscovery = new UsbCameraDiscovery();
            UsbCameraDevice usbCameraDevice = usbDiscovery.GetUsbCameraDevice(_selectedDeviceModel.UsbDeviceId);

            // Each resolution is paired with each of its frame rates, widest first. For example,
            // 1280x720 with rates 30 and 15 gives option values "1280x720 30 fps" and "1280x720 15
            // fps", named by ResolutionHelper.GetName from "1280x720-30" and "1280x720-15".
            // Resolutions of equal width keep their discovery order because OrderByDescending is
            // stable.
            List<DevicePropertyOptionValue> availableResolutions = usbCameraDevice
                .Resolutions
                .OrderByDescending(x => x.CameraResolutionX)
                .SelectMany(resolution => resolution.Framerates,
                    (resolution, fps) => new DevicePropertyOptionValue
                    {
                        Name = ResolutionHelper.GetName(string.Format("{0}x{1}-{2}", resolution.CameraResolutionX, resolution.CameraResolutionY, fps)),
                        OptionValue = string.Format("{0}x{1} {2} fps", resolution.CameraResolutionX, resolution.CameraResolutionY, fps)
                    }).ToList();

            Device device = new Device();
            device.Name = usbCameraDevice.Name;
            device.Active = true;
            // The default resolution_fps value is the first option whose name is "low" in any
            // letter case; when no such option exists, the null-conditional leaves the value null.
            device.DeviceProperties = new List<DeviceProperty>
            {
                new DeviceProperty{Tag="usb_device_id",Value=usbCameraDevice.Id ,Visible = false, ReadOnly = true},
                new DeviceProperty{Tag="type", Value = "WebCam", Visible = true, ReadOnly = true},
                new DeviceProperty{Tag="brand_name",Value=usbCameraDevice.Name ,Visible = true, ReadOnly = true},
                new DeviceProperty{Tag="mediatype", Value="Video", Visible = false, ReadOnly = true},
                new DeviceProperty{Tag="ptz", Value="false", Visible = false, ReadOnly = true},
                new DeviceProperty{Tag="resolution_fps", 
                    DevicePropertyOptionValues = availableResolutions,
                    Visible = true, ReadOnly = false, Value = availableResolutions.Find(x=>x.Name.ToLower()=="low")?.OptionValue}
            };

            _unitOfWork.Device.Insert(device);
            _unitOfWork.Save();

        }

        public string ModelName
        {
            get { return _selectedDeviceModel.ModelName; }
        }
    }
}
