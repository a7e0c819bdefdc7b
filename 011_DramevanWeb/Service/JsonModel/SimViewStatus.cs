// The server's side of the JSON contract; 003 holds the client's copy as BelreNix.JsonModel (SimViewStatus.cs).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dramevan.Web.JsonModel
{
    /// <summary>
    /// Status of a device.
    /// </summary>
    public class DeviceStatus
    {
        [DataMember(Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Name of device
        /// </summary>
        [DataMember(Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// Message for the device if any.
        /// </summary>
        [DataMember(Order = 3)]
        public string Message { get; set; }
    }

    public class Warning
    {
        [DataMember(Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Message for the device if any.
        /// </summary>
        [DataMember(Order = 2)]
        public string Message { get; set; }
    }

    /// <summary>
    /// Status of simulation.
    /// </summary>
    public class SimViewStatus
    {
        public SimViewStatus()
        {
            IsSessionSaved = false;
            Devices = new List<DeviceStatus>();
            Warnings = new List<Warning>();
        }

        /// <summary>
        /// Status for devices.
        /// </summary>
        [DataMember(Order = 1)]
        public List<DeviceStatus> Devices { get; set; }

        /// <summary>
        /// Warnings
        /// </summary>
        [DataMember(Order = 2)]
        public List<Warning> Warnings { get; set; }

        [DataMember(Order = 3)]
        public Guid SimulationId { get; set; }

        [DataMember(Order = 4)]
        public Guid CallerId { get; set; }

        [DataMember(Order = 5)]
        public double ElapsedRecordingTimeMilliseconds { get; set; }

        [DataMember(Order = 6)]
        public bool IsRecording { get; set; }

        [DataMember(Order = 7)]
        public bool IsSimulationRunning { get; set; }

        [DataMember(Order = 8)]
        public DateTime Created { get; set; }

        [DataMember(Order = 9)]
        public bool IsSessionSaved { get; set; }

        [DataMember(Order = 10)]
        public bool IsInitializing { get; set; }
    }

    public class SimViewStatusSummary
    {
        [DataMember(Order = 1)]
        public bool IsRecording { get; set; }
    }
}
