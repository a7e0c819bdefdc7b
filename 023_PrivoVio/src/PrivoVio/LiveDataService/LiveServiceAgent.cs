// The live viewer's link to the server's live state: a client of the server's polling-duplex DuplexService (011
// IUniversalDuplexContract, served over plain HTTP at DuplexService.svc). Once a second while connected the agent sends
// the service a message (its poll) and reads what the service sends back: the active devices with their properties
// (DevicesMessage, the cameras) and the server's status (StatusMessage: SimViewStatus, as DramevanWebService/getstatus
// answers it: recording, current simulation, elapsed recording time, device errors), and pushes them to its observers.
// The proxy types of the service reference (Device, DeviceProperty, ErrorMessage, the messages) stay as the viewer uses them.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using PrivoVio.LiveDataService;

namespace PrivoVio.LiveDataService
{
    [DataContract]
    public class DeviceProperty
    {
        [DataMember] public string Tag { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DataContract]
    public class Device
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public List<DeviceProperty> DeviceProperties { get; set; }
    }

    [DataContract]
    public class ErrorMessage
    {
        [DataMember] public int DeviceId { get; set; }
        [DataMember] public string Message { get; set; }
    }

    /// <summary>The duplex service's messages (011 Dramevan.Web.Service.Messages), typed by their data contract names.</summary>
    [DataContract(Namespace = Namespace)]
    [KnownType(typeof(DevicesMessage))]
    [KnownType(typeof(StatusMessage))]
    public class DuplexMessage
    {
        public const string Namespace = "http://schemas.datacontract.org/2004/07/Dramevan.Web.Service.Messages";
    }

    [DataContract(Namespace = Namespace)]
    public class DevicesMessage : DuplexMessage
    {
        [DataMember] public List<Device> Devices { get; set; }
    }

    [DataContract(Namespace = Namespace)]
    public class StatusMessage : DuplexMessage
    {
        [DataMember] public SimViewStatus Status { get; set; }
    }

    /// <summary>A device's status in the server's getstatus answer (SimViewStatus.Devices).</summary>
    [DataContract]
    public class DeviceStatus
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Message { get; set; }
    }

    /// <summary>What the server's getstatus answers (its SimViewStatus, the members the viewer uses).</summary>
    [DataContract]
    public class SimViewStatus
    {
        [DataMember] public List<DeviceStatus> Devices { get; set; }
        [DataMember] public Guid SimulationId { get; set; }
        [DataMember] public double ElapsedRecordingTimeMilliseconds { get; set; }
        [DataMember] public bool IsRecording { get; set; }
    }
}

namespace PrivoVio.Services
{
    [Export(typeof(ILiveServiceAgent))]
    public class LiveServiceAgent : ILiveServiceAgent
    {
        private readonly BehaviorSubject<List<Device>> _cameras = new BehaviorSubject<List<Device>>(new List<Device>());
        private readonly BehaviorSubject<bool> _isRecording = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<Guid> _currentSimulationId = new BehaviorSubject<Guid>(Guid.Empty);
        private readonly Subject<string> _errorMessage = new Subject<string>();
        private readonly BehaviorSubject<TimeSpan> _recordingElapsed = new BehaviorSubject<TimeSpan>(TimeSpan.Zero);
        private Timer _timer;

        public event EventHandler UpdateHtml;

        public IObservable<List<Device>> Cameras { get { return _cameras; } }
        public IObservable<bool> IsRecording { get { return _isRecording.DistinctUntilChanged(); } }
        public IObservable<Guid> CurrentSimulationId { get { return _currentSimulationId.DistinctUntilChanged(); } }
        public IObservable<string> ErrorMessage { get { return _errorMessage; } }
        public IObservable<TimeSpan> RecordingElapsed { get { return _recordingElapsed; } }

        private readonly HashSet<string> _errors = new HashSet<string>();

        private string _devices = "";

        private readonly object _pollLock = new object();

        /// <summary>The server's duplex service.</summary>
        public Uri PollUri
        {
            get { return new Uri(App.SilverlightRootURI + "DuplexService.svc"); }
        }

        public void Connect()
        {
            Disconnect();
            _timer = new Timer(_ =>
            {
                if (!Monitor.TryEnter(_pollLock))
                    return;
                try { Poll(); }
                finally { Monitor.Exit(_pollLock); }
            }, null, 0, 1000);
        }

        public void Disconnect()
        {
            var timer = _timer;
            _timer = null;
            if (timer != null)
                timer.Dispose();
        }

        /// <summary>Reads one state from the service and hands it to the observers.</summary>
        public void Poll()
        {
            try
            {
                var request = WebRequest.Create(PollUri);
                request.Method = "POST";
                using (var body = request.GetRequestStream())
                    new DataContractJsonSerializer(typeof(DuplexMessage)).WriteObject(body, new DuplexMessage());
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                    foreach (var message in (List<DuplexMessage>)new DataContractJsonSerializer(typeof(List<DuplexMessage>)).ReadObject(stream))
                        Receive(message);
            }
            catch (Exception e)
            {
                _errorMessage.OnNext(e.Message);
            }
        }

        /// <summary>A message of the service: the devices, when they changed, or the status.</summary>
        public void Receive(DuplexMessage message)
        {
            var devices = message as DevicesMessage;
            var list = devices != null ? string.Join(";", devices.Devices.Select(d => d.Id + "," + d.Name + "," + string.Join(",", d.DeviceProperties.Select(p => p.Tag + "=" + p.Value)))) : _devices;
            if (list != _devices)
            {
                _devices = list;
                _cameras.OnNext(devices.Devices);
            }
            var status = message as StatusMessage;
            if (status != null)
                Apply(status.Status);
        }

        /// <summary>Hands the status to the observers; a device's error once, until it clears.</summary>
        public void Apply(SimViewStatus status)
        {
            var changed = status.IsRecording != _isRecording.Value || status.SimulationId != _currentSimulationId.Value;
            _isRecording.OnNext(status.IsRecording);
            _currentSimulationId.OnNext(status.SimulationId);
            _recordingElapsed.OnNext(TimeSpan.FromMilliseconds(status.ElapsedRecordingTimeMilliseconds));
            var errors = new HashSet<string>((status.Devices ?? new List<DeviceStatus>()).Select(d => d.Name + ": " + d.Message));
            foreach (var error in errors.Where(e => !_errors.Contains(e)))
            {
                _errorMessage.OnNext(error);
                changed = true;
            }
            _errors.Clear();
            _errors.UnionWith(errors);
            var handler = UpdateHtml;
            if (changed && handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
