// Part of the simHost stand-in: a USB device the directory holds - a webcam that yields MJPEG frames
// or a headset microphone that yields 16-bit mono PCM - with its attributes (class, identity, name),
// its media stream, the controller commands (1 activate, 2 deactivate, 5 select format by bit-rate
// range -> media type attachment) and the recorder commands (1 start recording to a .dramevan file, 2 stop).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Interop.Core;
using jalderia.concurrency;
using jalderia.collections.directory;
using jalderia.core;
using jalderia.invocation;
using jalderia.multimedia.foundation.core;
using jalderia.multimedia.foundation.source;

internal class Device : BaseInterface, IDirectoryResource, IAttributes, IMediaSource, IMediaStream, IMediaEventStream, ICommandTarget
{
    // a format: width, height, fps for video; rate for audio (mono, 16 bit)
    private class Format
    {
        public int Width, Height, Fps, Rate;
        public uint BitRate { get { return Rate > 0 ? (uint)(Rate * 16) : (uint)(Width * Height * Fps); } }
    }

    private readonly Dictionary<Guid, IntPtr> _attributes = new Dictionary<Guid, IntPtr>();
    private readonly List<Guid> _keys = new List<Guid>();
    private readonly List<Format> _formats = new List<Format>();
    private readonly List<IMediaEventStreamCallback> _callbacks = new List<IMediaEventStreamCallback>();
    private readonly object _lock = new object();
    private readonly string _identity;
    private readonly bool _video;
    private Format _format;
    private Thread _thread;
    private volatile bool _active;
    private DramevanWriter _recorder;
    private long _recordingStart;

    private Device(string deviceClass, string identity, string name)
    {
        _identity = identity;
        _video = deviceClass == "/capture/usb/video";
        SetString(Attributes.KEY_CLASS, deviceClass);
        SetString(Attributes.KEY_IDENTITY, identity);
        SetString(Attributes.KEY_NAME, name);
    }

    public static List<Device> Defaults()
    {
        Device camera = new Device("/capture/usb/video", "multimedia://device/usb/video/0", "Stand-in USB Webcam");
        camera._formats.Add(new Format { Width = 320, Height = 240, Fps = 15 });
        camera._formats.Add(new Format { Width = 640, Height = 480, Fps = 15 });
        camera._formats.Add(new Format { Width = 640, Height = 480, Fps = 30 });
        camera._formats.Add(new Format { Width = 800, Height = 600, Fps = 25 });
        Device microphone = new Device("/capture/usb/audio", "multimedia://device/usb/audio/0", "Stand-in USB Headset");
        microphone._formats.Add(new Format { Rate = 16000 });
        microphone._formats.Add(new Format { Rate = 32000 });
        microphone._formats.Add(new Format { Rate = 48000 });
        camera._format = camera._formats[0];
        microphone._format = microphone._formats[0];
        return new List<Device> { camera, microphone };
    }

    private void SetString(Guid key, string value)
    {
        _keys.Add(key);
        _attributes[key] = Marshal.StringToHGlobalUni(value);
    }

    private byte[] MediaType()
    {
        return _video ? MediaTypeBlob.ForVideo(_format.Width, _format.Height, _format.Fps) : MediaTypeBlob.ForAudio(1, _format.Rate, 16);
    }

    // IDirectoryResource
    public uint GetHash() { return (uint)_identity.GetHashCode(); }
    public string GetIdentity() { return _identity; }
    public jalderia.system.tLifecycle.tStates GetState() { return jalderia.system.tLifecycle.tStates.Running; }
    public long GetTime() { return DateTime.UtcNow.ToFileTimeUtc(); }

    public int GetResource(out BaseInterface unknown)
    {
        unknown = this;
        return 0;
    }

    // IAttributes: string values
    public uint AttributeCount() { return (uint)_keys.Count; }

    public int GetAttribute(uint cAttribute, out Guid key, out Guid type, out uint cbValue, out nint pValue)
    {
        key = cAttribute < _keys.Count ? _keys[(int)cAttribute] : Guid.Empty;
        return LookupAttribute(ref key, out type, out cbValue, out pValue);
    }

    public int LookupAttribute(ref Guid key, out Guid type, out uint cbValue, out nint pValue)
    {
        type = Attributes.TYPE_STRING;
        if (!_attributes.TryGetValue(key, out pValue))
        {
            cbValue = 0;
            return unchecked((int)0xC00D36E6); // MF_E_ATTRIBUTENOTFOUND
        }
        cbValue = (uint)(2 * Marshal.PtrToStringUni(pValue).Length);
        return 0;
    }

    // IMediaSource / IMediaStream / IMediaEventStream: one stream
    public uint GetObserver(ref nint ppObserver) { return 0x80004001; }
    public uint StreamCount() { return 1; }

    public int GetStream(uint cStream, out IMediaStream stream)
    {
        stream = cStream == 0 ? this : null;
        return cStream == 0 ? 0 : unchecked((int)0x8000000B);
    }

    public int GetEventStream(out IMediaEventStream stream)
    {
        stream = this;
        return 0;
    }

    public int GetSource(out BaseInterface source)
    {
        source = this;
        return 0;
    }

    public int AddCallback(IMediaEventStreamCallback callback)
    {
        lock (_callbacks) { _callbacks.Add(callback); }
        return 0;
    }

    public int RemoveCallback(IMediaEventStreamCallback callback)
    {
        lock (_callbacks) { _callbacks.Remove(callback); }
        return 0;
    }

    // ICommandTarget
    public int BeginCommand(ICommandEnvelope envelope, IAsyncCallback pAsyncCallback, nint pState)
    {
        CommandEncoder command = envelope as CommandEncoder;
        if (command == null)
        {
            return unchecked((int)0x80070057); // E_INVALIDARG
        }
        ThreadPool.QueueUserWorkItem(_ =>
        {
            int hr;
            byte[] attachment = null;
            try
            {
                hr = Execute(command, out attachment);
            }
            catch (Exception e)
            {
                hr = Marshal.GetHRForException(e);
            }
            ResponseEnvelope response = attachment == null ? new ResponseEnvelope(command, hr) : new ResponseEnvelope(command, hr, attachment);
            pAsyncCallback.OnComplete(new AsyncResult { Hr = hr, Value = response });
        });
        return 0;
    }

    public int EndCommand(IResult result, out IResponseEnvelope response)
    {
        AsyncResult r = result as AsyncResult;
        response = r == null ? null : (IResponseEnvelope)r.Value;
        return AsyncResult.End(result);
    }

    private int Execute(CommandEncoder command, out byte[] attachment)
    {
        attachment = null;
        if (command.Interface == DeviceControllerKeys.ID && command.Method == 1)
        {
            return Activate();
        }
        if (command.Interface == DeviceControllerKeys.ID && command.Method == 2)
        {
            Deactivate();
            return 0;
        }
        if (command.Interface == DeviceControllerKeys.ID && command.Method == 5)
        {
            // arguments: maximum, minimum bit rate; the best format in that range
            uint max = (uint)command.Arguments[0];
            uint min = (uint)command.Arguments[1];
            Format best = null;
            foreach (Format format in _formats)
            {
                if (format.BitRate >= min && format.BitRate <= max && (best == null || format.BitRate > best.BitRate))
                {
                    best = format;
                }
            }
            if (best == null || _active)
            {
                return unchecked((int)0xC00D36B4); // MF_E_INVALIDMEDIATYPE
            }
            _format = best;
            attachment = MediaType();
            return 0;
        }
        if (command.Interface == DeviceRecorderKeys.ID && command.Method == 1)
        {
            lock (_lock)
            {
                if (!_active || _recorder != null)
                {
                    return unchecked((int)0x8000FFFF);
                }
                _recorder = new DramevanWriter((string)command.Arguments[0], _video ? MediaTypeBlob.Video : MediaTypeBlob.Audio,
                    _video ? MediaTypeBlob.Mjpeg : MediaTypeBlob.Pcm, MediaType());
                _recordingStart = DateTime.UtcNow.Ticks;
                return 0;
            }
        }
        if (command.Interface == DeviceRecorderKeys.ID && command.Method == 2)
        {
            lock (_lock)
            {
                if (_recorder == null)
                {
                    return 1; // S_FALSE: nothing was recording
                }
                _recorder.Dispose();
                _recorder = null;
                return 0;
            }
        }
        return unchecked((int)0x80004001);
    }

    private int Activate()
    {
        lock (_lock)
        {
            if (!_active)
            {
                _active = true;
                _thread = new Thread(Produce) { IsBackground = true, Name = "simHost stand-in " + _identity };
                _thread.Start();
            }
            return 0;
        }
    }

    public void Deactivate()
    {
        Thread thread;
        lock (_lock)
        {
            _active = false;
            thread = _thread;
            _thread = null;
            if (_recorder != null)
            {
                _recorder.Dispose();
                _recorder = null;
            }
        }
        if (thread != null && thread != Thread.CurrentThread)
        {
            thread.Join();
        }
    }

    private void Produce()
    {
        uint index = 0;
        long produced = 0;
        DateTime start = DateTime.UtcNow;
        while (_active)
        {
            Thread.Sleep(_video ? 1000 / _format.Fps : 100);
            byte[] data;
            long time = (DateTime.UtcNow - start).Ticks;
            if (_video)
            {
                data = Pictures.Jpeg(_format.Width, _format.Height, index++);
            }
            else
            {
                long due = time * _format.Rate / TimeSpan.TicksPerSecond;
                data = new byte[2 * (due - produced)];
                for (int n = 0; n < data.Length / 2; n++)
                {
                    BitConverter.GetBytes((short)(8000 * Math.Sin(2 * Math.PI * 440 * (produced + n) / _format.Rate))).CopyTo(data, 2 * n);
                }
                time = produced * TimeSpan.TicksPerSecond / _format.Rate;
                produced = due;
            }
            lock (_lock)
            {
                if (_recorder != null)
                {
                    _recorder.Write((ulong)Math.Max(0, DateTime.UtcNow.Ticks - _recordingStart), (uint)(_video ? TimeSpan.TicksPerSecond / _format.Fps : data.Length / 2 * TimeSpan.TicksPerSecond / _format.Rate), 1, data);
                }
            }
            IMediaEventStreamCallback[] callbacks;
            lock (_callbacks) { callbacks = _callbacks.ToArray(); }
            foreach (IMediaEventStreamCallback callback in callbacks)
            {
                using (MediaSamples samples = new MediaSamples(time, data))
                {
                    callback.OnEvent(this, tMediaStreamEvents.Sample, samples, IntPtr.Zero);
                }
            }
        }
    }
}
