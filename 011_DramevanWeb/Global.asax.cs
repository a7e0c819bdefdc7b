using System;
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Dramevan.Web.Controllers;
using Dramevan.Web.Helpers;
using Unity;

namespace Dramevan.Web
{
    public class MvcApplication : HttpApplication
    {
        private static DatabaseHelper _databaseHelper;

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // SignalR hubs at ~/signalr
            routes.MapHubs();

            // The controllers of Areas/Dramevan are plain controllers (no area is registered).
            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = SiteConfiguration.IsSimViewer ? "SimViewer" : "Simulation", action = "Index", id = UrlParameter.Optional });
        }

        protected void Application_Start()
        {
            Bootstrapper.Initialize();
            RegisterRoutes(RouteTable.Routes);

            // patient monitors found on the network (Bonjour)
            BackgroundServiceManager.StartDiscoveryService();
            // backups of the database file, every DatabaseBackupFrequency seconds
            _databaseHelper = new DatabaseHelper(int.Parse(ConfigurationManager.AppSettings["DatabaseBackupFrequency"] ?? "86400"));
        }

        protected void Application_End()
        {
            BackgroundServiceManager.StopDiscoveryService();
            _databaseHelper.Dispose();
            Bootstrapper.Container.Resolve<ISimulationManager>().Shutdown();
        }

        /// <summary>
        /// The WCF REST services at the addresses their clients call ("DramevanWebService/session_create?..."). Mono has
        /// no ServiceRoute: each is served by its .svc file, to which its address is rewritten.
        /// </summary>
        public static readonly string[] ServiceRoutes = { "DramevanWebService", "DebriefViewerService" };

        protected void Application_BeginRequest()
        {
            var path = Request.AppRelativeCurrentExecutionFilePath;
            foreach (var service in ServiceRoutes)
            {
                if (path.StartsWith("~/" + service + "/", StringComparison.OrdinalIgnoreCase))
                {
                    Context.RewritePath("~/" + service + ".svc", path.Substring(service.Length + 2), Request.QueryString.ToString());
                    return;
                }
            }
        }

        // Mono's System.Web runs the handlers under no synchronization context of the request (see RequestSynchronizationContext)
        protected void Application_PreRequestHandlerExecute()
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(new RequestSynchronizationContext(Context));
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            var exception = Server.GetLastError();
            // Response.End ends a request by aborting its thread; Mono reports that abort here as an error
            if (exception is System.Threading.ThreadAbortException) { Server.ClearError(); return; }
            var httpException = exception as HttpException;
            var statusCode = httpException != null ? httpException.GetHttpCode() : 500;

            var routeData = new RouteData();
            routeData.Values["controller"] = "Exception";
            routeData.Values["action"] = statusCode == 404 ? "Http404" : statusCode == 403 ? "Http403" : "General";
            routeData.Values["exception"] = exception;

            var controller = new ExceptionController();
            if (statusCode != 404)
                controller.LogServerSideError(exception);

            Response.Clear();
            Server.ClearError();
            Response.StatusCode = statusCode;
            Response.TrySkipIisCustomErrors = true;
            ((IController)controller).Execute(new RequestContext(new HttpContextWrapper(Context), routeData));
        }
    }
}
