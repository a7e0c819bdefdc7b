// Part of the engine stand-ins (ixroTor.dll, AudioCaptureLib.dll): the object handles they hand to the
// wrappers in place of native COM pointers, counted by Base_Addref / Base_Release.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

internal static class Handles
{
    private class Entry
    {
        public object Target;
        public int References;
    }

    private static readonly Dictionary<IntPtr, Entry> _entries = new Dictionary<IntPtr, Entry>();
    private static long _next = 0x10000;

    public static IntPtr Add(object target)
    {
        IntPtr handle = new IntPtr(Interlocked.Add(ref _next, 16));
        lock (_entries)
        {
            _entries[handle] = new Entry { Target = target, References = 1 };
        }
        return handle;
    }

    public static T Get<T>(IntPtr handle) where T : class
    {
        lock (_entries)
        {
            Entry entry;
            return _entries.TryGetValue(handle, out entry) ? entry.Target as T : null;
        }
    }

    public static int Addref(IntPtr handle)
    {
        lock (_entries)
        {
            Entry entry;
            return _entries.TryGetValue(handle, out entry) ? ++entry.References : 0;
        }
    }

    public static int Release(IntPtr handle)
    {
        Entry entry;
        lock (_entries)
        {
            if (!_entries.TryGetValue(handle, out entry))
            {
                return 0;
            }
            if (--entry.References > 0)
            {
                return entry.References;
            }
            _entries.Remove(handle);
        }
        IDisposable disposable = entry.Target as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
        return 0;
    }

    // Calls a wrapper's callback (its delegate types are internal to the wrapper) with a fresh handle
    // for the result (and a null cookie where the callback takes one), released once the callback returns.
    public static int Callback(Delegate callback, object result, bool cookie = false)
    {
        if (callback == null)
        {
            return 0;
        }
        IntPtr handle = Add(result);
        try
        {
            return (int)(cookie ? callback.DynamicInvoke(handle, IntPtr.Zero) : callback.DynamicInvoke(handle));
        }
        catch (TargetInvocationException e)
        {
            System.Diagnostics.Trace.WriteLine("engine stand-in callback: " + e.InnerException);
            return 1;
        }
        finally
        {
            Release(handle);
        }
    }
}

// The result object of an asynchronous engine call: HRESULT plus the call's own value.
internal class Result
{
    public int Hr;
    public int Value;
}
