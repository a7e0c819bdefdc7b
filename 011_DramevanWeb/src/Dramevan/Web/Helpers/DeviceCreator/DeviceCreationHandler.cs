/*
 * Picks and runs device creators for a device the user selected. One creator of each kind is built
 * over the same unit of work and selection. CreateDevice asks each one in list order whether it
 * handles the selection and runs every one that answers yes. The directory service argument is
 * accepted but not passed to any creator in the list.
 */
using Axis.API;
using DirectoryLib;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;
using System.Collections.Generic;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class DeviceCreationHandler
    {
        private List<IDeviceCreator> _deviceCreators;
        public DeviceCreationHandler(IUnitOfWork unitOfWork, SelectedDeviceModel selectedDeviceModel, IDirectoryService directoryService)
        {
            // List order is the order in which creators are asked and run, so when several match,
            // their devices are inserted in this order.
            _deviceCreators = new List<IDeviceCreator>()
                {
                    new AxisCameraCreator(unitOfWork, selectedDeviceModel),
                    new OnvifCameraCreator(unitOfWork, selectedDeviceModel),
                    new AxisMicrophoneCreator(unitOfWork, selectedDeviceModel),
                    new OnvifMicrophoneCreator(unitOfWork, selectedDeviceModel),
                    new UsbCameraCreator(unitOfWork, selectedDeviceModel),
                    new MicrophoneCreator(unitOfWork, selectedDeviceModel),
                    new AudioCaptureCreator(unitOfWork, selectedDeviceModel),
                    new PatientMonitorCreator(unitOfWork, selectedDeviceModel),
                    new UnifiedPatientMonitorCreator(unitOfWork, selectedDeviceModel),
                    new CustomDeviceCreator(unitOfWork, selectedDeviceModel),
                    new AnalogCameraCreator(unitOfWork, selectedDeviceModel), 
                };
        }
        /// <summary>
        /// Every creator whose CanCreate returns true creates a device, not just the first. The
        /// result is true when at least one did, and false when none matched. Any status a creator
        /// writes is discarded.
        /// </summary>
        public bool CreateDevice() 
        {
            bool success = false;
            _deviceCreators.ForEach(delegate(IDeviceCreator deviceCreator)
                { 
                    string status = null;
                    if(deviceCreator.CanCreate(ref status))
                    {
                        deviceCreator.CreateDevice();
                        success = true;
                    }

                });
            return success;
        }
    }

}
