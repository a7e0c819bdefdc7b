/*
 * Copies the metadata in a simulation's SimulationActivity.xml onto its database record and links
 * its video recordings. Parse loads the simulation with its Files and Recordings, reads the stored
 * file through Protect.ReadSimulationFileFromFile and maps the root attribute and child elements
 * onto the simulation's properties. When the simulation has no linked recordings, every
 * Device/Files/File entry becomes a recording, reusing an existing row with the same Id when one
 * is present. All changes are committed in one save at the end.
 */
using Dramevan.Poco;
using Dramevan.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;

namespace Dramevan.Web.Helpers.DramevanFileParser
{
    public class SimulationactivityParser : IDramevanFileParser
    {
        private Guid _simulationId;
        private IUnitOfWork _unitOfWork;

        public SimulationactivityParser(Guid simulationId, IUnitOfWork unitOfWork)
        {
            _simulationId = simulationId;
            _unitOfWork = unitOfWork;
        }

        public bool CanParse(string filename)
        {
            // Name comparison is left to Protect.IsSameFileName.
            return Protect.IsSameFileName("SimulationActivity.xml", filename);
        }

        // Hanterar informationen i SimulationActivity.xml som innehåller data om simuleringen:
        /*
         * <SimulationActivity Active="False">
                <SimulationName>Blödning</SimulationName>
                <CourseName>Ett</CourseName>
                <ClassName>A</ClassName>
                <Recordings>…</Recordings>
                <Description />
            </SimulationActivity>
        */
        public void Parse(string filename)
        {
            // Recordings are loaded so the check further down can tell whether recordings are
            // already linked.
            var simulation = _unitOfWork.Simulation.Find(x => x.Id == _simulationId, includeProperties: new[] { "Files", "Recordings" }).SingleOrDefault();

            var simulationActivity = XDocument.Load(Protect.ReadSimulationFileFromFile(simulation.Files.Where(x => x.OrgPath == filename).SingleOrDefault().ServerPath)).Root;

            if (simulationActivity.Attribute("Active")!= null)
            {
                var activeMode = false;
                // An unparseable value such as "yes" leaves activeMode false, so the simulation
                // becomes inactive; "True" or "true" makes it active.
                bool.TryParse(simulationActivity.Attribute("Active").Value, out activeMode);
                simulation.Active = activeMode;
            }
            
            if (simulationActivity.Element("SimulationName") != null)
            {
                simulation.Name = simulationActivity.Element("SimulationName").Value;
            }
            else
            {
                // Without a SimulationName element the simulation is named after the file, for
                // example "SimulationActivity.xml".
                simulation.Name = filename;
            }

            // CourseName, ClassName and Description are only overwritten when their element
            // exists; otherwise the stored values remain.
            if (simulationActivity.Element("CourseName") != null)
            {
                simulation.CourseName = simulationActivity.Element("CourseName").Value;
            }

            if (simulationActivity.Element("ClassName") != null)
            {
                simulation.ClassName = simulationActivity.Element("ClassName").Value;
            }

            if (simulationActivity.Element("Description") != null)
            {
                simulation.Description = simulationActivity.Element("Description").Value;
            }

            // Recordings are built only when none are linked, so parsing the same file again adds
            // no duplicate links.
            if (simulation.Recordings == null || simulation.Recordings.Count==0)
            {
                simulation.Recordings = new List<Poco.Recording>();

                // Unlike the fields above, the Recordings element is read without a null check, as
                // is each device's Files element.
                foreach (var deviceXml in simulationActivity.Element("Recordings").Elements("Device"))
                {
                    foreach (var fileXml in deviceXml.Element("Files").Elements("File"))
                    {
                        // Looks up an existing recording by the file's Id so an already stored
                        // recording is linked instead of inserted twice.
                        Poco.Recording newRecording = _unitOfWork.Recordings.SingleOrDefault(x => x.Id == Guid.Parse(fileXml.Attribute("Id").Value));
                        
                        if (newRecording == null)
                        {

                            // Start and End are Windows file times, counts of 100-nanosecond ticks
                            // since 1601-01-01 UTC; a value of 0 gives exactly that date. The path
                            // has the form working directory, simulation id, "Recordings", then
                            // the recording Id plus ".dramevan".
                            newRecording = new Poco.Recording()
                            {
                                Id = Guid.Parse(fileXml.Attribute("Id").Value),
                                SimulationId = _simulationId,
                                StartTime = DateTime.FromFileTimeUtc(Int64.Parse(fileXml.Attribute("Start").Value)),
                                EndTime = DateTime.FromFileTimeUtc(Int64.Parse(fileXml.Attribute("End").Value)),
                                DeviceId = Int32.Parse(deviceXml.Attribute("Id").Value),
                                Type = "Video",
                                PathAndFilename = Path.Combine((SiteConfiguration.WorkingDirectory(_unitOfWork)), _simulationId.ToString(), "Recordings", fileXml.Attribute("Id").Value + ".dramevan")
                            };

                            // Skapar databasposten för inspelningen.
                            _unitOfWork.Recordings.Insert(newRecording);
                        }
                        
                        // Kopplar ihop databasposten med simuleringsposten.
                        simulation.Recordings.Add(newRecording);
                    }
                }
            }
            

            // The metadata changes, new recordings and links are all written by this single save.
            _unitOfWork.Simulation.Update(simulation);
            _unitOfWork.Save();
        }
    }
}
