/*
 * A role a participant can hold, keyed by int Id and named by RoleName.
 */
using System;

namespace Dramevan.Poco
{
    [Serializable]
    public class ParticipantRole : IEntity
    {
        public object GetID()
        {
            return Id;
        }

        public int Id { get; set; }

        public string RoleName { get; set; }
    }
}
