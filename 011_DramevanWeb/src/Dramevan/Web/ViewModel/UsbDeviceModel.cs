/*
 * Identifier and display name for a USB camera.
 */
namespace Dramevan.Web.ViewModel
{
    public class UsbCameraModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
