/*
 * Loads the host module, starts the host service and keeps an observable list of the devices it
 * reports. The constructor prepares and initializes the bootstrapper; Run starts it together with
 * a DirectoryController whose DeviceEvent adds or removes entries in Devices; Shutdown stops the
 * controller and then the bootstrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Interop.Core;
using Interop.Host;

using jalderia;
using jalderia.concurrency;
using jalderia.invocation;
using jalderia.collections.directory;
using jalderia.multimedia.foundation.core;
using jalderia.multimedia.foundation.source;

using System.IO;
using System.Threading;
using System.Collections.ObjectModel;

namespace DirectoryLib
{
    public interface IDirectoryService
    {
        ObservableCollection<DirectoryDevice> Devices { get; }
        void Run();
        void Shutdown();
        DirectoryDevice GetDevice(string id);
    }

    public class DirectoryService : IDirectoryService
    {
        /// <summary>
        /// Static, so every DirectoryService instance shares one host and bootstrapper, and
        /// constructing another instance replaces them.
        /// </summary>
        protected static Host _host;
        protected static IBootstrapper _bootstrapper;
        private DirectoryController _controller;

        private ObservableCollection<DirectoryDevice> _devices;
        public ObservableCollection<DirectoryDevice> Devices { get { return _devices; } }

        public DirectoryService()
        {
            _devices = new ObservableCollection<DirectoryDevice>();
            Init();
        }

        private void Init()
        {
            // The module path is fixed to bin\simHost32.dll under the application base directory;
            // Host.Create chooses a module by pointer size only when given null.
            string strAssemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin");
            string strModulePath = Path.Combine(strAssemblyPath, "simHost32.dll");

            _host = Host.Create(strModulePath);
            _bootstrapper = _host.CreateBootstrapper();

            Base.ThrowFailed(_bootstrapper.AddArguments("/profile:usb.camera.default"));

            string pathDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configurations");
            string pathFile = Path.Combine(pathDirectory, "DirectoryServiceConfiguration.xcfg");
            // The configuration path is wrapped in quotes so that a base directory containing
            // spaces stays one argument.
            Base.ThrowFailed(_bootstrapper.AddArguments("\"" + pathFile + "\""));

            Base.ThrowFailed(_bootstrapper.Resolve());
            Base.ThrowFailed(_bootstrapper.Initialize(null));
        }

        public void Run()
        {
            Base.ThrowFailed(_bootstrapper.Run());

            _controller = new DirectoryController();

            // The bootstrapper is already running here, and subscribing before _controller.Run
            // lets notifications delivered right after enlistment reach AddDevice.
            _controller.DeviceEvent += _controller_DeviceEvent;
            _controller.Run(_bootstrapper, null);
        }

        public void Shutdown()
        {
            _controller.DeviceEvent -= _controller_DeviceEvent;

            var complete = new ManualResetEvent(false);
            Action commandCallback = () =>
            {
                complete.Set();
            };

            // The wait is released by commandCallback, which the controller calls after terminate
            // completes; the bootstrapper shuts down in finally even when Stop throws.
            try
            {
                _controller.Stop(commandCallback);
                complete.WaitOne();
            }
            catch (Exception e) { throw e; }
            finally
            {
                Base.ThrowFailed(_bootstrapper.Shutdown());
            }
        }

        /// <summary>
        /// Unlike GetDevice, the id is matched as given, without Base64 decoding; an unknown id
        /// returns null.
        /// </summary>
        public IMediaEventStream GetStream(string id)
        {
            var device = _devices.Where(x => x.Id == id).FirstOrDefault();
            if (device != null)
            {
                return device.GetStream();
            }

            return null;
        }

        public DirectoryDevice GetDevice(string id)
        {
            // Example: Encode("cam") is "Y2Ft", so GetDevice("Y2Ft") looks up "cam"; an id that
            // fails IsEncoded is compared unchanged.
            if(Base64Helper.IsEncoded(id))
            {
                id = Base64Helper.Decode(id);
            }

            return _devices.Where(x => x.Id == id).FirstOrDefault();
        }

        private void AddDevice(String id, IDirectoryResource source)
        {
            // Duplicates are detected by the notification identity, which is compared with the Id
            // that Initialize reads from the resource's attributes.
            if (_devices.Any(x => x.Id == id)) { return; }

            DirectoryDevice device = new DirectoryDevice();
            device.Initialize(source);

            _devices.Add(device);
        }

        private void RemoveDevice(String deviceIdentity)
        {
            var device = _devices.Where(x => x.Id == deviceIdentity).FirstOrDefault();
            if (device != null)
            {                
                try
                {
                    // Deactivation is only started: the callback returns 0 without calling
                    // _EndDeactivate and exceptions are ignored, so the device leaves Devices
                    // whether or not deactivation succeeds.
                    device._BeginDeactivate((result) =>
                    {
                        return 0;

                    });
                }
                catch {; }
                _devices.Remove(device);
            }
        }

        private void _controller_DeviceEvent(DeviceNotificationEventArgs _args)
        {
            switch (_args.Action)
            {
                case tAction.Added:
                    AddDevice(_args.DeviceIdentity, _args.DirectorySource);
                    break;
                case tAction.Removed:
                    RemoveDevice(_args.DeviceIdentity);
                    break;
                default:
                    break;
            }
        }
    }
}
