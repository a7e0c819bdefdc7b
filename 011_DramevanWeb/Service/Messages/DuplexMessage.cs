using System.Collections.Generic;
using System.Runtime.Serialization;
using Dramevan.Poco;
using Dramevan.Web.JsonModel;

namespace Dramevan.Web.Service.Messages
{
    /// <summary>A message of the duplex service (IUniversalDuplexContract) either way; its type says what it is.</summary>
    [DataContract]
    public class DuplexMessage
    {
    }

    /// <summary>The server's active devices with their properties (the live viewer's cameras).</summary>
    [DataContract]
    public class DevicesMessage : DuplexMessage
    {
        [DataMember]
        public List<Device> Devices { get; set; }
    }

    /// <summary>The server's status: recording, current simulation, elapsed recording time, device errors.</summary>
    [DataContract]
    public class StatusMessage : DuplexMessage
    {
        [DataMember]
        public SimViewStatus Status { get; set; }
    }
}
