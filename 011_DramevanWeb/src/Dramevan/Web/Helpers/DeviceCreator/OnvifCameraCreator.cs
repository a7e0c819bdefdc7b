/*
 * Registers an ONVIF IP camera as a Device record. CanCreate checks that the selected model is an
 * IP camera, queries it through OnvifAPI and keeps that instance. CreateDevice then reads the
 * camera's model name, stream URL, resolutions, PTZ support and presets from that instance, so
 * CanCreate must have returned true first. CreateDevice skips the insert when an active camera
 * with the same IP already exists; otherwise it builds the device with its properties and saves it
 * through the unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dramevan.Poco;
using Dramevan.Shared;
using Onvif.API;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class OnvifCameraCreator : IDeviceCreator
    {

        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;

        /// <summary>
        /// Set only by CanCreate when the model is an IP camera; CreateDevice relies on it.
        /// </summary>
        OnvifAPI _onvifAPI;

        public OnvifCameraCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            this._unitOfWork = unitOfWork;
            this._selectedDeviceModel = seletedDeviceModel;
        }

        /// <summary>
        /// Returns true only for an IP camera type, compared case-insensitively with the
        /// DeviceTypes name, that answers GetProperties and reports itself supported. On a failed
        /// query, status holds whatever GetProperties wrote. For an unsupported camera it is set to
        /// a resource message, and for other device types it is left unchanged. Any exception is
        /// logged and yields false.
        /// </summary>
        public bool CanCreate(ref string status)
        {
            try
            {
                bool isSupported = false;
                if (_selectedDeviceModel.DeviceType.ToLowerInvariant() == DeviceTypes.IpCamera.ToString().ToLowerInvariant())
                {
                    _onvifAPI = new OnvifAPI(_selectedDeviceModel.IpAddress, _selectedDeviceModel.Username, _selectedDeviceModel.Password);
                    // GetProperties fills status on failure, and the early return keeps that text
                    // instead of the unsupported message.
                    if (!_onvifAPI.GetProperties(ref status))
                        return false;

                    isSupported = _onvifAPI.IsCameraSupported;
                }

                if (_selectedDeviceModel.DeviceType.ToLowerInvariant() == DeviceTypes.IpCamera.ToString().ToLowerInvariant() && !isSupported)
                    status = AppResources.AddEquipment_IpCameraNotSupportedMessage;

                // Only the IP camera branch can set isSupported, so every other type returns
                // false.
                return _selectedDeviceModel.DeviceType.ToLowerInvariant() == DeviceTypes.IpCamera.ToString().ToLowerInvariant() && isSupported;
            }
            catch (Exception exc)
            {
                CSharp.Library.Log.Logger.Instance.LogException(exc, "Error in OnvifCameraCreator CanCreate");
                return false;
            }
        }

        public void CreateDevice()
        {
            // Loads non-deleted devices, with DeviceProperties included, whose "type" property is
            // "rtsp" in any letter case; this matches the "RTSP" value this class writes.
            var cameraDevices = _unitOfWork.Device.Find(dev =>
                {
                    if (dev.DeviceProperties == null ||
                        dev.Deleted)
                        return false;

                    bool condition = dev.DeviceProperties.FirstOrDefault(dp => dp.Tag.ToLower() == "type" &&
                                    dp.Value.ToLower() == "rtsp") != null;

                    return condition;
                },
                "DeviceProperties").ToList();

            // Only active cameras count: an active one whose "ip" property, lowercased, equals the
            // selected address stops the insert, while an inactive camera at that address does
            // not.
            if (cameraDevices.Where(dev => dev.Active && dev.DeviceProperties.Where(x => x.Tag == "ip").FirstOrDefault().Value.ToLower() == _selectedDeviceModel.IpAddress).Count() > 0)
            {
                // the camera exists already.  Do not add it again.
                return;
            }

            // SupportedResolutions and IsPTZSupported come from the query made in CanCreate.
            List<String> supportedResolutions = _onvifAPI.SupportedResolutions;

            var ptzSupported = _onvifAPI.IsPTZSupported;

            // Each resolution string from the camera becomes an option whose display name comes
            // from ResolutionHelper.GetName.
            var deviceOptionResolutions = supportedResolutions.Select(resolution => new DevicePropertyOptionValue() { OptionValue = resolution, Name = ResolutionHelper.GetName(resolution) }).ToList();


            // The default resolution is the option named "low", else the one named "medium", else
            // empty. With options named high and medium, the medium value is chosen.
            string resolution_tmp = string.Empty;
            DevicePropertyOptionValue resolutionOption = deviceOptionResolutions.Find(x => x.Name.ToLowerInvariant() == "low");
            if (resolutionOption != null)
                resolution_tmp = resolutionOption.OptionValue;
            else
            {
                resolutionOption = deviceOptionResolutions.Find(x => x.Name.ToLowerInvariant() == "medium");
                if (resolutionOption != null)
                    resolution_tmp = resolutionOption.OptionValue;
            }

            // The default frame rate of 25 matches the value of the High option in the fps list
            // below.
            string fps_tmp = "25";

            // The device name and brand_name both come from the model name the camera reported,
            // not from the selected model. cameramanagement_url is stored with the literal {ip}
            // token, unsubstituted here.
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
                                 Value = "RTSP",//RTSP indicates it is camera
                                 Visible = true
                                },
                                new DeviceProperty() { 
                                 Tag = "mediatype", 
                                 ReadOnly = true, 
                                 Value = "Video",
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
                                 Value = _onvifAPI.RtspStreamUrl,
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
                                 Tag = "ptz", 
                                 ReadOnly = true, 
                                 Value = ptzSupported.ToString(),
                                 Visible = false
                               },
                               new DeviceProperty() { 
                                 Tag = "resolution", 
                                 ReadOnly = false,
                                 DevicePropertyOptionValues = deviceOptionResolutions,
                                 Visible = true,
                                 Value = resolution_tmp
                               },
                               new DeviceProperty() { 
                                 Tag = "fps", 
                                 ReadOnly = false,
                                 Visible = true,
                                    DevicePropertyOptionValues = new List<DevicePropertyOptionValue>()
                                    {
                                        new DevicePropertyOptionValue(){ Name = AppResources.Low, OptionValue = ("15")},
                                        new DevicePropertyOptionValue(){ Name = AppResources.Medium, OptionValue = ("20")},
                                        new DevicePropertyOptionValue(){ Name = AppResources.High, OptionValue = ("25")}
                                    },
                                 Value = fps_tmp},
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

            // PTZ cameras get an extra ptz_preset property. Its first option, which is also the
            // default, uses the no-preset resource text as both name and value, followed by one
            // option per position returned by FetchPTZPositions.
            if (_onvifAPI.IsPTZSupported)
            {
                List<String> ptzPositions = _onvifAPI.FetchPTZPositions();

                var ptzPresetsList = new List<DevicePropertyOptionValue>();
                ptzPresetsList.Add(new DevicePropertyOptionValue() { Name = AppResources.EquipmentConfiguration_PTZNoPresetOptionText, OptionValue = AppResources.EquipmentConfiguration_PTZNoPresetOptionText });
                foreach (string p in ptzPositions)
                {
                    ptzPresetsList.Add(new DevicePropertyOptionValue() { Name = p, OptionValue = p });
                }
                rtspCameraDevice.DeviceProperties.Add(new DeviceProperty()
                {
                    Tag = "ptz_preset",
                    ReadOnly = false,
                    Visible = true,
                    DevicePropertyOptionValues = ptzPresetsList,
                    Value = AppResources.EquipmentConfiguration_PTZNoPresetOptionText
                });
            }

            _unitOfWork.Device.Insert(rtspCameraDevice);
            _unitOfWork.Save();
        }

        /// <summary>
        /// Returns the name from the selected device model, which can differ from the name the
        /// camera reported and stored on the device.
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
