// The live viewer's link to the server's live data service (missing on both sides in the first commit): the proxy
// types of the service reference (Device, DeviceProperty, ErrorMessage, LiveState) and ILiveServiceAgent's
// implementation, which polls {root}LiveDataService/poll (DataContract JSON LiveState) once a second while connected
// and pushes the device list, the recording state, the current simulation and the errors to its observers.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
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

    /// <summary>What the live data service answers to a poll.</summary>
    [DataContract]
    public class LiveState
    {
        [DataMember] public List<Device> Devices { get; set; }
        [DataMember] public bool IsRecording { get; set; }
        [DataMember] public Guid SimulationId { get; set; }
        [DataMember] public long RecordingElapsedTicks { get; set; }
        [DataMember] public List<ErrorMessage> Errors { get; set; }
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

        public Uri PollUri
        {
            get { return new Uri(App.SilverlightRootURI + "LiveDataService/poll"); }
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
                    Apply((LiveState)new DataContractJsonSerializer(typeof(LiveState)).ReadObject(stream));
            }
            catch (Exception e)
            {
                _errorMessage.OnNext(e.Message);
            }
        }

        public void Apply(LiveState state)
        {
            _cameras.OnNext(state.Devices ?? new List<Device>());
            _isRecording.OnNext(state.IsRecording);
            _currentSimulationId.OnNext(state.SimulationId);
            _recordingElapsed.OnNext(TimeSpan.FromTicks(state.RecordingElapsedTicks));
            if (state.Errors != null)
                foreach (var error in state.Errors)
                    _errorMessage.OnNext(error.DeviceId + ":" + error.Message);
            var handler = UpdateHtml;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
