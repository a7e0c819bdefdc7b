/*
 * Records one file of a simulation by its OrgPath and ServerPath strings, with created and updated
 * times, keyed by an int Id.
 */
using System;

namespace Dramevan.Poco
{
    [Serializable]
    public class File : IEntity
    {
        public object GetID()
        {
            return Id;
        }

        public int Id { get; set; }

        public Guid SimulationId { get; set; }

        public string OrgPath { get; set; }

        public string ServerPath { get; set; }

        public DateTime Updated { get; set; }

        public DateTime Created { get; set; }
        
    }
}
