/*
 * Builds a PDF report of a simulation run and sends it to the browser as a download. The report
 * comes either from the files stored for a simulation record (Get) or from entries inside a .ssx
 * archive (GetFromSSX, which calls GetStreamFromSSX). Both paths read the activity, event log,
 * scenario and original event log XML into streams, hand them to SimulationReport with the
 * client's UTC offset and a log filter level, then render the MigraDoc document to PDF in memory.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers;
using Dramevan.Web.Helpers.Report;
using Dramevan.Poco;
using Unity;

namespace Dramevan.Web.Controllers
{
    public class ReportController : Controller
    {
        /// <summary>
        /// Data access comes from the injected unit of work; it is only used to look up simulation
        /// records in Get.
        /// </summary>
        private IUnitOfWork _unitOfWork;

        public ReportController(IUnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public FileContentResult Get(Guid id, string filterLevel, TimeSpan clientUTCOffset)
        {
            // The Files collection is loaded eagerly because every following lookup searches it
            // for a named file.
            Simulation simulation = _unitOfWork.Simulation.Get(x => x.Id == id, includeProperties: "Files").SingleOrDefault();
            File simulationFile = simulation.Files.GetSimulationFileStruct("simulationActivity.xml");
            File eventLogFile = simulation.Files.GetSimulationFileStruct("EventLog.xml");
            File scenarioFile = simulation.Files.GetSimulationFileStruct("Scenario.xml");
            File originalEventLogFile = simulation.Files.GetSimulationFileStruct("OriginalEventLog.xml");

            // The activity and event log files are dereferenced directly, so a simulation must
            // have both; the scenario and original event log are optional and become null streams
            // when absent.
            System.IO.Stream simulationStream = simulationFile.ServerPath.ReadSimulationFileFromFile();
            System.IO.Stream eventLogStream = eventLogFile.ServerPath.ReadSimulationFileFromFile();
            System.IO.Stream scenarioFileStream = scenarioFile != null ? scenarioFile.ServerPath.ReadSimulationFileFromFile() : null;
            System.IO.Stream originalEventLogFileStream = originalEventLogFile != null ? originalEventLogFile.ServerPath.ReadSimulationFileFromFile() : null;

            var logFilterLevel = SimulationReport.LogFilterLevel.Basic;
            // The text filterLevel is parsed by name into the report's filter enum.
            Enum.TryParse(filterLevel, out logFilterLevel);
            SimulationReport report = new SimulationReport(simulationStream, eventLogStream, scenarioFileStream, originalEventLogFileStream, clientUTCOffset, logFilterLevel);
            MigraDocCore.DocumentObjectModel.Document doc = report.CreateDocument();
            // The constructor's true flag asks the renderer for Unicode text encoding.
            MigraDocCore.Rendering.PdfDocumentRenderer renderer = new MigraDocCore.Rendering.PdfDocumentRenderer(true) { Document = doc };
            renderer.RenderDocument();

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // Passing false keeps the memory stream open after saving, so its buffer can still be
            // read for the response.
            renderer.Save(stream, false);
            
            // The download name falls back to "Standardized Patient" when the simulation has no
            // name, so a simulation named "Ward A" downloads as "Ward A.pdf".
            Response.AddHeader("Content-Disposition", "attachment;filename=\"" + string.Concat(string.IsNullOrEmpty(simulation.Name) ? "Standardized Patient" : simulation.Name, ".pdf") + "\"");
            return new FileContentResult(stream.GetBuffer(), "application/pdf");
        }

        public FileContentResult GetFromSSX(string ssxPath, string filterLevel, TimeSpan clientUTCOffset)
        {
            // only the .ssx the viewer opened (SimViewer/Open, or saved to)
            if (!Bootstrapper.Container.Resolve<ISimulationManager>().IsSsxFile(ssxPath))
                throw new HttpException(404, "Not the opened session file");
            var logFilterLevel = SimulationReport.LogFilterLevel.Basic;
            Enum.TryParse(filterLevel, out logFilterLevel);
            var stream = GetStreamFromSSX(ssxPath, clientUTCOffset, logFilterLevel);
            // The PDF is named after the archive, so "Run1.ssx" downloads as "Run1.pdf".
            Response.AddHeader("Content-Disposition", "attachment;filename=\"" + System.IO.Path.GetFileNameWithoutExtension(ssxPath) + ".pdf\"");
            return new FileContentResult(stream.GetBuffer(), "application/pdf");
        }

        /// <summary>
        /// This is static and public, so it can be called without a controller instance. It reads
        /// the four XML entries from the zip at ssxPath and returns the rendered PDF. The caller
        /// owns the returned stream.
        /// </summary>
        public static System.IO.MemoryStream GetStreamFromSSX(string ssxPath, TimeSpan clientUTCOffset, SimulationReport.LogFilterLevel filterLevel = SimulationReport.LogFilterLevel.Basic)
        {
            SimulationReport report = new SimulationReport(ssxPath.ReadSimulationFileFromZip("SimulationActivity.xml"),
                                                           ssxPath.ReadSimulationFileFromZip("EventLog.xml"),
                                                           ssxPath.ReadSimulationFileFromZip("Scenario.xml"),
                                                           ssxPath.ReadSimulationFileFromZip("OriginalEventLog.xml"),
                                                           clientUTCOffset,
                                                           filterLevel);
            MigraDocCore.DocumentObjectModel.Document doc = report.CreateDocument();
            MigraDocCore.Rendering.PdfDocumentRenderer renderer = new MigraDocCore.Rendering.PdfDocumentRenderer(true) { Document = doc };
            renderer.RenderDocument();

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            renderer.Save(stream, false);

            return stream;
        }
    }
}
