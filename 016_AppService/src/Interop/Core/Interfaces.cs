// Interop types of the simHost COM host that the first commit uses but does not hold (the generated
// lib_directory.cs lacks them): written from their callers in DirectoryLib, simHostNet and 002.
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Interop.Core;
using jalderia.concurrency;
using jalderia.collections.directory;

namespace Interop.Core
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000000-0000-0000-c000-000000000046")]
    public interface BaseInterface
    {
    }
}

namespace Interop.Host
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("99b0fdf2-865b-480b-8a58-75f8c51e5e18")]
    public interface IBootstrapper
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int AddArguments([MarshalAs(UnmanagedType.LPWStr)] string arguments);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Resolve();
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Initialize(BaseInterface context);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Run();
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Shutdown();
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetController(out BaseInterface controller);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetDirectory(out IDirectory directory);
    }

    public enum tCommands : uint
    {
        cStart = 0,
        cTerminate = 1,
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0c9a5c6e-1f0b-4a55-9d0e-6b1f0b35c2a1")]
    public interface IServiceControl
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int BeginCommand(tCommands command, IAsyncCallback callback, IntPtr state);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int EndCommand(IResult result);
    }
}

namespace jalderia.collections.directory
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("5d3f3c9e-2f7e-4a8e-b3a5-3c1f7d1e9b20")]
    public interface IDirectory
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetObserver(out IAsyncObserver observer);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("a7e1b2c4-6d3f-4e8a-9b1c-2f4e6a8c0d13")]
    public interface IAsyncObserver
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int BeginEnlist(IObserverCallback callback, tEnlistAction action, IAsyncCallback asyncCallback, IntPtr state);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int EndEnlist(IResult result);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int BeginDefect(IObserverCallback callback, bool fFlush, IAsyncCallback asyncCallback, IntPtr state);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int EndDefect(IResult result);
    }
}

namespace jalderia.system
{
    public static class tLifecycle
    {
        public enum tStates : uint
        {
            Created = 0,
            Initialized = 1,
            Running = 2,
            Terminated = 3,
        }
    }
}

namespace jalderia.concurrency
{
    public class JalderiaAsyncCallback : IAsyncCallback
    {
        public delegate int tFnOnComplete(IResult result);

        private tFnOnComplete _fnOnComplete;

        public JalderiaAsyncCallback(tFnOnComplete fnOnComplete)
        {
            _fnOnComplete = fnOnComplete;
        }

        public int OnComplete(IResult pResult)
        {
            return _fnOnComplete(pResult);
        }
    }
}

namespace jalderia.core
{
    public static class Attributes
    {
        public static readonly Guid KEY_CLASS = new Guid("2b7c4a10-5d4e-4f36-8c2a-1e0f3b7d9a01");
        public static readonly Guid KEY_IDENTITY = new Guid("2b7c4a10-5d4e-4f36-8c2a-1e0f3b7d9a02");
        public static readonly Guid KEY_NAME = new Guid("2b7c4a10-5d4e-4f36-8c2a-1e0f3b7d9a03");

        // values of type string are UTF-16 text; any other type is handed back as its bytes
        public static readonly Guid TYPE_STRING = new Guid("2b7c4a10-5d4e-4f36-8c2a-1e0f3b7d9b01");

        public static int LookupAttribute(IAttributes attributes, Guid key, out object value)
        {
            value = null;
            Guid type;
            uint cbValue;
            nint pValue;
            int hr = attributes.LookupAttribute(ref key, out type, out cbValue, out pValue);
            if (hr < 0)
            {
                return hr;
            }
            if (type == TYPE_STRING)
            {
                value = Marshal.PtrToStringUni(pValue, (int)cbValue / 2);
            }
            else
            {
                byte[] data = new byte[cbValue];
                Marshal.Copy(pValue, data, 0, (int)cbValue);
                value = data;
            }
            return hr;
        }
    }
}

namespace jalderia.invocation
{
    public static class EnvelopeExtensions
    {
        // attachment n = the payload of the envelope's n-th section
        public static unsafe byte[] GetAttachment(this IEnvelope envelope, int index)
        {
            tCursor cursor;
            Base.ThrowFailed(envelope.MoveFirst(out cursor));
            for (int i = 0; i < index; i++)
            {
                Base.ThrowFailed(envelope.MoveNext(ref cursor));
            }
            uint cb = 0;
            Base.ThrowFailed(envelope.GetPayload(ref cursor, ref cb, null));
            byte[] data = new byte[cb];
            fixed (byte* p = data)
            {
                Base.ThrowFailed(envelope.GetPayload(ref cursor, ref cb, p));
            }
            return data;
        }
    }
}

namespace jalderia.multimedia.foundation.source
{
    public static class DeviceControllerKeys
    {
        public static readonly Guid ID = new Guid("6f1d2b3a-8c4e-4d5f-9a6b-7c8d9e0f1a21");
    }

    public static class DeviceRecorderKeys
    {
        public static readonly Guid ID = new Guid("6f1d2b3a-8c4e-4d5f-9a6b-7c8d9e0f1a22");
    }
}

namespace DirectoryLib
{
    public delegate void DeviceNotificationDelegate(DeviceNotificationEventArgs args);
}
