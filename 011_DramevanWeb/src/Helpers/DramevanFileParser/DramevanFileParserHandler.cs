/*
 * Dispatches a filename to the event log, simulation activity and legacy event log parsers,
 * created in that order for one simulation. Every parser whose CanParse accepts the name runs, not
 * only the first match.
 */
using System;
using System.Collections.Generic;
using Dramevan.Repositories.Interfaces;
using Dramevan.Poco;
using Dramevan.Web.Service;
using System.Web.WebPages.Scope;
using System.Web;

namespace Dramevan.Web.Helpers.DramevanFileParser
{
    public class DramevanFileParserHandler
    {
        List<IDramevanFileParser> _dramevanFileParsers;

        /// <summary>
        /// The parsers get no simulation manager, so the legacy parser gets no session timing.
        /// </summary>
        public DramevanFileParserHandler(IUnitOfWork unitOfWork, Guid simulationId) : this(unitOfWork, simulationId, null) { }

        public DramevanFileParserHandler(IUnitOfWork unitOfWork, Guid simulationId, ISimulationManager simulationManager)
        {
            _dramevanFileParsers = new List<IDramevanFileParser>() {
                 new EventLogParser(simulationId, unitOfWork),
                 new SimulationactivityParser(simulationId, unitOfWork),
                 new LegacyEventLogParser(simulationId, unitOfWork, simulationManager),
            };
        }
        
        public void ParseFile(string filename)
        {
            _dramevanFileParsers.ForEach(dramevanParser =>
            {
                if (dramevanParser.CanParse(filename))
                {
                    dramevanParser.Parse(filename);
                }
            });
        }
    }
}
