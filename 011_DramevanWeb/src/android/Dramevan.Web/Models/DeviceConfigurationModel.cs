/*
 * Page model for device configuration: the devices, rooms and presets to show, the selected and
 * default room and preset ids, and whether recording is active.
 */
using System.Collections.Generic;

namespace Dramevan.Web.ViewModel
{
    public class DeviceConfigurationModel
    {
        public List<Dramevan.Poco.Device> Devices { get; set; }
        public List<Dramevan.Poco.Room> Rooms { get; set; }
        public List<Dramevan.Poco.Preset> Presets { get; set; }
        public int? SelectedRoomId { get; set; }
        public int? SelectedPresetId { get; set; }
        public int? DefaultPresetId { get; set; }
        public bool IsRecording { get; set; }


        public DeviceConfigurationModel()
        {
            // Only Devices is created here, so Rooms and Presets stay null until they are
            // assigned.
            this.Devices = new List<Dramevan.Poco.Device>();
        }
    }
}
