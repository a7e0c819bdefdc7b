/*
 * Registers an ONVIF IP microphone as a Device record in the same two steps as the camera creator.
 * CanCreate accepts only the IpMicrophone type, queries the device through OnvifAPI and checks
 * IsAudioSupported. CreateDevice uses that stored OnvifAPI, so it may run only after CanCreate
 * returned true. An active ipmic device at the same IP stops the insert; otherwise an audio device
 * with connection and credential properties is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dramevan.Poco;
using Onvif.API;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class OnvifMicrophoneCreator : IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;

        /// <summary>
        /// Assigned only by CanCreate for microphone models; CreateDevice reads it.
        /// </summary>
        OnvifAPI _onvifAPI;
        public OnvifMicrophoneCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            this._unitOfWork = unitOfWork;
            this._selectedDeviceModel = seletedDeviceModel;
        }

        /// <summary>
        /// Returns true only for the IpMicrophone type when the query succeeds and audio is
        /// supported. A failed query keeps the status from GetProperties. An unsupported device
        /// sets status to the fixed key text below rather than a resource lookup, and other types
        /// leave status untouched. Exceptions are logged and return false.
        /// </summary>
        public bool CanCreate(ref string status)
        {
            try
            {
                bool isSupported = false;
                if (_selectedDeviceModel.DeviceType.ToLowerInvariant() == DeviceTypes.IpMicrophone.ToString().ToLowerInvariant())
                {
                    _onvifAPI = new OnvifAPI(_selectedDeviceModel.IpAddress, _selectedDeviceModel.Username, _selectedDeviceModel.Password);
                    // On failure, GetProperties has already filled status, which the early return
                    // preserves.
                    if (!_onvifAPI.GetProperties(ref status))
                        return false;
                    isSupported = _onvifAPI.IsAudioSupported;
                }

                if (_selectedDeviceModel.DeviceType.ToLowerInvariant() == DeviceTypes.IpMicrophone.ToString().ToLowerInvariant() && !isSupported)
                    status = "DeviceCreate_IpCameraNotSupportIpAudio";

                return _selectedDeviceModel.DeviceType.ToLowerInvariant() == DeviceTypes.IpMicrophone.ToString().ToLowerInvariant() && isSupported;
            }
            catch (Exception exc)
            {
                CSharp.Library.Log.Logger.Instance.LogException(exc, "Error in OnvifCameraCreator CanCreate");
                return false;
            }
        }

        public void CreateDevice()
        {
            // Matches non-deleted devices whose "type" property is "ipmic" in any case, the value
            // this class writes, so cameras stored as RTSP never block a microphone at the same
            // address.
            var cameraDevices = _unitOfWork.Device.Find(dev =>
                {
                    if (dev.DeviceProperties == null ||
                        dev.Deleted)
                        return false;

                    bool condition = dev.DeviceProperties.FirstOrDefault(dp => dp.Tag.ToLower() == "type" &&
                                    dp.Value.ToLower() == "ipmic") != null;

                    return condition;
                },
                "DeviceProperties").ToList();

            // An active microphone whose lowercased "ip" value equals the selected address means
            // the device exists; inactive ones do not count.
            if (cameraDevices.Where(dev => dev.Active && dev.DeviceProperties.Where(x => x.Tag == "ip").FirstOrDefault().Value.ToLower() == _selectedDeviceModel.IpAddress).Count() > 0)
            {
                // the microphone exists already.  Do not add it again.
                return;
            }

            // Unlike the camera, no resolution, fps or PTZ properties are added, and mediatype is
            // Audio. For models whose reported name contains "axis" in any case, the url property
            // gets "&video=0" appended to the RTSP stream URL.
            Device rtspCameraDevice =
                new Device()
                {
                    Active = true,
                    Name = _onvifAPI.ModelName,
                    DeviceProperties = new List<DeviceProperty>()
                        {
                            new DeviceProperty() { 
                                 Tag = "brand_name", 
                                 ReadOnly = true, 
                                 Value = _onvifAPI.ModelName,
                                 Visible = true
                                },
                            new DeviceProperty() { 
                                 Tag = "type", 
                                 ReadOnly = true, 
                                 Value = "ipmic",//ipmic indicates Ip microphone
                                 Visible = true
                                },
                                new DeviceProperty() { 
                                 Tag = "mediatype", 
                                 ReadOnly = true, 
                                 Value = "Audio",
                                 Visible = false
                                },
                                new DeviceProperty() { 
                                 Tag = "ip", 
                                 ReadOnly = false, 
                                 Value = _selectedDeviceModel.IpAddress,
                                 Visible = true
                                },
                                new DeviceProperty() { 
                                 Tag = "url", 
                                 ReadOnly = true, 
                                 Value = _onvifAPI.ModelName.ToLowerInvariant().Contains("axis") ? _onvifAPI.RtspStreamUrl + "&video=0":_onvifAPI.RtspStreamUrl,
                                 Visible = false
                                },
                                new DeviceProperty() { 
                                 Tag = "user_name", 
                                 ReadOnly = false, 
                                 Value = _selectedDeviceModel.Username,
                                 Visible = true
                                },
                                new DeviceProperty() { 
                                 Tag = "user_password", 
                                 ReadOnly = false, 
                                 Value = _selectedDeviceModel.Password,
                                 Visible = true
                                },
                               new DeviceProperty() {  
                                 Tag = "cameramanagement_url", 
                                 ReadOnly = true,
                                 Visible = false,
                                 Value = "http://{ip}/"
                                
                               },
                               new DeviceProperty() {  
                                 Tag = "profile", 
                                 ReadOnly = false, 
                                 Visible = false,
                                 Value = _onvifAPI.H264Profile
                                }
                        }
                };

            _unitOfWork.Device.Insert(rtspCameraDevice);
            _unitOfWork.Save();
        }

        /// <summary>
        /// Returns the selected model's name, not the name the device reported and stored on the
        /// Device.
        /// </summary>
        public string ModelName
        {
            get
            {
                return _selectedDeviceModel.ModelName;
            }
        }
    }
}
