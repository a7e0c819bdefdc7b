// The live viewer's link to the server's live state. The first commit's agent talked to a polling-duplex LiveDataService
// that exists on neither side (011 keeps only its contract IUniversalDuplexContract, with no implementation and no
// message types). The state the viewer needs is what the server's DramevanWebService/getstatus answers (SimViewStatus:
// recording, current simulation, elapsed recording time, device errors); this agent polls it once a second while
// connected and pushes it to its observers. The proxy types of the service reference (Device, DeviceProperty,
// ErrorMessage) stay as the viewer uses them; no server operation lists the devices with their properties, so the
// camera list stays empty.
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

        /// <summary>The server's status, devices with errors only.</summary>
        public Uri PollUri
        {
            get { return new Uri(App.SilverlightRootURI + "DramevanWebService/getstatus?filter=ErrorsOnly"); }
        }

        public void Connect()
        {
            Disconnect();
            _timer = new Timer(_ => Poll(), null, 0, 1000);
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
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                    Apply((SimViewStatus)new DataContractJsonSerializer(typeof(SimViewStatus)).ReadObject(stream));
            }
            catch (Exception e)
            {
                _errorMessage.OnNext(e.Message);
            }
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
