/*
 * A named participant in one simulation, with its role held both as ParticipantRoleId and as a
 * virtual ParticipantRole reference; nothing here keeps the two in step.
 */
using System;

namespace Dramevan.Poco
{
    [Serializable]
    public class Participant : IEntity
    {
        public object GetID()
        {
            return Id;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public int ParticipantRoleId { get; set; }

        public Guid SimulationId { get; set; }

        public virtual ParticipantRole ParticipantRole { get; set; }
    }
}
