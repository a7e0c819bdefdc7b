/*
 * Builds and stores a device record for capturing the PC's audio output when the user's selection
 * names the audio-capture type. CanCreate tests the selection's DeviceType, and CreateDevice then
 * builds a Device whose name and properties are all constants, none taken from the selection. The
 * Device is handed to the shared unit of work for Insert and Save. Unlike the analog camera
 * creator, CreateDevice has no precondition, so every call adds a new device.
 */
using System.Collections.Generic;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.DeviceCreator
{
    public class AudioCaptureCreator : IDeviceCreator
    {
        private IUnitOfWork _unitOfWork;
        private SelectedDeviceModel _selectedDeviceModel;

        /// <summary>
        /// Both collaborators are kept for the creator's lifetime. The selection is read only by
        /// CanCreate, because CreateDevice uses nothing from it.
        /// </summary>
        public AudioCaptureCreator(IUnitOfWork unitOfWork, SelectedDeviceModel seletedDeviceModel)
        {
            _unitOfWork = unitOfWork;
            _selectedDeviceModel = seletedDeviceModel;
        }

        /// <summary>
        /// Compares the invariant lower-case form of DeviceType, so AudioCapture or AUDIOCAPTURE
        /// both match. The ref status string is left as passed.
        /// </summary>
        public bool CanCreate(ref string status)
        {
            return _selectedDeviceModel.DeviceType.ToLowerInvariant() == "audiocapture";
        }

        public void CreateDevice()
        {
            var device = new Device();
            device.Active = true;
            device.Name = "Audio output";
            // The value audiocapture appears twice, under the tags devicetype and type, and
            // audio_capture_device repeats the device name. Those hidden read-only entries,
            // together with the hidden mediatype of Audio, are not shown. Only brand_name and
            // stereo_mode are visible, and stereo_mode is the single property left editable.
            device.DeviceProperties = new List<DeviceProperty>()
                                          {
                                              new DeviceProperty
                                                  {Tag = "devicetype", Value = "audiocapture", ReadOnly = true, Visible = false},
                                              new DeviceProperty()
                                                  {Tag = "audio_capture_device", Value = "Audio output", ReadOnly = true, Visible = false},
                                              new DeviceProperty()
                                                  {Tag = "type", Value = "audiocapture", Visible = false, ReadOnly = true},
                                              new DeviceProperty()
                                                  {Tag = "mediatype", Value = "Audio", Visible = false, ReadOnly = true},
                                              new DeviceProperty()
                                                  {Tag = "brand_name", Value = "PC audio output", Visible = true, ReadOnly = true},
                                              new DeviceProperty
                                                  {
                                                      Tag = "stereo_mode",
                                                      Value = "left",
                                                      Visible = true,
                                                      ReadOnly = false,
                                                      DevicePropertyOptionValues = new List<DevicePropertyOptionValue>()
                                                                                       {
                                                                                           new DevicePropertyOptionValue()
                                                                                               {
                                                                                                   // Each option's display Name is identical to its
                                                                                                   // stored OptionValue. The property's default Value,
                                                                                                   // left, is the first of the three choices, so it
                                                                                                   // matches an offered option.
                                                                                                   Name = "left",
                                                                                                   OptionValue = "left"
                                                                                               },
                                                                                           new DevicePropertyOptionValue()
                                                                                               {
                                                                                                   Name = "right",
                                                                                                   OptionValue = "right"
                                                                                               },
                                                                                           new DevicePropertyOptionValue()
                                                                                               {
                                                                                                   Name = "stereo",
                                                                                                   OptionValue = "stereo"
                                                                                               }
                                                                                       }
                                                  }
                                          };
            // No existing audio-capture device is checked for, so repeated calls store duplicates
            // with identical properties.
            _unitOfWork.Device.Insert(device);
            _unitOfWork.Save();
        }


    }
}
