/*
 * Query filter for the class-name field of the simulation search form: Valid reports whether the
 * form holds a non-empty class name, and Search keeps simulations whose ClassName contains it as a
 * substring.
 */
using System;
using System.Linq;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchClass : ISearchQuery<Simulation>
    {
        
        private SimulationForm _simulationForm;

        public SearchClass(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }


        public bool Valid()
        {
            return !String.IsNullOrEmpty(_simulationForm.ClassName);
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.ClassName.Contains(_simulationForm.ClassName));
        }

    }
}
