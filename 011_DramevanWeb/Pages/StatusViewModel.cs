using System.Collections.Generic;
using System.IO;
using Dramevan.Poco;

namespace Dramevan.Web.ViewModel
{
    /// <summary>The status page (StatusController): the database's simulations and files, and the files on disk.</summary>
    public class StatusViewModel
    {
        public List<SimulationSelector> Simulations { get; set; }
        public List<FileSelector> Files { get; set; }
        public List<PhysicalFileSelector> PhysicalFiles { get; set; }

        public StatusViewModel()
        {
            Simulations = new List<SimulationSelector>();
            Files = new List<FileSelector>();
            PhysicalFiles = new List<PhysicalFileSelector>();
        }
    }

    public class SimulationSelector
    {
        public bool IsChecked { get; set; }
        public Simulation Simulation { get; set; }
    }

    public class FileSelector
    {
        public bool IsChecked { get; set; }
        public Poco.File File { get; set; }
    }

    public class PhysicalFileSelector
    {
        public int Id { get; set; }
        public bool IsChecked { get; set; }
        public FileInfo File { get; set; }
    }
}
