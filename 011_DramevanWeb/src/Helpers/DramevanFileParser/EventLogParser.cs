/*
 * Rebuilds a simulation's instructors and participants from its EventLog.xml and sets its manikin
 * type and scenario name. Existing people are deleted and saved before the file is read, then new
 * lists are built from the Instructors and Students Person elements. Each participant gets the
 * role that ParticipantRole.GetAll returns first.
 */
using Dramevan.Repositories.Interfaces;
using System;
using System.Linq;
using System.Xml.Linq;

namespace Dramevan.Web.Helpers.DramevanFileParser
{
    public class EventLogParser : IDramevanFileParser
    {
        private Guid _simulationId;
        private IUnitOfWork _unitOfWork;

        public EventLogParser(Guid simulationId, IUnitOfWork unitOfWork)
        {
            _simulationId = simulationId;
            _unitOfWork = unitOfWork;
        }

        public bool CanParse(string filename)
        {
            return Protect.IsSameFileName("EventLog.xml", filename);
        }

        public void Parse(string filename)
        {
            var simulation = _unitOfWork.Simulation.Get(x => x.Id == _simulationId, includeProperties: new[] { "Files", "Instructors", "Participants" }).SingleOrDefault();

            // Rensa gammalt
            simulation.Participants.ToList().ForEach(x => _unitOfWork.Participant.Delete(x.Id));

            // Deletion goes by Id through the repositories; the lists are copied first so the
            // deletes do not run while the collections are being enumerated.
            simulation.Instructors.ToList().ForEach(x => _unitOfWork.Instructor.Delete(x.Id));

            _unitOfWork.Simulation.Update(simulation);
            // The deletions are committed here, before the XML is loaded or the new lists exist.
            _unitOfWork.Save();

            var xmlDoc = XDocument.Load(Protect.ReadSimulationFileFromFile(simulation.Files.Where(x => x.OrgPath == filename).SingleOrDefault().ServerPath));

            if (xmlDoc.Root.Element("ManikinUsed") != null)
            {
                string manikinName = xmlDoc.Root.Element("ManikinUsed").Value;
                // An empty ManikinUsed element keeps the previous SimTypeName.
                if (!string.IsNullOrEmpty(manikinName))
                {
                    simulation.SimTypeName = manikinName;
                }
            }
            
            // Instructors
            simulation.Instructors = xmlDoc.Root.Element("Instructors").Elements("Person").Select(x => new Poco.Instructor()
            {
                Name = x.Attribute("Name").Value
            }).ToList();

            // Students
            simulation.Participants = xmlDoc.Root.Element("Students").Elements("Person").Select(x => new Poco.Participant()
            {
                Name = x.Attribute("Name").Value,
                ParticipantRoleId = _unitOfWork.ParticipantRole.GetAll().First().Id
            }).ToList();
            
            // ScenarioName also renames the simulation, but only while its name still equals
            // SimulationManager.STANDARDIZED_PATIENT.
            if (xmlDoc.Root.Element("ScenarioName") != null)
            {
                simulation.ScenarioName = xmlDoc.Root.Element("ScenarioName").Value;
                // Om det är Standardiserad patient som inte fått ett anpassat namn
                if (simulation.Name == SimulationManager.STANDARDIZED_PATIENT)
                {
                    simulation.Name = xmlDoc.Root.Element("ScenarioName").Value;
                }
            }

            // Saves the new instructors, participants and the name fields together.
            _unitOfWork.Simulation.Update(simulation);
            _unitOfWork.Save();
        }
    }
}
