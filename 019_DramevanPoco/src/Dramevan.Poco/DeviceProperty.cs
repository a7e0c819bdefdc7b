/*
 * One tagged string value of a device, with ReadOnly and Visible flags and the option values it
 * may take.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dramevan.Poco
{
    [Serializable]
    [DataContract]
    public class DeviceProperty : IEntity
    {
        public object GetID()
        {
            return Id;
        }


        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Both links are nullable, so a property may point at a template, a device, both or
        /// neither; nothing here requires exactly one.
        /// </summary>
        [DataMember]
        public int? DeviceTemplateId { get; set; }

        [DataMember]
        public int? DeviceId { get; set; }

        [DataMember]
        public bool ReadOnly { get; set; }

        [DataMember]
        public string Tag { get; set; }

        /// <summary>
        /// Stored as text whatever it holds, so a reader must parse it into any other type.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public bool Visible { get; set; }


        [DataMember]
        public virtual ICollection<DevicePropertyOptionValue> DevicePropertyOptionValues { get; set; }
    }
}
