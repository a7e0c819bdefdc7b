/*
 * A simulation record keyed by Guid, holding descriptive names, Active and Favorite flags, a
 * creation time, the server name and virtual collections of its files, participants, instructors
 * and recordings.
 */
using System;
using System.Collections.Generic;

namespace Dramevan.Poco
{
    [Serializable]
    public class Simulation : IEntity
    {
        public object GetID()
        {
            return Id;
        }

        /// <summary>
        /// A Guid, unlike the int keys of most other entities; GetID returns it boxed.
        /// </summary>
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string SimTypeName { get; set; }

        /// <summary>
        /// None of the four collections has an initializer, so each starts out null until assigned.
        /// </summary>
        public virtual ICollection<File> Files { get; set; }
        public virtual ICollection<Participant> Participants { get; set; }
        public virtual ICollection<Instructor> Instructors { get; set; }
        public virtual ICollection<Recording> Recordings { get; set; }

        public bool Active { get; set; }

        public bool Favorite { get; set; }

        public DateTime Created { get; set; }

        public string CourseName { get; set; }

        public string ClassName { get; set; }

        public string ScenarioName { get; set; }

        public string ServerName { get; set; }
    }
}
