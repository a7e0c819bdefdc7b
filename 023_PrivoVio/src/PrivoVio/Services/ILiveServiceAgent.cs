/*
 * Exposes live state as IObservable streams for cameras, recording flag, simulation id, error
 * messages and elapsed recording time, plus Connect, Disconnect and an UpdateHtml event.
 */
using System;
using System.Collections.Generic;
using PrivoVio.LiveDataService;

namespace PrivoVio.Services
{
    public interface ILiveServiceAgent
    {
        event EventHandler UpdateHtml;

        void Disconnect();

        void Connect();

        IObservable<List<Device>> Cameras { get; }

        IObservable<bool> IsRecording { get; }

        IObservable<Guid> CurrentSimulationId { get; }

        IObservable<string> ErrorMessage { get; }

        IObservable<TimeSpan> RecordingElapsed { get; }
    }
}
