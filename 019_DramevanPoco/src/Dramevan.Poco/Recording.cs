/*
 * A recording by one device within a simulation, keyed by Guid, with a file path and a free-text
 * Type.
 */
using System;

namespace Dramevan.Poco
{
    [Serializable]
    public class Recording
    {
        public Guid Id { get; set; }
        public Guid SimulationId { get; set; }
        public DateTime StartTime { get; set; }
        /// <summary>
        /// Nullable, unlike StartTime, so a recording can exist without an end.
        /// </summary>
        public DateTime? EndTime { get; set; }
        public int DeviceId { get; set; }
        public Device Device { get; set; }
        public string Type { get; set; }
        public string PathAndFilename { get; set; }
    }
}
