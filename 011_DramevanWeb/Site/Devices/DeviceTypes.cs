namespace Dramevan.Web.Helpers
{
    // Kinds of network device that the "add equipment" form names (lower case in SelectedDeviceModel.DeviceType)
    public enum DeviceTypes
    {
        IpCamera,
        IpMicrophone
    }

    public static class ResolutionHelper
    {
        // "1280x720" or "1280x720-25" (with a frame rate) -> the quality name the configuration page offers
        public static string GetName(string resolution)
        {
            int height = int.Parse(resolution.Split('-')[0].Split('x')[1]);
            if (height >= 720)
                return "High";
            return height >= 480 ? "Medium" : "Low";
        }
    }
}
