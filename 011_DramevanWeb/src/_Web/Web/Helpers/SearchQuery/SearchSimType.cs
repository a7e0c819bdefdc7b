/*
 * Keeps simulations whose SimTypeName contains the form's text. Valid is false for null or empty
 * text, so the filter can be skipped. Search only composes the Where clause, and it runs when the
 * caller enumerates the query.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchSimType : ISearchQuery<Simulation>
    {
        private SimulationForm _simulationForm;

        public SearchSimType(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }

        public bool Valid()
        {
            return !string.IsNullOrEmpty(_simulationForm.SimTypeName);
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.SimTypeName.Contains(_simulationForm.SimTypeName));
        }

    }
}
