/*
 * Plain record of a device's id, name and type, all stored as strings.
 */
using System;

namespace BelreNix.JsonModel
{
    public class DirectoryDeviceModel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }
    }
}
