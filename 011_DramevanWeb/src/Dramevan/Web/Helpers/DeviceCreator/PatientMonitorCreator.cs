/*
 * Builds and stores a patient monitor device from the user's selection. CanCreate matches
 * DeviceType against patientmonitor. CreateDevice combines the selection's IpAddress, Port and
 * ModelName with constant type, brand, media, monitor and frame-rate settings, then inserts and
 * saves the result through the shared unit of work. Neither the address nor any existing device is
 * checked first, so each call adds one more device.
 */
using System.Collections.Generic;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class PatientMonitorCreator : IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;

        public PatientMonitorCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = seletedDeviceModel;
        }

        public bool CanCreate(ref string status)
        {
            // ToLowerInvariant makes the comparison case-insensitive and independent of the
            // current culture; for example, PatientMonitor matches. The status string passed by
            // ref stays as it was.
            return _selectedDeviceModel.DeviceType.ToLowerInvariant() == "patientmonitor";
        }

        public void CreateDevice()
        {
            // Every monitor created here gets the same Name, Patient Monitor. The ip, port and
            // model_name properties are what differ between them.
            var device = new Device();
            device.Name = "Patient Monitor";
            device.Active = true;
            // type, brand_name and mediatype are read-only. ip, port, monitor_plus_one, model_name
            // and fps are editable. port and model_name are hidden from display while still
            // editable, and monitor_plus_one starts at the text 1. The three values copied from
            // the selection are stored as given, with no validation or conversion in this method.
            device.DeviceProperties = new List<DeviceProperty>()
                                          {
                                              new DeviceProperty()
                                                  {Tag = "type", Value = "unifiedpm", Visible = false, ReadOnly = true},
                                              new DeviceProperty()
                                                  {
                                                      Tag = "brand_name",
                                                      Value = "Zalrevel Patient Monitor",
                                                      Visible = true,
                                                      ReadOnly = true
                                                  },
                                              new DeviceProperty
                                                  {Tag = "ip", Value = _selectedDeviceModel.IpAddress, Visible = true, ReadOnly = false},
                                              new DeviceProperty
                                                  {Tag = "port", Value = _selectedDeviceModel.Port, Visible = false, ReadOnly = false},
                                              new DeviceProperty
                                                  {
                                                      Tag = "monitor_plus_one",
                                                      ReadOnly = false,
                                                      Visible = true,
                                                      Value = "1"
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
                                                      Tag = "model_name",
                                                      Value = _selectedDeviceModel.ModelName,
                                                      Visible = false,
                                                      ReadOnly = false
                                                  },
                                              new DeviceProperty
                                                  {
                                                      Tag = "fps",
                                                      Value = "10",
                                                      Visible = true,
                                                      ReadOnly = false,
                                                      DevicePropertyOptionValues = new List<DevicePropertyOptionValue>()
                                                                                       {
                                                                                           new DevicePropertyOptionValue()
                                                                                               {
                                                                                                   // The fps choices are 1, 5, 10, 15 and 20, and each
                                                                                                   // display Name adds " fps" to the stored
                                                                                                   // OptionValue. The default Value of 10 equals the
                                                                                                   // third option's OptionValue, so the initial setting
                                                                                                   // is one of the offered choices.
                                                                                                   Name = "1 fps",
                                                                                                   OptionValue = "1"
                                                                                               },
                                                                                           new DevicePropertyOptionValue()
                                                                                               {
                                                                                                   Name = "5 fps",
                                                                                                   OptionValue = "5"
                                                                                               },
                                                                                           new DevicePropertyOptionValue()
                                                                                               {
                                                                                                   Name = "10 fps",
                                                                                                   OptionValue = "10"
                                                                                               },
                                                                                           new DevicePropertyOptionValue()
                                                                                               {
                                                                                                   Name = "15 fps",
                                                                                                   OptionValue = "15"
                                                                                               },
                                                                                           new DevicePropertyOptionValue()
                                                                                               {
                                                                                                   Name = "20 fps",
                                                                                                   OptionValue = "20"
                                                                                               }
                                                                                       }
                                                  }
                                          };
            // Insert and Save are not wrapped in any handler, so an exception from either reaches
            // the caller.
            _unitOfWork.Device.Insert(device);
            _unitOfWork.Save();
        }


    }
}
