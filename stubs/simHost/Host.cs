// Stand-in for the native simHost32/64.dll: its one export DllGetClassObject and the host objects behind
// it - the bootstrapper (arguments, service control, directory) and the directory observer that
// announces the USB devices the host holds (Device.cs) to the enlisted callbacks.
using System;
using System.Collections.Generic;
using System.Threading;
using Interop.Core;
using Interop.Host;
using jalderia.concurrency;
using jalderia.collections.directory;

public static class Exports
{
    private static readonly Guid CidBootstrapper = new Guid("6581f165-703d-4fc2-a17e-f18cd665055e");
    private static readonly Guid CidCommandEncoder = new Guid("35c0cbd0-6a09-43ec-a3bf-04cf2ff986ec");

    public static int DllGetClassObject(ref Guid cid, ref Guid iid, out BaseInterface unknown)
    {
        if (cid == CidBootstrapper)
        {
            unknown = new Bootstrapper();
        }
        else if (cid == CidCommandEncoder)
        {
            unknown = new CommandEncoder();
        }
        else
        {
            unknown = null;
            return unchecked((int)0x80040111); // CLASS_E_CLASSNOTAVAILABLE
        }
        return 0;
    }
}

internal class AsyncResult : IResult
{
    public int Hr;
    public object Value;

    public nint GetState()
    {
        return Hr;
    }

    public static void Complete(IAsyncCallback callback, int hr, object value = null)
    {
        if (callback != null)
        {
            ThreadPool.QueueUserWorkItem(_ => callback.OnComplete(new AsyncResult { Hr = hr, Value = value }));
        }
    }

    public static int End(IResult result)
    {
        AsyncResult r = result as AsyncResult;
        return r == null ? unchecked((int)0x80004003) : r.Hr;
    }
}

internal class Bootstrapper : BaseInterface, IBootstrapper, IServiceControl, IDirectory, IAsyncObserver
{
    private readonly List<string> _arguments = new List<string>();
    private readonly List<IObserverCallback> _observers = new List<IObserverCallback>();
    private List<Device> _devices;
    private bool _running;

    public int AddArguments(string arguments)
    {
        _arguments.Add(arguments);
        return 0;
    }

    public int Resolve()
    {
        _devices = Device.Defaults();
        return 0;
    }

    public int Initialize(BaseInterface context)
    {
        return _devices == null ? unchecked((int)0x8000FFFF) : 0;
    }

    public int Run()
    {
        return _devices == null ? unchecked((int)0x8000FFFF) : 0;
    }

    public int Shutdown()
    {
        lock (_observers)
        {
            foreach (Device device in _devices)
            {
                device.Deactivate();
            }
            _running = false;
        }
        return 0;
    }

    public int GetController(out BaseInterface controller)
    {
        controller = this;
        return 0;
    }

    public int GetDirectory(out IDirectory directory)
    {
        directory = this;
        return 0;
    }

    // IServiceControl: starting announces the devices to the observers, terminating removes them.
    public int BeginCommand(tCommands command, IAsyncCallback callback, IntPtr state)
    {
        lock (_observers)
        {
            bool start = command == tCommands.cStart;
            if (_running != start)
            {
                _running = start;
                foreach (IObserverCallback observer in _observers)
                {
                    foreach (Device device in _devices)
                    {
                        observer.Notify(this, start ? tAction.Added : tAction.Removed, device, IntPtr.Zero);
                    }
                }
            }
        }
        AsyncResult.Complete(callback, 0);
        return 0;
    }

    public int EndCommand(IResult result)
    {
        return AsyncResult.End(result);
    }

    public int GetObserver(out IAsyncObserver observer)
    {
        observer = this;
        return 0;
    }

    public int BeginEnlist(IObserverCallback callback, tEnlistAction action, IAsyncCallback asyncCallback, IntPtr state)
    {
        lock (_observers)
        {
            if (action != tEnlistAction.Iterate)
            {
                _observers.Add(callback);
            }
            if (action != tEnlistAction.Observe && _running)
            {
                foreach (Device device in _devices)
                {
                    callback.Notify(this, tAction.Added, device, IntPtr.Zero);
                }
            }
        }
        AsyncResult.Complete(asyncCallback, 0);
        return 0;
    }

    public int EndEnlist(IResult result)
    {
        return AsyncResult.End(result);
    }

    public int BeginDefect(IObserverCallback callback, bool fFlush, IAsyncCallback asyncCallback, IntPtr state)
    {
        lock (_observers)
        {
            _observers.Remove(callback);
        }
        AsyncResult.Complete(asyncCallback, 0);
        return 0;
    }

    public int EndDefect(IResult result)
    {
        return AsyncResult.End(result);
    }
}
