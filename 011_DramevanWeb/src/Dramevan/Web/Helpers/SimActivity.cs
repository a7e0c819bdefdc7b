/*
 * Holds the data of an imported simulation: its details, its devices keyed by device id, and its
 * recordings. Each recording lists the files it made, with start and end times. DbAdapter writes
 * this data to the database. AddSimulation sets DeviceMeta.ImportId to the database device id,
 * where -1 means not yet resolved.
 */
using System;
using System.Collections.Generic;

namespace Dramevan.Web.Helpers
{
    public class DeviceMeta
    {
        public int Id = -1;
        public int ImportId = -1;
        public bool Active = true;
        public String Name = "";
        public String MediaType = "";
        public bool Deleted = true;
    }

    public class FileMeta
    {
        public Guid Id = Guid.Empty;
        /// <summary>
        /// Start and End default to the UTC time when the object is created.
        /// </summary>
        public DateTime Start = DateTime.UtcNow;
        public DateTime End = DateTime.UtcNow;
    }
    public class RecMeta
    {
        /// <summary>
        /// Key into SimActivity.Devices. DbAdapter throws if the key is absent.
        /// </summary>
        public int DeviceId = -1;
        public List<FileMeta> Files;

        public RecMeta()
        {
            Files = new List<FileMeta>();
        }
    }
    public class SimActivity
    {
        public DateTime Created = DateTime.UtcNow;
        public bool Active = true;
        public String SimulationName = "";
        public String Description = "";
        public String ServerName = "";
        public String CourseName = "";
        public String ClassName = "";
        public List<RecMeta> Recordings;
        public Dictionary<int, DeviceMeta> Devices;


        public SimActivity()
        {
            Recordings = new List<RecMeta>();
            Devices = new Dictionary<int, DeviceMeta>();
        }
    }
}
