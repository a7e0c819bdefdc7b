/*
 * Carries one directory notification from DirectoryController.Notify to DeviceEvent subscribers:
 * the resource's identity string, the reported action and the resource itself, which
 * DirectoryService hands to a new DirectoryDevice on Added. All three values are set once in the
 * constructor and exposed read-only.
 */
using System;

using jalderia.collections.directory;

namespace DirectoryLib
{
    public class DeviceNotificationEventArgs : EventArgs
    {
        public DeviceNotificationEventArgs(string deviceIdentity, tAction action, IDirectoryResource device)
        {
            _deviceIdentity = deviceIdentity;
            _action = action;
            _directorySource = device;
        }

        private tAction _action;

        public string DeviceIdentity
        {
            get { return _deviceIdentity; }
        }
        private string _deviceIdentity;

        public tAction Action
        {
            get { return _action; }
        }

        public IDirectoryResource DirectorySource
        {
            get { return _directorySource; }
        }
        private IDirectoryResource _directorySource;
    }
}
