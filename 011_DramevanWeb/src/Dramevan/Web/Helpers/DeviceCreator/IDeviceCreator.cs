/*
 * Contract for checking whether a device can be created, with status returned by reference, and
 * then creating it.
 */
namespace Dramevan.Web.Helpers.DeviceCreator
{
    public interface IDeviceCreator
    {
        bool CanCreate(ref string status);
        void CreateDevice();
    }
}
