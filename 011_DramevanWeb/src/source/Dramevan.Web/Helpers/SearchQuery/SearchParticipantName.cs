/*
 * Query filter for the participant field of the search form: when ParticipantName is non-empty, it
 * keeps simulations with at least one participant whose Name contains that text, so one matching
 * participant is enough.
 */
using System;
using System.Linq;

using Dramevan.Poco;
using Dramevan.Web.ViewModel;

namespace Dramevan.Web.Helpers.SearchQuery
{
    public class SearchParticipantName : ISearchQuery<Simulation>
    {
        private SimulationForm _simulationForm;

        public SearchParticipantName(SimulationForm simulationForm)
        {
            _simulationForm = simulationForm;
        }
        public bool Valid()
        {
            return !String.IsNullOrEmpty(_simulationForm.ParticipantName);
        }
        public IQueryable<Simulation> Search(IQueryable<Simulation> search)
        {
            return search.Where(simulation => simulation.Participants.Any(p => p.Name.Contains(_simulationForm.ParticipantName)));
        }
    }
}
