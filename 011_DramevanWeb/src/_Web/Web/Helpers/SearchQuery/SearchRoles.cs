/*
 * Narrows a simulation query to simulations with at least one participant in the role chosen on
 * the search form. Valid reports whether a role was chosen, and Search only adds a Where clause,
 * leaving execution to whoever enumerates the query.
 */
using System.Linq;
using System.Linq.Expressions;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchRoles : ISearchQuery<Simulation>
    {
        private SimulationForm _simulationForm;

        public SearchRoles(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }

        public bool Valid()
        {
            return _simulationForm.RoleId.HasValue;
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.Participants.Any(p => p.ParticipantRoleId == _simulationForm.RoleId));
        }

    }
}
