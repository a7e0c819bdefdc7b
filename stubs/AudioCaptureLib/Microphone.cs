// Part of the AudioCaptureLib.dll stand-in: the PC audio capture source. A microphone that yields
// 16-bit PCM at 44.1 kHz in 100 ms buffers (a 440 Hz tone on the left channel, 660 Hz on the right;
// "stereo_mode" left/right captures that one channel as mono), delivered to the frame callback and
// recorded to WAV on request.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

internal class Microphone : IDisposable
{
    public const int Rate = 44100;
    public const int Bits = 16;

    public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
    public Delegate OnFrame;
    public Delegate OnStatus;
    public int Channels = 2;

    private readonly object _lock = new object();
    private readonly Stopwatch _clock = new Stopwatch();
    private Thread _thread;
    private volatile bool _running;
    private WavWriter _recorder;
    private long _produced;

    public void SetProperties(byte[] properties)
    {
        string[] parts = Encoding.Unicode.GetString(properties).Split('\0');
        for (int i = 0; i + 1 < parts.Length; i += 2)
        {
            Properties[parts[i]] = parts[i + 1];
        }
        string mode;
        Channels = Properties.TryGetValue("stereo_mode", out mode) && (mode == "left" || mode == "right") ? 1 : 2;
    }

    public void Start()
    {
        _running = true;
        _clock.Start();
        _thread = new Thread(Produce) { IsBackground = true, Name = "AudioCaptureLib stand-in microphone" };
        _thread.Start();
    }

    private void Produce()
    {
        string mode;
        Properties.TryGetValue("stereo_mode", out mode);
        while (_running)
        {
            Thread.Sleep(100);
            long due = _clock.ElapsedTicks * Rate / Stopwatch.Frequency;
            int frames = (int)(due - _produced);
            byte[] pcm = new byte[frames * Channels * 2];
            for (int n = 0; n < frames; n++)
            {
                double t = (double)(_produced + n) / Rate;
                short left = (short)(8000 * Math.Sin(2 * Math.PI * 440 * t));
                short right = (short)(8000 * Math.Sin(2 * Math.PI * 660 * t));
                if (Channels == 1)
                {
                    BitConverter.GetBytes(mode == "right" ? right : left).CopyTo(pcm, n * 2);
                }
                else
                {
                    BitConverter.GetBytes(left).CopyTo(pcm, n * 4);
                    BitConverter.GetBytes(right).CopyTo(pcm, n * 4 + 2);
                }
            }
            long timestamp = _produced * 10000000 / Rate;
            _produced += frames;
            lock (_lock)
            {
                if (_recorder != null)
                {
                    _recorder.Write(pcm);
                }
            }
            Delegate onFrame = OnFrame;
            if (onFrame != null)
            {
                using (MediaSamples samples = new MediaSamples(timestamp, pcm))
                {
                    onFrame.DynamicInvoke(samples);
                }
            }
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
                return unchecked((int)0x8000FFFF);
            }
            try
            {
                _recorder = new WavWriter(path, Channels, Rate, Bits);
            }
            catch (System.IO.IOException e)
            {
                Status(true, e.Message);
                return unchecked((int)0x80070003);
            }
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
