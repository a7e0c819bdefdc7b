using System;
using System.Collections.Generic;

namespace Dramevan.Web.ViewModel
{
    /// <summary>The simulation manager's debug page: the session and each device's graph.</summary>
    public class DeviceDebugModel
    {
        public DeviceDebugModel()
        {
            Devices = new List<Device>();
        }

        public bool IsRecording { get; set; }

        public Guid SimulationId { get; set; }

        public bool IsRemoteRecording { get; set; }

        public string SsxFile { get; set; }

        public List<Device> Devices { get; set; }

        public class Device
        {
            public Device()
            {
                Properties = new Dictionary<string, string>();
            }

            public bool Error { get; set; }

            public string ErrorMessage { get; set; }

            public int Frames { get; set; }

            public int OnFrameSubscriberCount { get; set; }

            public Dictionary<string, string> Properties { get; set; }
        }
    }
}
