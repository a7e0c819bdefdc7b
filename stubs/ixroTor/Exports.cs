// Stand-in for the exports of the native media engine ixroTor.dll, called through ixroTor.NET's
// ixroTor.Core.Library (bound by name by LibraryImport). Pointers to engine objects are handles (Handles.cs).
using System;
using System.Runtime.InteropServices;
using System.Threading;

public static class Exports
{
    private class MediaManager
    {
    }

    private static int Ok(object target)
    {
        return target == null ? unchecked((int)0x80004003) : 0; // E_POINTER
    }

    public static int Base_Addref(IntPtr p) { Handles.Addref(p); return 0; }
    public static int Base_Release(IntPtr p) { Handles.Release(p); return 0; }
    public static int ModuleInitialize() { return 0; }
    public static int ModuleShutdown() { return 0; }

    public static int MediaManager_CoCreate(out IntPtr manager)
    {
        manager = Handles.Add(new MediaManager());
        return 0;
    }

    public static unsafe int MediaSource_CoCreateBegin(IntPtr manager, byte* buffer, uint size, Delegate onCreated, Delegate onReady, out IntPtr source)
    {
        byte[] properties = new byte[size];
        Marshal.Copy((IntPtr)buffer, properties, 0, (int)size);
        CameraSource camera = new CameraSource(properties);
        source = Handles.Add(camera);
        camera.Open(onCreated, onReady);
        return 0;
    }

    public static int MediaSource_CoCreateEnd(IntPtr manager, IntPtr source, IntPtr result)
    {
        Result r = Handles.Get<Result>(result);
        return r == null ? Ok(null) : r.Hr;
    }

    public static int MediaSource_Close(IntPtr manager, IntPtr source, Delegate onClosed)
    {
        CameraSource camera = Handles.Get<CameraSource>(source);
        if (camera == null)
        {
            return Ok(null);
        }
        ThreadPool.QueueUserWorkItem(_ =>
        {
            camera.Dispose();
            Handles.Callback(onClosed, new Result());
        });
        return 0;
    }

    public static int MediaSource_AddCallback(IntPtr source, Delegate onFrame, IntPtr cookie, out IntPtr sink)
    {
        sink = IntPtr.Zero;
        CameraSource camera = Handles.Get<CameraSource>(source);
        if (camera != null)
        {
            camera.OnFrame = onFrame;
        }
        return Ok(camera);
    }

    public static int MediaSource_AddStatusCallback(IntPtr source, Delegate onStatus)
    {
        CameraSource camera = Handles.Get<CameraSource>(source);
        if (camera != null)
        {
            camera.OnStatus = onStatus;
            camera.CallbacksAdded();
        }
        return Ok(camera);
    }

    public static int MediaSource_GetPrivateData(IntPtr source, IntPtr buffer, out int size)
    {
        CameraSource camera = Handles.Get<CameraSource>(source);
        byte[] data = camera == null ? null : camera.PrivateData;
        size = data == null ? 0 : data.Length;
        if (data != null && buffer != IntPtr.Zero)
        {
            Marshal.Copy(data, 0, buffer, size);
        }
        return Ok(data);
    }

    public static int MediaSource_GetPrimaryAndSecondaryType(IntPtr source, out Guid primary, out Guid secondary)
    {
        primary = MediaTypeBlob.Video;
        secondary = MediaTypeBlob.Mjpeg;
        return Ok(Handles.Get<CameraSource>(source));
    }

    public static int MediaSource_EndGetInitializeResult(IntPtr source, out int initResult, IntPtr result)
    {
        Result r = Handles.Get<Result>(result);
        initResult = r == null ? 0 : r.Value;
        return Ok(r);
    }

    public static unsafe int MediaSource_StartRecordingBegin(IntPtr source, Delegate onResult, byte* filename, int cbFilename)
    {
        CameraSource camera = Handles.Get<CameraSource>(source);
        if (camera == null)
        {
            return Ok(null);
        }
        string path = new string((char*)filename, 0, cbFilename / 2 - 1);
        ThreadPool.QueueUserWorkItem(_ => Handles.Callback(onResult, new Result { Hr = camera.StartRecording(path) }));
        return 0;
    }

    public static int MediaSource_StartRecordingEnd(IntPtr source, IntPtr result)
    {
        Result r = Handles.Get<Result>(result);
        return r == null ? Ok(null) : r.Hr;
    }

    public static int MediaSource_StopRecordingBegin(IntPtr source, Delegate onResult)
    {
        CameraSource camera = Handles.Get<CameraSource>(source);
        if (camera == null)
        {
            return Ok(null);
        }
        ThreadPool.QueueUserWorkItem(_ => Handles.Callback(onResult, new Result { Hr = camera.StopRecording() }));
        return 0;
    }

    public static int MediaSource_StopRecordingEnd(IntPtr source, IntPtr result)
    {
        return MediaSource_StartRecordingEnd(source, result);
    }

    public static ulong MediaFrame_Time(IntPtr frame) { return Handles.Get<Frame>(frame).Time; }
    public static uint MediaFrame_Size(IntPtr frame) { return (uint)Handles.Get<Frame>(frame).Data.Length; }
    public static uint MediaFrame_FrameType(IntPtr frame) { return Handles.Get<Frame>(frame).Type; }
    public static uint MediaFrame_FrameIndex(IntPtr frame) { return Handles.Get<Frame>(frame).Index; }

    public static unsafe int MediaFrame_GetData(IntPtr frame, byte* buffer, uint cbBuffer)
    {
        byte[] data = Handles.Get<Frame>(frame).Data;
        if (cbBuffer < data.Length)
        {
            return unchecked((int)0x8007007A); // ERROR_INSUFFICIENT_BUFFER
        }
        Marshal.Copy(data, 0, (IntPtr)buffer, data.Length);
        return 0;
    }

    public static int DSDeviceDB_CoCreate(out IntPtr database)
    {
        database = Handles.Add(new DeviceDatabase());
        return 0;
    }

    public static int DSDeviceDB_GetVideoData(IntPtr database, IntPtr buffer, uint cchBuffer)
    {
        DeviceDatabase db = Handles.Get<DeviceDatabase>(database);
        return db == null ? Ok(null) : Copy(db.VideoData(), buffer, cchBuffer);
    }

    public static int DSDeviceDB_GetAudioData(IntPtr database, IntPtr buffer, uint cchBuffer)
    {
        DeviceDatabase db = Handles.Get<DeviceDatabase>(database);
        return db == null ? Ok(null) : Copy(db.AudioData(), buffer, cchBuffer);
    }

    private static int Copy(string text, IntPtr buffer, uint cchBuffer)
    {
        if (text.Length + 1 > cchBuffer)
        {
            return unchecked((int)0x8007007A);
        }
        Marshal.Copy((text + "\0").ToCharArray(), 0, buffer, text.Length + 1);
        return 0;
    }

    // no CUDA encoder and no NVIDIA driver on this machine
    public static int GetCudaEncoderState() { return -1; }
    public static int CheckNVidiaGraphicsDriver() { return -1; }
}
