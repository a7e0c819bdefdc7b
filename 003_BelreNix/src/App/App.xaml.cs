using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using BelreNix.ViewModels;

namespace BelreNix
{
    /// <summary>
    /// The desktop debrief viewer: its settings and its start. The window opens the .ssx file (or session folder)
    /// named on the command line (double click or drag and drop on the program).
    /// </summary>
    public partial class App : Application
    {
        // Settings the viewer reads (in the Silverlight viewer they came from the host page).
        public static bool PreventVideo = true;
        public static bool IsSimViewer = true;
        public static bool IsUserAdmin = false;
        public static bool IsLicensed = false;
        public static bool IsSimManUploadEnabled = false;
        public static bool EnableDelete = false;
        public static bool ShowVersion = true;
        public static bool ShowDiagnostics = false;
        public static bool SimViewInSimManager = false;
        public static string Hostname = Environment.MachineName;
        public static string Username = Environment.UserName;
        public static string RelativeUrlEndpoint = "/DramevanWebService";
        public static string CatalogEndpoint = string.Empty;
        public static string GetEndpoint = string.Empty;
        public static string PutEndpoint = string.Empty;
        public static string SsxPath = string.Empty;

        private readonly AppBootstrapper _bootstrapper;

        public App()
        {
            _bootstrapper = new AppBootstrapper();
        }

        /// <summary>
        /// Records an error: the desktop viewer has no server to send it to, so it goes to the trace listeners.
        /// </summary>
        public static void LogToServer(Exception e)
        {
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} BelreNix error: {1}", DateTime.Now, e));
        }

        /// <summary>
        /// The window's view model: the session named by the first argument, if any.
        /// </summary>
        public static MainWindowViewModel CreateMainWindowViewModel(string[] args)
        {
            if (args == null || args.Length == 0 || string.IsNullOrEmpty(args[0]))
            {
                return new MainWindowViewModel();
            }

            SsxPath = args[0];
            return new MainWindowViewModel(args[0], File.Exists(args[0]));
        }
    }
}
