/*
 * Form model for a preset properties dialog. PresetName is required and limited to 100 characters,
 * and its label comes from a localized resource key.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using Dramevan.Web.Helpers.Attributes;

namespace Dramevan.Web.ViewModel
{
    public class PresetPropertiesModel
    {
        [Required(ErrorMessage = "Please enter a name for the room")]
        [StringLength(100, ErrorMessage = "The name cannot be longer than 100 characters")]
        [LocalizedDisplayName("PresetPropertiesDialogRoomNameLabel")]
        public string PresetName { get; set; }
        public bool CreateNew { get; set; }
        /// <summary>
        /// Nullable, so the model can be built without any room selected.
        /// </summary>
        public int? RoomId { get; set; }
        /// <summary>
        /// Sits next to CreateNew, which shows whether the dialog creates a new preset or edits an
        /// existing one.
        /// </summary>
        public int PresetId { get; set; }
    }
}
