/*
 * Registers an Axis IP microphone as a device record once the unit confirms it supports audio.
 * CanCreate accepts only the "ipmicrophone" type and builds the AxisAPI client from the selected
 * address and credentials. It sets a status string when the credentials are rejected or audio is
 * unsupported. CreateDevice reuses that client, so it needs a prior CanCreate call on an
 * "ipmicrophone" selection. It skips insertion when an active microphone with the same IP exists,
 * enables audio on the unit if needed, then saves a device with fixed properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;
using Axis.API;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class AxisMicrophoneCreator : IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;
        /// <summary>
        /// Assigned only in CanCreate and then read by CreateDevice, so both methods talk to the
        /// unit through the same connection settings.
        /// </summary>
        private AxisAPI _axisAPI;

        public AxisMicrophoneCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = seletedDeviceModel;
        }

        public bool CanCreate(ref string status)
        {
            var isAudioSupported = false;

            if (_selectedDeviceModel.DeviceType.ToLowerInvariant() == "ipmicrophone")
            {
                _axisAPI = new AxisAPI(_selectedDeviceModel.IpAddress, _selectedDeviceModel.Username,
                    _selectedDeviceModel.Password);

                try
                {
                    isAudioSupported = _axisAPI.IsAudioSupported;
                }
                catch (System.Net.WebException ex)
                {
                    // A WebException whose message lacks "unauthorized" is swallowed and leaves
                    // isAudioSupported false, so the unsupported-audio status below is set
                    // instead.
                    if (ex.Message.ToLowerInvariant().Contains("unauthorized"))
                    {
                        status = "AddEquipment_InvalidUsernamePasswordMessage";
                        return false;
                    };
                }
            }


            if (_selectedDeviceModel.DeviceType.ToLowerInvariant() == "ipmicrophone" && !isAudioSupported)
            {
                status = "DeviceCreate_IpCameraNotSupportIpAudio";
            }

            // True only for the matching type with audio confirmed; any other device type returns
            // false and leaves status unchanged.
            return (_selectedDeviceModel.DeviceType.ToLowerInvariant() == "ipmicrophone" && isAudioSupported);
        }

        public void CreateDevice()
        {
            // Collects non-deleted devices that carry a "type" property equal to "ipmic", ignoring
            // case; devices with no property list are excluded.
            List<Device> space = _unitOfWork.Device.Find(dev => {
                    if (  dev.DeviceProperties == null || dev.Deleted) return false;
                    return !(null == dev.DeviceProperties.FirstOrDefault( dp=> 
                        dp.Tag.ToLower() == "type" && dp.Value.ToLower() == "ipmic"));
                    },  new string[] { "DeviceProperties" }).ToList();

            if (space.Where(dev => dev.Active && dev.DeviceProperties.Where(x => x.Tag == "ip").FirstOrDefault().Value.ToLower() == _selectedDeviceModel.IpAddress).Count() > 0) return;

            if (!_axisAPI.IsAudioConfigured)
            {
                _axisAPI.SetAudioParameters();
            }

            // "url" and "cameramanagement_url" hold a literal {ip} placeholder rather than the
            // address, so the address is stored only in the editable "ip" property.
            Device device = new Device
            {
                Active = true,
                Name = _axisAPI.ModelName,
                DeviceProperties = new List<DeviceProperty>
                {
                    new DeviceProperty { Tag = "brand_name", ReadOnly = true, Value = _axisAPI.ModelName, Visible = true},
                    new DeviceProperty { Tag = "type", ReadOnly = true, Value = "ipmic", Visible = true},
                    new DeviceProperty { Tag = "mediatype", ReadOnly = true, Value = "Audio", Visible = false},
                    new DeviceProperty { Tag = "ip", ReadOnly = false, Value = _selectedDeviceModel.IpAddress, Visible = true},
                    new DeviceProperty { Tag = "url", ReadOnly = true, Value = "rtsp://{ip}:554/axis-media/media.amp?video=0", Visible = false},
                    new DeviceProperty { Tag = "user_name", ReadOnly = false, Value = _selectedDeviceModel.Username, Visible = true},
                    new DeviceProperty { Tag = "user_password", ReadOnly = false, Value = _selectedDeviceModel.Password, Visible = true},
                    new DeviceProperty { Tag = "cameramanagement_url", ReadOnly = true, Visible = false, Value = "http://{ip}/"}
                }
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
