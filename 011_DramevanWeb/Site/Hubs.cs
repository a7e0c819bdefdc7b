using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Unity;

namespace Dramevan.Web.Realtime
{
    /// <summary>
    /// The server's state pushed to the browsers (e.g. DramevanWebservice.SessionDebrief calls redirectingToDebrief).
    /// </summary>
    [HubName("ServerStatusHub")]
    public class ServerStatusHub : Hub
    {
        /// <summary>Unity Object Factory</summary>
        public static object CreateServerStatusHub(IUnityContainer container)
        {
            return new ServerStatusHub();
        }
    }

    /// <summary>
    /// The device directory's changes pushed to the configuration pages.
    /// </summary>
    [HubName("DirectoryHub")]
    public class DirectoryHub : Hub
    {
        /// <summary>Unity Object Factory</summary>
        public static object CreateDirectoryHub(IUnityContainer container)
        {
            return new DirectoryHub();
        }
    }
}
