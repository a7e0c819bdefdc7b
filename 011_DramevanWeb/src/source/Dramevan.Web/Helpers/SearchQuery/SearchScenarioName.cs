/*
 * Query filter for the scenario field of the search form: Valid reports whether ScenarioName is
 * non-empty, and Search keeps simulations whose ScenarioName contains it as a substring.
 */
using System;
using System.Linq;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchScenarioName : ISearchQuery<Simulation>
    {

        private SimulationForm _simulationForm;

        public SearchScenarioName(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }


        public bool Valid()
        {
            return !String.IsNullOrEmpty(_simulationForm.ScenarioName);
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.ScenarioName.Contains(_simulationForm.ScenarioName));
        }

    }
}
