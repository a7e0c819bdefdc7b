/*
 * Turns a USB audio device chosen by the user into a stored microphone device. CreateDevice looks
 * up the device by the selection's UsbDeviceId through UsbAudioDiscovery, copies its Id and Name
 * into the properties, adds constant type, media and stereo settings, and then inserts and saves
 * through the shared unit of work.
 */
using System.Collections.Generic;
using ixroTor.MediaConfiguration;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using DirectShowDeviceDiscovery;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class MicrophoneCreator : IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;

        public MicrophoneCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = seletedDeviceModel;
        }

        public bool CanCreate(ref string status)
        {
            // Matches microphone in any casing. The status argument is not changed.
            return _selectedDeviceModel.DeviceType.ToLowerInvariant() == "microphone";
        }

        public void CreateDevice()
        {
            // A fresh discovery object is created on each call. Any exception from the lookup
            // leaves the database untouched, because nothing is inserted before it.
            UsbAudioDevice device = new UsbAudioDiscovery().GetUsbAudioDevice(_selectedDeviceModel.UsbDeviceId);

            var microphone = new Device();
            microphone.Active = true;
            // The discovered Name serves both as the device name and as the visible brand_name.
            // The Id is stored hidden as usb_device_id.
            microphone.Name = device.Name;
            // stereo_mode is the only editable property and starts at left, which is the first of
            // its three options.
            microphone.DeviceProperties = new List<DeviceProperty>()
            {
                new DeviceProperty(){Tag = "usb_device_id", Value = device.Id, ReadOnly = true, Visible = false},
                new DeviceProperty(){Tag = "type", Value = "mic", Visible = false, ReadOnly = true},
                new DeviceProperty(){Tag = "mediatype", Value = "Audio", Visible = false, ReadOnly = true},
                new DeviceProperty(){Tag = "brand_name", Value = device.Name, Visible = true, ReadOnly = true},
                new DeviceProperty()
                {
                    Tag = "stereo_mode",
                    Value = "left",
                    Visible = true,
                    ReadOnly = false,
                    DevicePropertyOptionValues = new List<DevicePropertyOptionValue>()
                    {
                        new DevicePropertyOptionValue(){Name = "left", OptionValue = "left"},
                        new DevicePropertyOptionValue(){Name = "right", OptionValue = "right"},
                        new DevicePropertyOptionValue(){Name = "stereo", OptionValue = "stereo"},
                    }
                }
            };
            _unitOfWork.Device.Insert(microphone);
            _unitOfWork.Save();
        }

    }
}
