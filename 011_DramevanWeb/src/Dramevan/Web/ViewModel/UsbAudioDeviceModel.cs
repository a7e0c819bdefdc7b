/*
 * Identifier and display name for a USB audio device.
 */
namespace Dramevan.Web.ViewModel
{
    public class UsbAudioDeviceModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
