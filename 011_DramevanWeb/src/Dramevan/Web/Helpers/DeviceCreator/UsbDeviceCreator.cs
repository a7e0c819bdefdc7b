/*
 * Registers a USB camera or microphone found through the directory service as a Device. The
 * selection carries the device id in Base64; it is decoded for the directory lookup and encoded
 * again when stored. Properties are added by device kind, ending with a quality setting built from
 * the device's quality ranges, and the device is saved through the unit of work.
 */
using Dramevan.Web.ViewModel;
using DirectoryLib;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using System.Collections.Generic;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class UsbDeviceCreator:IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;
        private IDirectoryService _directoryService;
        public UsbDeviceCreator(IUnitOfWork unitOfWork, SelectedDeviceModel selectedDeviceModel, IDirectoryService directoryService)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = selectedDeviceModel;
            _directoryService = directoryService;
        }

        public bool CanCreate(ref string status)
        {
            // Any selected type beginning with "usb", in any letter case, matches.
            return _selectedDeviceModel.DeviceType.ToLowerInvariant().StartsWith("usb");
        }

        public void CreateDevice()
        {
            // The selection holds the id in Base64 form, so it is decoded before the directory
            // lookup.
            DirectoryDevice selectedDevice = 
                _directoryService.GetDevice(Base64Helper.Decode(_selectedDeviceModel.UsbDeviceId));
            Device creatingDevice = new Device();
            creatingDevice.Name = selectedDevice.FriendlyName;
            creatingDevice.Active = true;
            creatingDevice.DeviceProperties = new List<DeviceProperty>();
            creatingDevice.DeviceProperties.Add(new DeviceProperty() { Tag = "devicetype", Value = "USB", Visible = false, ReadOnly = true });
            // The id is stored in Base64 form again, matching the form in which the selection
            // supplied it.
            creatingDevice.DeviceProperties.Add(new DeviceProperty() { Tag = "usb_device_id", Value = Base64Helper.Encode(selectedDevice.Id), Visible = false, ReadOnly = true });
            creatingDevice.DeviceProperties.Add(new DeviceProperty() { Tag = "brand_name", Value = selectedDevice.FriendlyName, Visible = true, ReadOnly = true});
            
            string type = string.Empty;
            string mediatype = string.Empty;
            
            // Cameras map to WebCam/Video and microphones to mic/Audio. Other leaves both empty,
            // so the two checks below skip the type and mediatype properties.
            switch(selectedDevice.Type)
            {
                case DirectoryType.Camera: type = "WebCam";
                    mediatype = "Video"; break;
                case DirectoryType.Microphone:  type = "mic";
                    mediatype = "Audio"; break;
                case DirectoryType.Other: break;
            }
            if(!string.IsNullOrEmpty(type))
                creatingDevice.DeviceProperties.Add(new DeviceProperty() { Tag = "type", Value = type, Visible = true, ReadOnly = true });
            
            if(!string.IsNullOrEmpty(mediatype))
                creatingDevice.DeviceProperties.Add(new DeviceProperty() { Tag = "mediatype", Value = mediatype, Visible = true, ReadOnly = true });

            if (selectedDevice.Type == DirectoryType.Camera)
            {
                // Only cameras get a ptz property, and it is always "false".
                creatingDevice.DeviceProperties.Add(new DeviceProperty() { Tag = "ptz", Value = "false", Visible = false, ReadOnly = true });
            }

            List<DevicePropertyOptionValue> qualities = new List<DevicePropertyOptionValue>();
            // Each quality range's name serves as both the label and the stored value of its
            // option.
            foreach (var qualityRange in selectedDevice.GetQualityRanges())
            {
                qualities.Add(new DevicePropertyOptionValue() { Name = qualityRange.Name, OptionValue = qualityRange.Name });
            }

            var qualityDeviceProp = new DeviceProperty()
                {
                    Tag = "qualitysetting",
                    Visible = true,
                    ReadOnly = false,
                    DevicePropertyOptionValues = qualities,
                    Value = qualities.Find(x=>x.Name.ToLower().Contains("low"))?.OptionValue
                };
            
            creatingDevice.DeviceProperties.Add(qualityDeviceProp);

            // The insert and save go through the same unit of work, so the device and its
            // properties are written together.
            _unitOfWork.Device.Insert(creatingDevice);
            _unitOfWork.Save();
        }
    }
}
