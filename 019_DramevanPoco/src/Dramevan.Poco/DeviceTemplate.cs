/*
 * A named set of device properties, held as a List rather than the ICollection used on Device, and
 * marked Serializable only.
 */
using System;
using System.Collections.Generic;

namespace Dramevan.Poco
{
    [Serializable]
    public class DeviceTemplate : IEntity
    {
        public object GetID()
        {
            return Id;
        }

        public int Id { get; set; }
        
        public string Name { get; set; }

        public virtual List<DeviceProperty> DeviceProperties { get; set; }
    }
}
