/*
 * Query filter for the course field of the simulation search form: Valid reports whether the form
 * holds a non-empty course name, and Search keeps simulations whose CourseName contains it as a
 * substring.
 */
using System;
using System.Linq;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchCourse : ISearchQuery<Simulation>
    {

        private SimulationForm _simulationForm;

        public SearchCourse(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }


        public bool Valid()
        {
            return !String.IsNullOrEmpty(_simulationForm.CourseName);
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.CourseName.Contains(_simulationForm.CourseName));
        }

    }
}
