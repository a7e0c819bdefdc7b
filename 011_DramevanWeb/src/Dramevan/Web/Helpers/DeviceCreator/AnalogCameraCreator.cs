/*
 * Builds and stores an analog camera device record from the user's device selection. A caller asks
 * CanCreate whether the selection's DeviceType names this kind of device, then calls CreateDevice.
 * CreateDevice builds a Device with fixed read-only type, brand and media properties plus the
 * selected channel, and hands it to the shared unit of work for Insert and Save.
 */
using System.Collections.Generic;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class AnalogCameraCreator : IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;

        public AnalogCameraCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = seletedDeviceModel;
        }

        /// <summary>
        /// Lower-cases DeviceType with the invariant culture before comparing, so any casing of
        /// analogcamera matches. The status argument is never written.
        /// </summary>
        public bool CanCreate(ref string status)
        {
            return _selectedDeviceModel.DeviceType.ToLowerInvariant() == "analogcamera";
        }

        public void CreateDevice()
        {
            // With no channel the call returns silently: no device is inserted and Save is not
            // called.
            if (_selectedDeviceModel.ChannelPlusOne == null) return;

            var device = new Device();
            device.Name = "HikVision";
            device.Active = true;
            // Only channel_plus_one comes from the selection. The other three values are
            // constants, all four are read-only, and mediatype is the only one hidden from
            // display.
            device.DeviceProperties = new List<DeviceProperty>()
                                          {
                                              new DeviceProperty()
                                                  {Tag = "type", Value = "hikvision", Visible = true, ReadOnly = true},
                                              new DeviceProperty()
                                                  {
                                                      Tag = "brand_name",
                                                      Value = "HikVision",
                                                      Visible = true,
                                                      ReadOnly = true
                                                  },
                                              new DeviceProperty()
                                                  {
                                                      Tag = "mediatype",
                                                      Value = "Video",
                                                      Visible = false,
                                                      ReadOnly = true
                                                  },
                                              new DeviceProperty
                                                  {
                                                      Tag = "channel_plus_one",
                                                      ReadOnly = true,
                                                      Visible = true,
                                                      Value = _selectedDeviceModel.ChannelPlusOne
                                                  }
                                          };
            // Nothing looks for an existing device first, so two calls with the same channel
            // insert two devices with identical properties.
            _unitOfWork.Device.Insert(device);
            _unitOfWork.Save();
        }
    }
}
