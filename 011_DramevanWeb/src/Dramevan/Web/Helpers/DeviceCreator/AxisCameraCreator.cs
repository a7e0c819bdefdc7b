/*
 * Registers an RTSP IP camera as a Device with a full set of properties. CanCreate probes the
 * camera at the given address through AxisAPI and keeps that client. CreateDevice then reads the
 * camera's model, resolutions and PTZ support from that same client. CanCreate must therefore run
 * first. CreateDevice skips insertion when an active, non-deleted RTSP device already has the same
 * IP.
 */
using Axis.API;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class AxisCameraCreator : IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;
        /// <summary>
        /// Set only inside CanCreate; CreateDevice reads it without creating it.
        /// </summary>
        private AxisAPI _axisAPI;
        public AxisCameraCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = seletedDeviceModel;
            
        }

        /// <summary>
        /// Matches when the selected type is "ipcamera" in any letter case and the probed camera
        /// reports itself as supported. The status argument is left untouched.
        /// </summary>
        public bool CanCreate(ref string status)
        {
            if (_selectedDeviceModel.DeviceType.ToLowerInvariant() == "ipcamera")
            {
                _axisAPI = new AxisAPI(_selectedDeviceModel.IpAddress, _selectedDeviceModel.Username, _selectedDeviceModel.Password);
                // Queries the camera over the network with the supplied credentials; the support,
                // model, resolution and PTZ values read later come from this call.
                _axisAPI.GetProperties();
                bool isSupported = _axisAPI.IsCameraSupported;
            }
            return _selectedDeviceModel.DeviceType.ToLowerInvariant() == "ipcamera" && _axisAPI.IsCameraSupported;
        }
        
        
        public void CreateDevice()
        {
            // Loads non-deleted devices that have properties and an RTSP "type" tag, compared
            // case-insensitively. It then keeps the active ones whose "ip" value, lowercased,
            // equals the selected address, and returns early if any remain.
            if (_unitOfWork.Device
                .Find(dev =>
                {
                    if(dev.DeviceProperties == null || dev.Deleted)
                        return false;
                    var typeProp = dev.DeviceProperties.FirstOrDefault(dp => 
                        dp.Tag.ToLower()=="type" && dp.Value.ToLower()=="rtsp");
                    return typeProp != null;
                },
                 "DeviceProperties").ToList().Where(dev => dev.Active && dev.DeviceProperties
                    .Where(x => x.Tag == "ip").FirstOrDefault().Value.ToLower() == _selectedDeviceModel.IpAddress).Count() > 0)
            {
                return;
            }
            var resolutions = _axisAPI.SupportedResolutions;
            var isPtzSupported = _axisAPI.IsPTZSupported;
            // Each camera resolution becomes one option: its value is the raw resolution, and its
            // label is the ResolutionHelper name followed by a space and the raw resolution.
            List<DevicePropertyOptionValue> qualities = resolutions.Select(resolution => new DevicePropertyOptionValue { OptionValue = resolution, Name = ResolutionHelper.GetName(resolution) + " " + resolution }).ToList();

            // URL and command values are stored as templates with brace placeholders such as {ip},
            // {0} and {NAME}; nothing here fills them in.
            var device = new Device
            {
                Active = true,
                Name = _axisAPI.ModelName,
                DeviceProperties = new List<DeviceProperty>
                    {
                        new DeviceProperty { Tag = "brand_name", ReadOnly = true, Value = _axisAPI.ModelName, Visible = true },
                        new DeviceProperty { Tag = "type", ReadOnly = true, Value = "RTSP", Visible = true },
                        new DeviceProperty { Tag = "mediatype", ReadOnly = true, Value = "Video", Visible = false },
                        new DeviceProperty { Tag = "ip", ReadOnly = false, Value = _selectedDeviceModel.IpAddress, Visible = true },
                        new DeviceProperty { Tag = "url", ReadOnly = true, Value = "rtsp://{ip}:554/axis-media/media.amp?videocodec=h264&resolution={resolution}&fps={fps}&videokeyframeinterval={videokeyframeinterval}", Visible = false },
                        new DeviceProperty { Tag = "command_panleft", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptz.cgi?camera=1&move=left", Visible = false },
                        new DeviceProperty { Tag = "command_panright", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptz.cgi?camera=1&move=right", Visible = false },
                        new DeviceProperty { Tag = "command_tiltup", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptz.cgi?camera=1&move=up", Visible = false },
                        new DeviceProperty { Tag = "command_tiltdown", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptz.cgi?camera=1&move=down", Visible = false },
                        new DeviceProperty { Tag = "command_zoomin", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptz.cgi?camera=1&rzoom=800", Visible = false },
                        new DeviceProperty { Tag = "command_zoomout", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptz.cgi?camera=1&rzoom=-800", Visible = false },
                        new DeviceProperty { Tag = "command_setpreset", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptzconfig.cgi?camera=1&setserverpresetname={NAME}", Visible = false },
                        new DeviceProperty { Tag = "command_removepreset", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptzconfig.cgi?camera=1&removeserverpresetname={NAME}", Visible = false },
                        new DeviceProperty { Tag = "command_gotoposition", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptz.cgi?camera=1&gotoserverpresetname={NAME}", Visible = false },
                        new DeviceProperty { Tag = "command_fetchpositions", ReadOnly = true, Value = "http://{0}/axis-cgi/com/ptz.cgi?query=presetposcam", Visible = false },
                        new DeviceProperty { Tag = "user_name", ReadOnly = false, Value = _selectedDeviceModel.Username, Visible = true },
                        new DeviceProperty { Tag = "user_password", ReadOnly = false, Value = _selectedDeviceModel.Password, Visible = true },
                        new DeviceProperty { Tag = "ptz", ReadOnly = true, Value = isPtzSupported.ToString(), Visible = false },
                        new DeviceProperty { Tag ="resolution", ReadOnly=false, DevicePropertyOptionValues= qualities, Visible=true, Value=qualities.Find(x=>x.Name.ToLower().Contains("low"))?.OptionValue },
                        new DeviceProperty { Tag = "fps", ReadOnly = false, Visible = true, DevicePropertyOptionValues = new List<DevicePropertyOptionValue>{
                           new DevicePropertyOptionValue{Name="Low",OptionValue="15"},
                           new DevicePropertyOptionValue{Name="Medium",OptionValue="20"},
                           new DevicePropertyOptionValue{Name="High",OptionValue="25"}
                        }
                             ,Value="25"},
                        new DeviceProperty { Tag = "cameramanagement_url", ReadOnly = true, Visible = false, Value = "http://{ip}/" },
                    }
            };

            // The insert and save go through the same unit of work, so the device and all its
            // properties are written together.
            _unitOfWork.Device.Insert(device);
            _unitOfWork.Save();
        }
    }
}
