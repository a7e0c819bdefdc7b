/*
 * Query filter for the favorite checkbox of the search form: Valid is the flag itself, so Search
 * runs only when it is true and then keeps favorite simulations; an unchecked box adds no
 * condition.
 */
using System.Linq;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
   public class SearchSimulationFavorite : ISearchQuery<Simulation>
    {
        private SimulationForm _simulationForm;
        public SearchSimulationFavorite(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }

        public bool Valid()
        {
            return _simulationForm.Favorite;
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(x => x.Favorite == _simulationForm.Favorite);
        }
    }
}
