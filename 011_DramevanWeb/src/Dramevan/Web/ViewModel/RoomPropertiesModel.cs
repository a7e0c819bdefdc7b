/*
 * Form model for a room properties dialog: a required room name of at most 100 characters, the
 * devices offered with their selection state, and whether the dialog creates a room.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dramevan.Web.Helpers.Attributes;

namespace Dramevan.Web.ViewModel
{
    /// <summary>
    /// Pairs a device with a flag telling whether it is ticked in the dialog.
    /// </summary>
    public class AvailableDevice
    {
        public Dramevan.Poco.Device Device { get; set; }
        public bool IsSelected { get; set; }
    }

    public class RoomPropertiesModel
    {
        [Required(ErrorMessage = "Please enter a name for the room")]
        [StringLength(100, ErrorMessage = "The name cannot be longer than 100 characters")]
        [LocalizedDisplayName("RoomPropertiesDialogRoomNameLabel")]
        public string RoomName { get; set; }

        [LocalizedDisplayName("RoomPropertiesDialogActiveDevicesLabel")]
        public List<AvailableDevice> ActiveDevices { get; set; }
        public bool CreateNew { get; set; }
        /// <summary>
        /// Nullable, so a model can be built without an existing room.
        /// </summary>
        public int? RoomId { get; set; }

        public RoomPropertiesModel()
        {
            // Starts as an empty list, so views can go through the devices without checking for
            // null.
            this.ActiveDevices = new List<AvailableDevice>();
        }
    }
}
