/*
 * Starts a BonjourDiscovery on a separate background thread and keeps it in a static field for
 * later access. StopDiscoveryService calls Stop on that field, so that thread must have assigned
 * the field first.
 */
using Dramevan.Web.Helpers.Discovery;
using CSharp.Library.Log;
using Elmah;
using System.Threading;

namespace Dramevan.Web.Helpers
{
    public static class BackgroundServiceManager
    {
        private static BonjourDiscovery _discoveryService;

        public static BonjourDiscovery DiscoveryService { get { return _discoveryService; } }

        public static void StartDiscoveryService()
        {
            var t = new Thread(new ThreadStart(() =>
            {
                Thread.CurrentThread.IsBackground = true;
                _discoveryService = new BonjourDiscovery();
                _discoveryService.Start();
            }));

            t.Start();
        }

        public static void StopDiscoveryService()
        {
            _discoveryService.Stop();
        }        
    }
}
