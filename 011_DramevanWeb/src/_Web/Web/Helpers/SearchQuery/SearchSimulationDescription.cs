/*
 * Keeps simulations whose Description contains the form's SimulationDescription text. Valid is
 * false when that text is null or empty. Search only composes the Where clause for the caller's
 * query to execute.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchSimulationDescription : ISearchQuery<Simulation>
    {
        private SimulationForm _simulationForm;

        public SearchSimulationDescription(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }

        public bool Valid()
        {
            return !string.IsNullOrEmpty(_simulationForm.SimulationDescription);
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.Description.Contains(_simulationForm.SimulationDescription));
        }
    }
}
