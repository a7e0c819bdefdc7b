/*
 * Keeps simulations whose Created value lies between the form's StartDate and EndDate, with both
 * ends inclusive. Valid requires both dates, so a range with only one end is not applied. If
 * EndDate holds midnight, simulations created later that same day fall outside the range.
 */
using System.Linq;
using System.Linq.Expressions;
using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchSimulationDatebetween : ISearchQuery<Simulation>
    {
        private SimulationForm _simulationForm;

        public SearchSimulationDatebetween(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }

        public bool Valid()
        {
            return _simulationForm.StartDate.HasValue && _simulationForm.EndDate.HasValue;
        }

        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.Created >= _simulationForm.StartDate.Value && simulation.Created <= _simulationForm.EndDate.Value);
        }
    }
}
