// Stand-in for the exports of the native audio engine AudioCaptureLib.dll, called through
// AudioCaptureLib.NET's AudioCapture.Core.Library (bound by name by LibraryImport). The engine has one
// capture source at a time; results are handles (Handles.cs).
using System;
using System.Runtime.InteropServices;
using System.Threading;

public static class Exports
{
    private static Microphone _source;
    private static Delegate _onFrame;
    private static Delegate _onStatus;

    private static int Complete(Delegate onComplete, string text)
    {
        return onComplete == null ? 0 : (int)onComplete.DynamicInvoke(text);
    }

    public static int Base_Addref(IntPtr p) { Handles.Addref(p); return 0; }
    public static int Base_Release(IntPtr p) { Handles.Release(p); return 0; }
    public static int ModuleInitialize() { return 0; }
    public static int ModuleShutdown() { return 0; }

    public static int MediaManager_CoCreate(ref IntPtr manager)
    {
        manager = Handles.Add(new object());
        return 0;
    }

    public static unsafe int MediaSource_CoCreateBegin(byte* buffer, uint size, Delegate onCreated, Delegate onReady, Delegate onComplete)
    {
        Microphone microphone = new Microphone { OnFrame = _onFrame, OnStatus = _onStatus };
        MediaSource_SetProperties(IntPtr.Zero, buffer, size, microphone);
        Interlocked.Exchange(ref _source, microphone)?.Dispose();
        new Thread(() =>
        {
            Thread.Sleep(100); // the wrapper keeps the source once CreateMediaSourceBegin has returned
            Handles.Callback(onCreated, new Result());
            microphone.Start();
            Handles.Callback(onReady, new Result { Value = 1 });
            Complete(onComplete, "OnInitializeComplete");
            microphone.Status(false, "Capturing " + microphone.Channels + " channel(s)");
        }) { IsBackground = true }.Start();
        return 0;
    }

    public static int MediaSource_CoCreateEnd(IntPtr manager, IntPtr source, IntPtr result)
    {
        Result r = Handles.Get<Result>(result);
        return r == null ? unchecked((int)0x80004003) : r.Hr;
    }

    public static int MediaSource_EndGetInitializeResult(IntPtr source, ref int initResult, IntPtr result)
    {
        Result r = Handles.Get<Result>(result);
        initResult = r == null ? 0 : r.Value;
        return r == null ? unchecked((int)0x80004003) : 0;
    }

    public static int MediaSource_Close(Delegate onComplete)
    {
        Microphone microphone = Interlocked.Exchange(ref _source, null);
        ThreadPool.QueueUserWorkItem(_ =>
        {
            if (microphone != null)
            {
                microphone.Dispose();
            }
            Complete(onComplete, "OnCloseComplete");
        });
        return 0;
    }

    public static int MediaSource_AddCallback(Delegate onFrame)
    {
        _onFrame = onFrame;
        if (_source != null)
        {
            _source.OnFrame = onFrame;
        }
        return 0;
    }

    public static int MediaSource_AddStatusCallback(IntPtr source, Delegate onStatus)
    {
        _onStatus = onStatus;
        if (_source != null)
        {
            _source.OnStatus = onStatus;
        }
        return 0;
    }

    public static unsafe int MediaSource_SetProperties(IntPtr source, byte* buffer, uint size)
    {
        return _source == null ? unchecked((int)0x8000FFFF) : MediaSource_SetProperties(source, buffer, size, _source);
    }

    private static unsafe int MediaSource_SetProperties(IntPtr source, byte* buffer, uint size, Microphone microphone)
    {
        byte[] properties = new byte[size];
        Marshal.Copy((IntPtr)buffer, properties, 0, (int)size);
        microphone.SetProperties(properties);
        return 0;
    }

    public static int MediaSource_GetPrivateData(IntPtr buffer, ref int size)
    {
        Microphone microphone = _source;
        if (microphone == null)
        {
            return unchecked((int)0x8000FFFF);
        }
        byte[] data = MediaTypeBlob.ForAudio(microphone.Channels, Microphone.Rate, Microphone.Bits);
        if (buffer != IntPtr.Zero)
        {
            Marshal.Copy(data, 0, buffer, Math.Min(size, data.Length));
        }
        size = data.Length;
        return 0;
    }

    public static int MediaSource_GetPrimaryAndSecondaryType(IntPtr source, ref Guid primary, ref Guid secondary)
    {
        primary = MediaTypeBlob.Audio;
        secondary = MediaTypeBlob.Pcm;
        return 0;
    }

    public static unsafe int MediaSource_StartRecordingBegin(Delegate onComplete, Delegate onResult, byte* filename, int cbFilename)
    {
        Microphone microphone = _source;
        if (microphone == null)
        {
            return unchecked((int)0x8000FFFF);
        }
        string path = new string((char*)filename, 0, cbFilename / 2 - 1);
        ThreadPool.QueueUserWorkItem(_ => Handles.Callback(onResult, new Result { Hr = microphone.StartRecording(path) }));
        return 0;
    }

    public static int MediaSource_StartRecordingEnd(IntPtr source, IntPtr result)
    {
        Result r = Handles.Get<Result>(result);
        return r == null ? unchecked((int)0x80004003) : r.Hr;
    }

    public static int MediaSource_StopRecordingBegin(Delegate onComplete, Delegate onResult)
    {
        Microphone microphone = _source;
        if (microphone == null)
        {
            return unchecked((int)0x8000FFFF);
        }
        ThreadPool.QueueUserWorkItem(_ => Handles.Callback(onResult, new Result { Hr = microphone.StopRecording() }));
        return 0;
    }

    public static int MediaSource_StopRecordingEnd(Delegate onComplete)
    {
        return 0;
    }
}
