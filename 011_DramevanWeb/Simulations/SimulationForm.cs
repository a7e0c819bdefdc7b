using System;
using Dramevan.Poco;
using Webdiyer.WebControls.Mvc;

namespace Dramevan.Web.ViewModel
{
    /// <summary>The advanced search page: the criteria of SearchQueryBuilder's Search* classes and the page of simulations found.</summary>
    public class SimulationForm
    {
        public PagedList<Simulation> Simulations { get; set; }

        public int? RoleId { get; set; }
        public string ParticipantName { get; set; }
        public string SimTypeName { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string SimulationDescription { get; set; }
        public string SimulationName { get; set; }
        public string Instructor { get; set; }
        public bool Favorite { get; set; }
        public string CourseName { get; set; }
        public string ClassName { get; set; }
        public string ScenarioName { get; set; }
    }
}
