using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Model;

namespace Dramevan.Web.Helpers
{
    /// <summary>
    /// The site's settings: the appSettings of Web.config, with the defaults the product ships with.
    /// </summary>
    public static class SiteConfiguration
    {
        private static string Setting(string key, string defaultValue)
        {
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }

        private static long Bytes(string key, long defaultMegabytes)
        {
            return long.Parse(Setting(key, defaultMegabytes.ToString())) * 1024 * 1024;
        }

        /// <summary>True when the site runs as the stand-alone SimViewer, false as the SimView server.</summary>
        public static bool IsSimViewer
        {
            get { return bool.Parse(Setting("IsSimViewer", "false")); }
        }

        /// <summary>Mobile when the SimViewer runs under a SimViewer mobile licence (AuthorizeHardwareAttribute marks it).</summary>
        public static SimViewerType SimViewerType
        {
            get { return Environment.GetEnvironmentVariable("ZALREVEL_SIMVIEWER") == "2" ? SimViewerType.Mobile : SimViewerType.Default; }
        }

        public static string ProductName
        {
            get { return Setting("ProductName", IsSimViewer ? "SimViewer" : "SimView Server"); }
        }

        public static string ServerName
        {
            get { return Setting("ServerName", null); }
        }

        public static string BuildVersion
        {
            get { return typeof(SiteConfiguration).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>host[:port] of the licence activation server.</summary>
        public static string ActivationServer
        {
            get { return Setting("ActivationServer", "127.0.0.1:8090"); }
        }

        /// <summary>The SimView beacon (PrivoVio's simViewBeaconLink under SimMan), which keeps the address of each server id's server.</summary>
        public static string SimViewBeaconLink
        {
            get { return Setting("SimViewBeaconLink", "http://127.0.0.1:8092/beacon"); }
        }

        /// <summary>The server's log folder (the one LogFilesCleanupHandler cleans).</summary>
        public static string LogFilePath
        {
            get
            {
                return Setting("LogFilePath", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TelbeTra", "SimViewServer"));
            }
        }

        public static bool EnableLog
        {
            get { return bool.Parse(Setting("EnableLog", "true")); }
        }

        public static bool EnableCPRdata
        {
            get { return bool.Parse(Setting("EnableCPRdata", "true")); }
        }

        public static bool ShowDiagnostics
        {
            get { return bool.Parse(Setting("ShowDiagnostics", "false")); }
        }

        /// <summary>The folder of the simulations: the server configuration's working directory, else appSetting pathToSaveFiles.</summary>
        public static string WorkingDirectory(IUnitOfWork unitOfWork)
        {
            var serverConfig = unitOfWork.ServerConfig.Get().FirstOrDefault();
            if (serverConfig != null && !string.IsNullOrEmpty(serverConfig.WorkingDirectory))
                return serverConfig.WorkingDirectory;
            return Setting("pathToSaveFiles", null);
        }

        public static TimeSpan MaxRecordingTimeSpan
        {
            get { return TimeSpan.Parse(Setting("MaxRecordingTimeSpan", "02:00:00")); }
        }

        /// <summary>Free bytes below which the disk counts as full.</summary>
        public static long FreeSpaceFullThreshold
        {
            get { return Bytes("FreeSpaceFullThresholdMB", 1024); }
        }

        /// <summary>Free bytes needed to start a recording.</summary>
        public static long FreeSpaceThresholdStartRecording
        {
            get { return Bytes("FreeSpaceThresholdStartRecordingMB", 2048); }
        }

        /// <summary>Free bytes below which a running recording is stopped.</summary>
        public static long FreeSpaceThresholdStopRecording
        {
            get { return Bytes("FreeSpaceThresholdStopRecordingMB", 1024); }
        }
    }
}
