namespace Dramevan.Web.JsonModel
{
    using System;

    /// <summary>A recording of a JsonSimulation (the JSON twin of Dramevan.Poco.Recording, as its neighbours are).</summary>
    public class JsonRecording
    {
        public Guid Id { get; set; }
        public Guid SimulationId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int DeviceId { get; set; }
        public virtual JsonDevice Device { get; set; }
        public string Type { get; set; }
        public string PathAndFilename { get; set; }

        public JsonRecording()
        {

        }
    }
}
