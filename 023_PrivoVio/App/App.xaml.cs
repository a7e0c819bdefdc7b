// The viewer's start (missing from the first commit): the settings the host page passes as InitParams
// ("key=value,key=value", as 011's HtmlHelperExtensions.InitParams writes them; here the program's arguments), read
// once into the static members of App that the code reads everywhere; LogToServer; the Caliburn bootstrapper.
// The WPF application object is AppHost (App.xaml); App holds the settings and is no WPF type, so that the code that
// reads them also runs where WPF cannot (the tests under Mono).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Browser;
using System.Windows;
using PrivoVio.Model;

namespace PrivoVio
{
    public partial class AppHost : Application
    {
        private AppBootstrapper _bootstrapper;

        public AppHost()
        {
            var args = Environment.GetCommandLineArgs();
            App.Configure(App.ParseInitParams(string.Join(",", args, 1, args.Length - 1)));
            _bootstrapper = new AppBootstrapper();
        }
    }

    public class App
    {
        /// <summary>The running application (the plug-in's in Silverlight).</summary>
        public static Application Current
        {
            get { return Application.Current; }
        }

        public static IDictionary<string, string> InitParams { get; private set; }
        public static Size Size { get; set; }
        public static string SilverlightRootURI { get; private set; }
        public static ViewerType ViewerType { get; private set; }
        public static bool IsSimViewer { get; private set; }
        public static bool SimViewInSimManager { get; private set; }
        public static bool IsLicensed { get; private set; }
        public static bool IsUserAdmin { get; private set; }
        public static bool IsSimManUploadEnabled { get; private set; }
        public static string Username { get; private set; }
        public static string Hostname { get; private set; }
        public static bool ShowDiagnostics { get; private set; }
        public static bool ShowVersion { get; private set; }
        public static bool PreventVideo { get; private set; }
        public static bool NavigateToConfiguration { get; private set; }
        public static bool EnableDelete { get; private set; }
        public static bool EnableCPRData { get; private set; }
        public static bool IsInFullscreenMode { get; set; }
        public static string PutEndpoint { get; private set; }
        public static string GetEndpoint { get; private set; }
        public static string CatalogEndpoint { get; private set; }
        public static string RelativeUrlEndpoint { get; private set; }
        public static int BufferingTime { get; private set; }
        public static double LogWidthViewPercentage { get; private set; }
        public static double VideoViewPercentage { get; private set; }
        public static string TimeFormatDefinition { get; private set; }
        public static string SsxPath { get; private set; }
        public static string SimViewBeaconLink { get; private set; }

        /// <summary>"key=value,key=value" into a dictionary (keys as written).</summary>
        public static IDictionary<string, string> ParseInitParams(string text)
        {
            var result = new Dictionary<string, string>();
            foreach (var pair in (text ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var split = pair.IndexOf('=');
                if (split > 0)
                    result[pair.Substring(0, split).Trim()] = pair.Substring(split + 1).Trim();
            }
            return result;
        }

        /// <summary>Reads the settings; what the page leaves out keeps the viewer's default.</summary>
        public static void Configure(IDictionary<string, string> initParams)
        {
            InitParams = initParams;
            Size = new Size(Read("width", 1280.0), Read("height", 800.0));
            SilverlightRootURI = Read("rootUri", "http://127.0.0.1/");
            if (!SilverlightRootURI.EndsWith("/"))
                SilverlightRootURI += "/";
            ViewerType = Read("viewerType", "Debrief") == "Viewer" ? ViewerType.Viewer : ViewerType.Debrief;
            IsSimViewer = Read("isSimViewer", false);
            SimViewInSimManager = Read("simViewInSimManager", false);
            IsLicensed = Read("isLicensed", false);
            IsUserAdmin = Read("isUserAdmin", false);
            IsSimManUploadEnabled = Read("isSimManUploadEnabled", false);
            Username = Read("username", string.Empty);
            Hostname = Read("hostname", string.Empty);
            ShowDiagnostics = Read("showDiagnostics", false);
            ShowVersion = Read("showVersion", false);
            PreventVideo = Read("preventVideo", false);
            NavigateToConfiguration = Read("startInConfiguration", false);
            EnableDelete = Read("enableDelete", false);
            EnableCPRData = Read("enableCPRData", false);
            RelativeUrlEndpoint = Read("relativeUrlEndpoint", "DebriefViewerService");
            PutEndpoint = Read("putEndpoint", (string)null);
            GetEndpoint = Read("getEndpoint", (string)null);
            CatalogEndpoint = Read("catalogEndpoint", (string)null);
            BufferingTime = Read("bufferingTime", 5);
            LogWidthViewPercentage = Read("logWidthViewPercentage", 0.3);
            VideoViewPercentage = Read("videoViewPercentage", 0.7);
            TimeFormatDefinition = Read("timeFormatDefinition", "HH:mm:ss");
            SsxPath = Read("ssxPath", (string)null);
            SimViewBeaconLink = Read("simViewBeaconLink", (string)null);
            string lang;
            if (initParams.TryGetValue("lang", out lang) && !string.IsNullOrEmpty(lang))
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
        }

        private static string Read(string key, string fallback)
        {
            string value;
            return InitParams.TryGetValue(key, out value) && !string.IsNullOrEmpty(value) ? value : fallback;
        }

        private static bool Read(string key, bool fallback)
        {
            bool value;
            return bool.TryParse(Read(key, (string)null), out value) ? value : fallback;
        }

        private static int Read(string key, int fallback)
        {
            int value;
            return int.TryParse(Read(key, (string)null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        private static double Read(string key, double fallback)
        {
            double value;
            return double.TryParse(Read(key, (string)null), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        /// <summary>Hands the exception to the host page's logError, which reports it to the server (as the
        /// diagnostics trace does).</summary>
        public static void LogToServer(Exception ex)
        {
            if (ex == null)
                return;
            HtmlPage.Window.CreateInstance("logError", HttpUtility.HtmlEncode(ex.ToString()));
        }
    }
}
