/*
 * Combines the individual form filters into one simulation query: the constructor lists one filter
 * per search field, all reading the same SimulationForm, and DoSearch passes the query through
 * each filter whose Valid returns true.
 */
using System.Collections.Generic;
using System.Linq;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;
namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchQueryBuilder
    {
        private List<ISearchQuery<Simulation>> _searchQueries;

        public SearchQueryBuilder(SimulationForm simulationForm)
        {
            _searchQueries = new List<ISearchQuery<Simulation>>
            {
                
                new SearchRoles(simulationForm),
                new SearchParticipantName(simulationForm),
                new SearchSimType(simulationForm),

                new SearchSimulationDatebetween(simulationForm),
                new SearchSimulationDescription(simulationForm),
                new SearchSimulationName(simulationForm),
                new SearchInstructor(simulationForm),
                new SearchSimulationFavorite(simulationForm),
                new SearchCourse(simulationForm),
                new SearchClass(simulationForm),
                new SearchScenarioName(simulationForm)
            };

        }
        /// <summary>
        /// Each applied filter wraps the previous query in another Where, so results must satisfy
        /// every active filter; when no filter is valid, the input query is returned unchanged.
        /// </summary>
        public IQueryable<Simulation> DoSearch(IQueryable<Simulation> search)
        {
            foreach (var item in _searchQueries)
            {
                if (item.Valid())
                {
                    search = item.Search(search);
                }
            }


            return search;
        }
    }
}
