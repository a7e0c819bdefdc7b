/*
 * A named device with Active and Deleted flags and a collection of its properties, marked both
 * Serializable and DataContract, with every property a DataMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dramevan.Poco
{
    [Serializable]
    [DataContract]
    public class Device : IEntity
    {
        public object GetID()
        {
            return Id;
        }

        [DataMember]
        public int Id { get; set; }


        [DataMember]
        public bool Active { get; set; }


        [DataMember]
        public string Name { get; set; }


        [DataMember]
        public virtual ICollection<DeviceProperty> DeviceProperties { get; set; }


        /// <summary>
        /// Set apart from Active; nothing here keeps the two flags consistent.
        /// </summary>
        [DataMember]
        public bool Deleted { get; set; }
    }
}
