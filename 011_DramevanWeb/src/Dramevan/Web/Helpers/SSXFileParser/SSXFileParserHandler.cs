/*
 * Unpacks a zip archive into a simulation and then parses the simulation's files. Each file entry
 * with a relative, non-escaping name is added through the simulation manager, read from the
 * archive stream. After the archive is closed, the simulation is reloaded with its Files and each
 * file's original path goes through DramevanFileParserHandler.
 */
using System;
using System.IO;
using System.Linq;
using Dramevan.Repositories.Interfaces;
using Dramevan.Web.Helpers.DramevanFileParser;
using ICSharpCode.SharpZipLib.Zip;

namespace Dramevan.Web.Helpers.SSXFileParser
{
    // Hanterar unzippande och parsning av sxx-filer
    public class SSXFileParserHandler
    {
        private Guid _simulationId;
        private IUnitOfWork _unitOfWork;
        private ISimulationManager _simulationManager;
        
        public SSXFileParserHandler(IUnitOfWork unitOfWork, ISimulationManager simulationManager, Guid simulationId)
        {
            _unitOfWork = unitOfWork;
            _simulationId = simulationId;
            _simulationManager = simulationManager;
        }

        public void Parse(string filename)
        {
            // This constructor passes no simulation manager, so the legacy event log parser gets a
            // zero client offset and no session creation time.
            var dramevanFileParserHandler = new DramevanFileParserHandler(_unitOfWork, _simulationId);

            using (var fs = File.OpenRead(filename))
            {
                var zf = new ZipFile(fs);
                foreach (ZipEntry entry in zf)
                {
                    if (!entry.IsDirectory && IsRelativeEntryName(entry.Name))
                    {
                        _simulationManager.AddFile(_simulationId, entry.Name, zf.GetInputStream(entry), false);
                    }
                }
            }

            // Parses every file of the simulation, including ones present before this archive, in
            // the order the Files collection returns them.
            _unitOfWork.Simulation.Get(x => x.Id == _simulationId, includeProperties: "Files").SingleOrDefault().Files.ToList().ForEach(file => dramevanFileParserHandler.ParseFile(file.OrgPath));
        }

        private static bool IsRelativeEntryName(string name)
        {
            // Rejects empty names, absolute paths such as "/data/x" or "\\data" and any name with
            // a colon such as "C:x".
            if (string.IsNullOrEmpty(name) || name.StartsWith("/") || name.StartsWith("\\") || name.IndexOf(':') >= 0)
                return false;

            // A segment exactly ".." fails, so "a/../b" is refused while "a/b..c" is accepted.
            return !name.Split('/', '\\').Any(segment => segment == "..");
        }
        

    }
}
