/*
 * Registers with the ASP.NET host on construction; when the host calls Stop, it runs the supplied
 * shutdown callback and unregisters itself.
 */
using System.Web.Hosting;
using Dramevan.Web.Helpers;

namespace Dramevan.Web.Feed
{
    public class HostingEnvironmentLifecycleObserver : IRegisteredObject
    {
        public delegate void ShutdownHandler(bool immediate);

        private ShutdownHandler _fnShutdown;

        public HostingEnvironmentLifecycleObserver(ShutdownHandler fnHandler)
        {
            _fnShutdown = fnHandler;
            HostingEnvironment.RegisterObject(this);
        }

        private void OnShutdown(bool immediate)
        {
            // Clearing the field before the call means the callback runs at most once, even if
            // Stop is called again.
            ShutdownHandler fn = _fnShutdown;
            _fnShutdown = null;
            if (fn == null) return;
            fn(immediate);
        }

        public void Stop(bool immediate)
        {
            OnShutdown(immediate);
            HostingEnvironment.UnregisterObject(this);
        }
    }
}
