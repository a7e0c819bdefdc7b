// Part of the ixroTor.dll stand-in: a media source opened from a Camera's properties. It stands in for
// the engine's capture graph: a camera that yields MJPEG frames (a moving bar drawn per frame) at the
// chosen resolution and rate (a USB camera's format, an IP camera's resolution and fps), status messages, and the .dramevan recorder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

internal class Frame
{
    public ulong Time;
    public uint Type;
    public uint Index;
    public byte[] Data;
}

internal class CameraSource : IDisposable
{
    public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
    public Delegate OnFrame;
    public Delegate OnStatus;
    public int Width = 320;
    public int Height = 240;
    public int Fps = 10;
    public byte[] PrivateData;

    private readonly ManualResetEvent _callbacksAdded = new ManualResetEvent(false);
    private readonly object _lock = new object();
    private Thread _thread;
    private volatile bool _running;
    private DramevanWriter _recorder;
    private ulong _recordingStart;
    private readonly System.Diagnostics.Stopwatch _clock = System.Diagnostics.Stopwatch.StartNew();

    public CameraSource(byte[] properties)
    {
        string[] parts = Encoding.Unicode.GetString(properties).Split('\0');
        for (int i = 0; i + 1 < parts.Length; i += 2)
        {
            Properties[parts[i]] = parts[i + 1];
        }
    }

    public void CallbacksAdded()
    {
        _callbacksAdded.Set();
    }

    // Opens the device the properties name: a known usb_device_id in a format it offers, else any picture.
    public void Open(Delegate onCreated, Delegate onReady)
    {
        new Thread(() =>
        {
            _callbacksAdded.WaitOne(2000);
            Thread.Sleep(100); // the wrapper keeps the source once CreateMediaSourceBegin has returned
            Handles.Callback(onCreated, new Result());

            string error = null;
            string id;
            if (Properties.TryGetValue("usb_device_id", out id))
            {
                error = DeviceDatabase.SelectVideoFormat(id, Properties.ContainsKey("resolution_fps") ? Properties["resolution_fps"] : null, this);
            }
            else if (Properties.TryGetValue("resolution", out id) && Regex.IsMatch(id, @"^\d+x\d+$"))
            {
                // an IP camera streams at the resolution and frame rate that its properties choose ({resolution}, {fps} of its url)
                Width = int.Parse(id.Split('x')[0]);
                Height = int.Parse(id.Split('x')[1]);
                Fps = Properties.ContainsKey("fps") ? int.Parse(Properties["fps"]) : Fps;
            }
            PrivateData = MediaTypeBlob.ForVideo(Width, Height, Fps);
            Status(error != null, error ?? "Running");
            Handles.Callback(onReady, new Result { Value = error == null ? 1 : 0 });
            if (error == null)
            {
                _running = true;
                _thread = new Thread(Produce) { IsBackground = true, Name = "ixroTor stand-in camera" };
                _thread.Start();
            }
        }) { IsBackground = true }.Start();
    }

    private void Produce()
    {
        uint index = 0;
        while (_running)
        {
            byte[] jpeg = Pictures.Jpeg(Width, Height, index);
            ulong time = (ulong)_clock.Elapsed.Ticks;
            Frame frame = new Frame { Time = time, Type = 1, Index = index++, Data = jpeg };
            lock (_lock)
            {
                if (_recorder != null)
                {
                    _recorder.Write(time - _recordingStart, (uint)(10000000 / Fps), 1, jpeg);
                }
            }
            Handles.Callback(OnFrame, frame, true);
            Thread.Sleep(1000 / Fps);
        }
    }

    public unsafe void Status(bool error, string message)
    {
        Delegate onStatus = OnStatus;
        if (onStatus == null)
        {
            return;
        }
        byte[] text = Encoding.Unicode.GetBytes(message + "\0");
        fixed (byte* p = text)
        {
            onStatus.DynamicInvoke(error, error ? 0x80004005u : 0u, (IntPtr)p, text.Length);
        }
    }

    public int StartRecording(string path)
    {
        lock (_lock)
        {
            if (!_running || _recorder != null)
            {
                return unchecked((int)0x8000FFFF); // E_UNEXPECTED
            }
            try
            {
                _recorder = new DramevanWriter(path, MediaTypeBlob.Video, MediaTypeBlob.Mjpeg, PrivateData);
            }
            catch (IOException e)
            {
                Status(true, e.Message);
                return unchecked((int)0x80070003); // path not found
            }
            _recordingStart = (ulong)_clock.Elapsed.Ticks;
            return 0;
        }
    }

    public int StopRecording()
    {
        lock (_lock)
        {
            if (_recorder == null)
            {
                return unchecked((int)0x8000FFFF);
            }
            _recorder.Dispose();
            _recorder = null;
            return 0;
        }
    }

    public void Dispose()
    {
        _running = false;
        if (_thread != null && _thread != Thread.CurrentThread)
        {
            _thread.Join();
        }
        lock (_lock)
        {
            if (_recorder != null)
            {
                _recorder.Dispose();
                _recorder = null;
            }
        }
    }
}
