/*
 * An instructor, by int Id and Name, without IEntity or GetID.
 */
using System;

namespace Dramevan.Poco
{
    [Serializable]
    public class Instructor
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
