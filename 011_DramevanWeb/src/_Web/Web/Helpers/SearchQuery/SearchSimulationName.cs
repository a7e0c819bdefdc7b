/*
 * Keeps simulations whose Name contains the form's SimulationName text. Valid is false for null or
 * empty text. Search only appends the Where clause, and the caller's enumeration runs it.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchSimulationName : ISearchQuery<Simulation>
    {
        private SimulationForm _simulationForm;

        public SearchSimulationName(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }

        public bool Valid()
        {
            return !string.IsNullOrEmpty(_simulationForm.SimulationName);
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.Name.Contains(_simulationForm.SimulationName));
        }
    }
}
