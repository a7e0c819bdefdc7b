namespace Dramevan.Web.Helpers.DeviceCreator
{
    public interface IDeviceCreator
    {
        bool CanCreate();
        void CreateDevice();
    }
}
