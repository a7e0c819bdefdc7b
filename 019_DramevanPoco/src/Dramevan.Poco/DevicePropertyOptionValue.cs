/*
 * One named option value for a device property, linked back by DevicePropertyId; unlike its
 * neighbours it does not implement IEntity and has no GetID.
 */
using System;
using System.Runtime.Serialization;

namespace Dramevan.Poco
{
    [Serializable]
    [DataContract]
    public class DevicePropertyOptionValue
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int DevicePropertyId { get; set; }

        [DataMember]
        public string OptionValue { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

}
