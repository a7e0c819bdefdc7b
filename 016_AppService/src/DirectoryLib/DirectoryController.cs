/*
 * Drives the host service through its bootstrapper and forwards directory notifications about
 * devices as DeviceEvent. Run must come first: it stores the bootstrapper, fetches the service
 * control and directory, enlists this object as an observer, then sends the start command. Stop
 * sends terminate and then withdraws the observer. Commands are started asynchronously, but
 * _Command blocks until they complete, while enlistment and defection are started without waiting.
 */
using System;

using Interop.Core;
using Interop.Host;

using jalderia.concurrency;
using jalderia.collections.directory;
using System.Threading;
using System.Runtime.CompilerServices;

namespace DirectoryLib
{
    public class DirectoryController : IObserverCallback
    {
        public event DeviceNotificationDelegate DeviceEvent;

        protected IBootstrapper _bootstrapper;
        protected IServiceControl _control;
        protected IDirectory _directory;

        protected void _Initialize()
        {
            BaseInterface itf;
            Base.ThrowFailed(_bootstrapper.GetController(out itf));
            _control = (IServiceControl)itf;

            Base.ThrowFailed(_bootstrapper.GetDirectory(out _directory));
        }

        protected void _Command(tCommands cmd, Action commandCallback)
        {
            // The event is set in the finally block of the completion callback, so WaitOne returns
            // whether EndCommand succeeds or throws; if BeginCommand itself fails, ThrowFailed
            // throws before the wait.
            var complete = new ManualResetEvent(false);

            var xcb = new JalderiaAsyncCallback(result =>
            {
                try
                {
                    Base.ThrowFailed(_control.EndCommand(result));
                    return 0;
                }
                catch (Exception e) { return 0; }
                finally
                {
                    complete.Set();
                }
            });
            Base.ThrowFailed(_control.BeginCommand(cmd, xcb, IntPtr.Zero));
            complete.WaitOne();

            // commandCallback runs on the calling thread only after the command has completed, and
            // DirectoryService.Shutdown relies on it to release its own wait.
            if (commandCallback != null)
                commandCallback();
        }

        protected void _Enlist()
        {
            IAsyncObserver observer;
            Base.ThrowFailed(_directory.GetObserver(out observer));

            var xcb = new JalderiaAsyncCallback(result =>
            {
                try
                {
                    Base.ThrowFailed(observer.EndEnlist(result));
                    return 0;
                }
                catch (Exception e) { return 0; }
            });
            // Registers this object as the observer, so the host calls Notify; the call returns
            // without waiting for EndEnlist.
            Base.ThrowFailed(observer.BeginEnlist(this, tEnlistAction.IterateObserve, xcb, IntPtr.Zero));
        }

        protected void _Defect()
        {
            IAsyncObserver observer;
            Base.ThrowFailed(_directory.GetObserver(out observer));

            var xcb = new JalderiaAsyncCallback(result =>
            {
                try
                {
                    Base.ThrowFailed(observer.EndDefect(result));
                    return 0;
                }
                catch (Exception e) { return 0; }
            });
            Base.ThrowFailed(observer.BeginDefect(this, false, null, IntPtr.Zero));
        }

        public void Run(IBootstrapper bootstrapper, Action commandCallback)
        {
            _bootstrapper = bootstrapper;

            _Initialize();
            _Enlist();

            // Exceptions from the start command are caught here, so Run returns normally even if
            // starting fails; errors from _Initialize and _Enlist still propagate.
            try { _Command(tCommands.cStart, commandCallback); }
            catch (Exception e) { }
        }

        public void Stop(Action commandCallback)
        {
            try { _Command(tCommands.cTerminate, commandCallback); }
            catch (Exception e) { return; }

            _Defect();
        }

        [MethodImpl(MethodImplOptions.PreserveSig)]
        public virtual int Notify(IAsyncObserver observer, tAction action, IDirectoryResource item, IntPtr pCookie)
        {
            string objectId = item.GetIdentity();
            int objectState = (int)item.GetState();

            // Without subscribers the identity is not parsed and the notification is simply
            // acknowledged with 0.
            if (DeviceEvent != null)
            {
                Uri uri = new Uri(objectId, UriKind.RelativeOrAbsolute);
                if ("multimedia" != uri.Scheme)
                {
                    return 0;
                }
                if ("device" != uri.Host)
                {
                    return 0;
                }
                DeviceEvent(new DeviceNotificationEventArgs(objectId, action, item));
            }

            return 0;
        }
    }
}
