/*
 * Converts a legacy event log attached to a simulation into an "EventLog.xml" file, unless the
 * simulation already has one. Each of the two constructors takes the session's server creation
 * time and client time offset, from a simulation manager or from a SessionInfo, and hands them to
 * the converter. Parse opens the stored legacy file and converts it into an in-memory stream. When
 * the conversion is valid, Parse stores the result through the debrief viewer service. In both
 * outcomes it writes the converter's error and warning text to the Elmah log.
 */
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers.DramevanFileParser;
using System;
using System.Linq;
using System.IO;
using Elmah;

using File = System.IO.File;
namespace Dramevan.Web.Helpers.DramevanFileParser
{
    public class LegacyEventLogParser : IDramevanFileParser
    {
        Guid _simulationId;
        IUnitOfWork _unitOfWork;
        DebriefViewerService _debriefViewerService;

        /// <summary>
        /// Stays null, and the offset below stays TimeSpan.Zero, when no session info is supplied;
        /// the converter receives these defaults as they are.
        /// </summary>
        DateTime? _sessionCreateServerTime;
        TimeSpan _clientTimeOffset;
        
        public LegacyEventLogParser(Guid simulationId, IUnitOfWork unitOfWork, ISimulationManager simulationManager)
        {
            _simulationId = simulationId;
            _unitOfWork = unitOfWork;
            _debriefViewerService = new DebriefViewerService(unitOfWork, simulationManager);

            if (simulationManager != null && simulationManager.SessionInfo != null)
            {
                _clientTimeOffset = simulationManager.SessionInfo.ClientTimeOffset;
                _sessionCreateServerTime = simulationManager.SessionInfo.SessionCreateServerTime;
            }
        }

        public LegacyEventLogParser(Guid simulationId, IUnitOfWork unitOfWork, SessionInfo sessionInfo)
        {
            _simulationId = simulationId;
            _unitOfWork = unitOfWork;
            // No simulation manager exists on this path, so null is passed typed as
            // ISimulationManager.
            _debriefViewerService = new DebriefViewerService(unitOfWork, (ISimulationManager)null);

            if (sessionInfo != null)
            {
                _clientTimeOffset = sessionInfo.ClientTimeOffset;
                _sessionCreateServerTime = sessionInfo.SessionCreateServerTime;
            }
        }

        public bool CanParse(string filename)
        {
            // Matches the bare name only, ignoring case, so "legacyeventlog.XML" is accepted but a
            // name with a folder prefix is not.
            return String.Equals(filename, "LegacyEventLog.xml", StringComparison.InvariantCultureIgnoreCase);
        }

        public void Parse(string filename)
        {
            var simulation = _unitOfWork.Simulation.Get(x => x.Id == _simulationId, includeProperties: "Files").SingleOrDefault();

            // A simulation that already has an EventLog.xml file keeps it; the legacy file is then
            // skipped without conversion or logging.
            if (simulation.Files.Where(x => x.OrgPath == "EventLog.xml").Count() > 0)
                return;

            // Opens the file stored on the server for the entry whose original path equals the
            // given filename.
            using (FileStream legacyEventLogStream = File.Open(simulation.Files.Where(x => x.OrgPath == filename).SingleOrDefault().ServerPath, FileMode.Open))
            {
                using (MemoryStream eventLogStream = new MemoryStream())
                {
                    // The conversion runs in the constructor and writes into eventLogStream;
                    // validity and messages are read from the converter afterwards.
                    ConvertLegacyEventLog legacyEventLogConverter = new ConvertLegacyEventLog(legacyEventLogStream, eventLogStream, _sessionCreateServerTime, _clientTimeOffset);

                    // Rewinds the converted stream so that storing it reads from the first byte
                    // rather than from where the converter stopped writing.
                    eventLogStream.Seek(0, SeekOrigin.Begin);

                    if (legacyEventLogConverter.getValid())
                    {
                        // Hämtar "SimulationActivity.xml" para att lägga till "EventLog.xml"
                        var catalog = _debriefViewerService.GetSimulationActivityCatalogFromDb(_simulationId);

                        // Lägger till "EventLog.xml" i databasen och i mappen.
                        _debriefViewerService.PutSimulationActivityFileInDb(_simulationId, "EventLog.xml", catalog.ChangeDate, DateTime.UtcNow, eventLogStream);

                        // Logga lyckat lagd "EventLog.xml"
                        ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Error()
                        {
                            Message = filename,
                            Time = DateTime.UtcNow,
                            Type = "ConvertLegacyEventLog",
                            Detail = legacyEventLogConverter.getErrorAndWarningDescription(),
                            Source = legacyEventLogConverter.getErrorDescription()
                        });
                    }
                    else
                    {
                        // Invalid conversions store nothing and are logged with the same fields as
                        // successful ones.
                        ErrorLog.GetDefault(System.Web.HttpContext.Current).Log(new Error()
                        {
                            Message = filename,
                            Time = DateTime.UtcNow,
                            Type = "ConvertLegacyEventLog",
                            Detail = legacyEventLogConverter.getErrorAndWarningDescription(),
                            Source = legacyEventLogConverter.getErrorDescription()
                        });
                    }
                }
            }
        }
    }
}
