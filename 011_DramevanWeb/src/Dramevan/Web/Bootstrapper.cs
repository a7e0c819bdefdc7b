/*
 * Builds the application's dependency container, hands it to both SignalR and MVC, then sets up
 * object mapping and registers the script and style bundles at startup. Initialize must run before
 * anything reads Container, which stays null until then. The container is filled from the "unity"
 * configuration section, and then the three hubs get factory registrations. Which files go into
 * the main script and style bundles depends on SiteConfiguration.IsSimViewer, so a SimViewer
 * deployment and a portal deployment serve different contents under the same bundle paths.
 */
using System;
using System.Configuration;
using System.Web.Mvc;
using Dramevan.Web.Helpers;
using Dramevan.Web.Helpers.Comments;
using Dramevan.Web.Realtime;
using Microsoft.AspNet.SignalR;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Microsoft.Practices.Unity.Configuration;
using System.Web;
using Microsoft.Web.Optimization;
using Dramevan.Web.Optimization;
using Unity.Mvc4;

namespace Dramevan.Web {
    public static class Bootstrapper {
        /// <summary>
        /// Shared container for the whole application. Code outside this class resolves from it
        /// directly, so it must not be read before Initialize has assigned it.
        /// </summary>
        public static IUnityContainer Container { get; private set; }

        public static void Initialize() {
            // The container is built and stored first because both resolvers below are created
            // from it.
            Container = BuildUnityContainer();

            // SignalR creates hubs through this resolver, so hub instances come from the factory
            // registrations made in BuildUnityContainer.
            GlobalHost.DependencyResolver = new SignalRUnityDependencyResolver(Container);
            // MVC resolves controllers and other dependencies through the same container, so both
            // frameworks share one set of registrations.
            DependencyResolver.SetResolver(new UnityDependencyResolver(Container));
            AutoMapperConfigurator.Configure();
            // Script bundles get the JavaScript transform and style bundles get the CSS
            // image-embedding transform. The types are passed in rather than hard-coded in
            // ConfigureBundles.
            ConfigureBundles(typeof(JavaScriptTransform), typeof(CssImageEmbedTransform));
        }

        private static IUnityContainer BuildUnityContainer() {
            var container = new UnityContainer();

            // The web.config must contain a "unity" section. If it is missing, GetSection returns
            // null and the Configure call below throws a NullReferenceException.
            var section = (UnityConfigurationSection)ConfigurationManager.GetSection("unity");
            section.Configure(container);

            // These registrations come after the configuration file is applied, so they take
            // effect on top of whatever the file declares. With a per-resolve lifetime, each
            // top-level resolve of a hub calls its factory once and reuses that instance within
            // that one resolution.
            container.RegisterType<CommentsHub>(new PerResolveLifetimeManager(), new InjectionFactory(CommentsHub.CreateCommentsHub));
            container.RegisterType<DirectoryHub>(new PerResolveLifetimeManager(), new InjectionFactory(DirectoryHub.CreateDirectoryHub));
            container.RegisterType<ServerStatusHub>(new PerResolveLifetimeManager(), new InjectionFactory(ServerStatusHub.CreateServerStatusHub));

            return container;
        }

        /// <summary>
        /// Each bundle gets a virtual path such as "~/js" plus a list of files added in sequence.
        /// jQuery is added before the plugins and validation scripts that extend it.
        /// </summary>
        private static void ConfigureBundles(Type javascriptType, Type cssType) {
            var javaScriptBundleMap = new Bundle("~/js", javascriptType);
            javaScriptBundleMap.AddFile("~/Scripts/jquery-1.7.1.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/jquery.unobtrusive-ajax.min.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/jquery-ui-1.8.16.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/jquery.validate.min.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/jquery.validate.unobtrusive.min.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/jquery.silverlight.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/jquery.dateFormat.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/Routing/JsRouting.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/Notification.js"); // General

            // A SimViewer deployment adds the multiselect plugin and SimViewer script. A portal
            // deployment adds the account, query-parsing and Silverlight scripts instead.
            if (SiteConfiguration.IsSimViewer) {
                javaScriptBundleMap.AddFile("~/Scripts/jquery.multiselect.min.js"); // SimViewer
                javaScriptBundleMap.AddFile("~/Scripts/SimViewer/SimViewer.js"); // SimViewer
            }
            else {
                javaScriptBundleMap.AddFile("~/Scripts/Account/Account.js"); // Portal
                javaScriptBundleMap.AddFile("~/Scripts/jquery.parsequery.js"); //Portal
                javaScriptBundleMap.AddFile("~/Scripts//Silverlight.js"); // Portal
            }

            // These general scripts are added after the branch, so they come after the
            // deployment-specific scripts in the bundle.
            javaScriptBundleMap.AddFile("~/Scripts/modernizr-2.5.3.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/Site.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/jquery.cookie.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/Shared/ResizeSilverlight.js"); // General
            javaScriptBundleMap.AddFile("~/Scripts/jquery.signalR-1.1.3.min.js"); // General

            BundleTable.Bundles.Add(javaScriptBundleMap);

            // The main stylesheet bundle. SimViewer.css is added only when the site runs as
            // SimViewer.
            var cssBundleMap = new Bundle("~/css", cssType);
            cssBundleMap.AddFile("~/Content/Site.css");
            cssBundleMap.AddFile("~/Content/Account.css");
            cssBundleMap.AddFile("~/Content/themes/base/jquery-ui.css"); // jQuery UI
            cssBundleMap.AddFile("~/Content/Notification.css");
            if (SiteConfiguration.IsSimViewer) {
                cssBundleMap.AddFile("~/Content/SimViewer.css");
            }
            BundleTable.Bundles.Add(cssBundleMap);

            // The splash bundle always includes SimViewer.css and the multiselect styles, whatever
            // IsSimViewer is set to.
            var splashCssBundleMap = new Bundle("~/splashCss", cssType);
            splashCssBundleMap.AddFile("~/Content/themes/base/jquery-ui.css"); // jQuery UI
            splashCssBundleMap.AddFile("~/Content/jquery.multiselect.css"); // jQuery UI
            splashCssBundleMap.AddFile("~/Content/SimViewer.css"); // SimViewer Splash Page
            splashCssBundleMap.AddFile("~/Content/Notification.css"); // General Notifications
            BundleTable.Bundles.Add(splashCssBundleMap);

            var configurationCssBundleMap = new Bundle("~/configurationCss", cssType);
            configurationCssBundleMap.AddFile("~/Content/Configuration.css");
            configurationCssBundleMap.AddFile("~/Content/themes/base/jquery-ui.css");
            BundleTable.Bundles.Add(configurationCssBundleMap);

            var licenseCssBundleMap = new Bundle("~/licenseCss", cssType);
            licenseCssBundleMap.AddFile("~/Content/License.css");
            BundleTable.Bundles.Add(licenseCssBundleMap);

            // Like the comment script bundle, this one carries its own copy of the SignalR client
            // script, so it does not rely on "~/js" for that file.
            var configurationJsBundleMap = new Bundle("~/configurationJs", javascriptType);
            configurationJsBundleMap.AddFile("~/Scripts/jquery.signalR-1.1.3.min.js");
            configurationJsBundleMap.AddFile("~/Scripts/Configuration/Configuration.js");
            // This path uses a lowercase "configuration" folder, unlike Configuration.js above it,
            // so it resolves only where the file system ignores case.
            configurationJsBundleMap.AddFile("~/Scripts/configuration/FindDeviceHandlers.js");
            BundleTable.Bundles.Add(configurationJsBundleMap);

            var userAdministrationCssBundleMap = new Bundle("~/userAdministrationCss", cssType);
            userAdministrationCssBundleMap.AddFile("~/Content/UserAdministration.css");
            BundleTable.Bundles.Add(userAdministrationCssBundleMap);

            var commentCssBundleMap = new Bundle("~/commentCss", cssType);
            commentCssBundleMap.AddFile("~/Content/Comment.css");
            commentCssBundleMap.AddFile("~/Content/themes/base/jquery-ui.css");
            BundleTable.Bundles.Add(commentCssBundleMap);

            var commentJsBundleMap = new Bundle("~/commentJs", javascriptType);
            commentJsBundleMap.AddFile("~/Scripts/jquery.signalR-1.1.3.min.js");
            commentJsBundleMap.AddFile("~/Scripts/Comment/Comment.js");
            BundleTable.Bundles.Add(commentJsBundleMap);

            var userAdministrationJsBundleMap = new Bundle("~/userAdministrationJs", javascriptType);
            userAdministrationJsBundleMap.AddFile("~/Scripts/Account/UserAdministration.js");
            BundleTable.Bundles.Add(userAdministrationJsBundleMap);

            // Each page-level feature below registers a matching style and script bundle pair. The
            // advanced-search pair reuses the Simulation files that the simple-search pair also
            // includes.
            var advancedSearchCssBundleMap = new Bundle("~/advancedSearchCss", cssType);
            advancedSearchCssBundleMap.AddFile("~/Content/Simulation.css");
            advancedSearchCssBundleMap.AddFile("~/Content/Search.css");
            BundleTable.Bundles.Add(advancedSearchCssBundleMap);

            var advancedSearchJsBundleMap = new Bundle("~/advancedSearchJs", javascriptType);
            advancedSearchJsBundleMap.AddFile("~/Scripts/Simulation/Simulation.js");
            advancedSearchJsBundleMap.AddFile("~/Scripts/Search/AdvancedSearch.js");
            BundleTable.Bundles.Add(advancedSearchJsBundleMap);

            var simpleSearchCssBundleMap = new Bundle("~/simpleSearchCss", cssType);
            simpleSearchCssBundleMap.AddFile("~/Content/Simulation.css");
            BundleTable.Bundles.Add(simpleSearchCssBundleMap);

            var simpleSearchJsBundleMap = new Bundle("~/simpleSearchJs", javascriptType);
            simpleSearchJsBundleMap.AddFile("~/Scripts/Simulation/Simulation.js");
            BundleTable.Bundles.Add(simpleSearchJsBundleMap);

            var cleanupCssBundleMap = new Bundle("~/cleanupCss", cssType);
            cleanupCssBundleMap.AddFile("~/Content/Cleanup.css");
            BundleTable.Bundles.Add(cleanupCssBundleMap);

            var cleanupJsBundleMap = new Bundle("~/cleanupJs", javascriptType);
            cleanupJsBundleMap.AddFile("~/Scripts/Cleanup/Cleanup.js");
            BundleTable.Bundles.Add(cleanupJsBundleMap);
        }
    }
}
