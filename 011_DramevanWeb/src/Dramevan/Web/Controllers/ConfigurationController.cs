/*
 * Serves the configuration pages and their AJAX endpoints. Index primes the PTZ camera black-list
 * cache, trims the process working set through a Win32 call, and can set a static startup flag.
 * ServerSettings builds a view model from defaults overlaid with the single stored ServerConfig
 * record. UpdateServerSettings validates the posted settings, refuses working-directory changes
 * while the simulation manager is recording, inserts or updates the record, saves, and refreshes
 * the cached working directory. ValidateSMTP probes a host on port 25 and reports whether its
 * greeting carries the 220 reply code.
 */
using AutoMapper;
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Shared;
using Dramevan.Web.Auth;
using Dramevan.Web.Filters;
using Dramevan.Web.Helpers;
using Dramevan.Web.ViewModel;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace Dramevan.Web.Controllers
{
    [Internationalization]
    public class ConfigurationController : Controller
    {
        private readonly ISimulationManager _sessionManager;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// EmptyWorkingSet asks Windows to page out as much of the process's working set as it can;
        /// pages come back on their next use.
        /// </summary>
        [DllImport( "psapi.dll" )]
        static extern int EmptyWorkingSet( IntPtr hwProc );

        static void MinimizeFootprint()
        {
            EmptyWorkingSet( System.Diagnostics.Process.GetCurrentProcess().Handle );
        }

        public ConfigurationController(ISimulationManager sessionManager, IUnitOfWork unitOfWork)
        {
            _sessionManager = sessionManager;
            _unitOfWork = unitOfWork;
        }

        //
        // GET: /Configuration/

        [AuthorizeHardware]
        public ActionResult Index(bool minimize = false)
        {
            lock (this)
            {
                //
                // Cache the black list of PTZ cameras, as
                // checking the list needs to be very fast...
                HtmlHelperExtensions.LoadPTZCameraBlackList();
                //
                // Release all memory so that the application
                // is sitting there with the smallest footprint
                MinimizeFootprint();

                if (minimize)
                {
                    // The static StartupInfo flag is only ever set to true in this file, never
                    // cleared.
                    StartupInfo.NavigateToConfiguration = true;
                }
            }
            return View();
        }

        //
        // GET: /Configuration/ServerSettings

        [AuthorizeHardware]
        [DramevanAuthorize]
        public ActionResult ServerSettings()
        {
            var serverConfig = _unitOfWork.ServerConfig.Get().FirstOrDefault();
            // Defaults are filled in first so that Mapper.Map lays the stored record's mapped
            // values on top of them.
            var serverSettings = new ServerSettings { EnableCuda = true, ServerName = Environment.MachineName, EnableComments = true, EnableAudioCapture = false };
            Mapper.Map(serverConfig, serverSettings);
            if ( string.IsNullOrEmpty( serverSettings.WorkingDirectory ) )
            {
                // If there is no configured working directory, use the one
                // taken from the startup file default one for the simulation.

                serverSettings.WorkingDirectory = ConfigurationManager.AppSettings[ "pathToSaveFiles" ];
            }
            if ( string.IsNullOrEmpty( serverSettings.ServerName ) )
            {
                serverSettings.ServerName = Environment.MachineName;
            }
            return View(serverSettings);
        }

        protected void _RegisterServerName( string name )
        {
        }

        [HttpPost]
        [DramevanAuthorize]
        public ActionResult UpdateServerSettings(ServerSettings serverSettings)
        {
            // An invalid model gets the full settings view back, while every other outcome gets
            // JSON, so callers must handle both response shapes.
            if (!ModelState.IsValid) return View("ServerSettings", serverSettings);
            _RegisterServerName( serverSettings.ServerName );
            var serverConfig = _unitOfWork.ServerConfig.Get().FirstOrDefault();
            // When no record exists or the stored directory is empty, the posted directory is
            // replaced by the pathToSaveFiles app setting.
            if ( serverConfig == null || string.IsNullOrEmpty( serverConfig.WorkingDirectory ) )
            {
                // Until a directory has been specified, the application files
                // need to be accessed from the directory specified in the startup file.

                serverSettings.WorkingDirectory = ConfigurationManager.AppSettings[ "pathToSaveFiles" ];
            }
            if (_sessionManager.IsRecording)
            {
                // Rejects any directory change during recording, e.g. stored "D:\Rec" and posted
                // "E:\Rec" fail the last clause, while two empty values pass.
                if ( serverConfig == null && !string.IsNullOrEmpty( serverSettings.WorkingDirectory ) ||
                    serverConfig != null && (
                         (string.IsNullOrEmpty( serverSettings.WorkingDirectory ) != string.IsNullOrEmpty( serverConfig.WorkingDirectory ) ) ||
                         ( !string.IsNullOrEmpty( serverSettings.WorkingDirectory ) && serverSettings.WorkingDirectory != serverConfig.WorkingDirectory )
                    ) )
                {
                    return Json( new { Updated = false, FailureReason = AppResources.Configuration_WorkingDirectoryWhileRecordingErrorMessage } );
                }
            }
            if (serverConfig == null)
            {
                serverConfig = new ServerConfig();
                Mapper.Map(serverSettings, serverConfig);
                _unitOfWork.ServerConfig.Insert(serverConfig);
            }
            else
            {
                // Only updates of an existing record check that the directory exists; a first
                // insert is stored without this check.
                if ( !Directory.Exists( serverSettings.WorkingDirectory ) )
                {
                    return Json( new { Updated = false, FailureReason = AppResources.Configuration_WorkingDirectoryNotFoundErrorMessage } );
                }
                // Copying the record's key onto the posted model makes the mapping write the
                // record's own Id back rather than the posted one.
                serverSettings.Id = serverConfig.Id;
                Mapper.Map(serverSettings, serverConfig);
                _unitOfWork.ServerConfig.Update(serverConfig);
            }
            // Save must come before the cache refresh, which re-reads the working directory
            // through this unit of work; the cache entry expires one hour later, with no sliding
            // expiration.
            _unitOfWork.Save();

            //Update cache

            HttpRuntime.Cache.Insert("workingDirectory", SiteConfiguration.WorkingDirectory(_unitOfWork), null, DateTime.Now.AddHours(1), System.TimeSpan.Zero);

            return Json(new { Updated = true, FailureReason = "" });
        }

        [HttpPost]
        public ActionResult ValidateSMTP(string hostName)
        {
            bool validSMTP = false;
            string response = string.Empty;
            StringBuilder sbrBuilder = new StringBuilder();

            try
            {
                TcpClient tcpClient = new TcpClient();
                // ReceiveTimeout is 5000 ms and bounds only reads; Connect is not limited by it.
                tcpClient.ReceiveTimeout = 5000;
                tcpClient.Connect(hostName, 25);

                if (tcpClient.Connected)
                {
                    using (StreamReader sr = new StreamReader(tcpClient.GetStream()))
                    {
                        // Reads lines while Peek reports more data; the first line, the server
                        // greeting, is kept separately in response.
                        while (sr.Peek() >= 0)
                        {
                            string line = sr.ReadLine();
                            if (string.IsNullOrEmpty(response))
                                response = line;
                            sbrBuilder.AppendLine(line);
                        }
                    }

                    // In SMTP, 220 is the service-ready reply code; Contains matches it anywhere
                    // in the greeting line.
                    if (response.Contains("220"))
                    {
                        validSMTP = true;
                    }
                    tcpClient.Close();
                }

                // CR and LF become literal \r and \n text so the message's line breaks appear
                // escaped.
                return Json(new { Message = sbrBuilder.ToString().Replace("\r", "\\r").Replace("\n", "\\n"), ValidSMTP = validSMTP });
            }
            catch (Exception exp)
            {
                // Any failure, such as a name lookup error or a refused connection, is reported as
                // its message with ValidSMTP false.
                return Json(new { Message = exp.Message, ValidSMTP = false });
            }
        }

    }
}
