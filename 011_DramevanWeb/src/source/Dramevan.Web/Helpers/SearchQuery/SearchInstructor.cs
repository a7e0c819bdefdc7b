/*
 * Query filter for the instructor field of the simulation search form: it applies only when the
 * form's Instructor text is non-empty, and then keeps simulations where any instructor's name
 * contains that text.
 */
using System;
using System.Linq;

using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchInstructor:ISearchQuery<Simulation>
    {
        private SimulationForm _simulationForm;
        public SearchInstructor(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }
        public bool Valid()
        {
            return !String.IsNullOrEmpty(_simulationForm.Instructor);
        }
        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(e => e.Instructors.Any(p => p.Name.Contains(_simulationForm.Instructor)));
        }
    }
}
