/*
 * Each class builds a DirectShow device database once in its constructor and then serves that
 * stored audio or camera list, plus lookups by id, from the snapshot.
 */
using System.Collections.Generic;
using System.Linq;
using ixroTor.MediaConfiguration;

namespace DirectShowDeviceDiscovery
{
    public class UsbAudioDiscovery
    {
        private List<UsbAudioDevice> _usbAudioDevices = new List<UsbAudioDevice>();

        public UsbAudioDiscovery()
        {
            DirectShowDeviceDatabase.Initialize();
            DirectShowDeviceDatabase dsDeviceDatabase = new DirectShowDeviceDatabase();
            // The fetched list replaces the empty initial one, so devices attached later appear
            // only in a newly constructed instance.
            _usbAudioDevices = dsDeviceDatabase.getAudioDeviceInfo();
        }

        public List<UsbAudioDevice> Discover()
        {
            // Returns the stored list itself, so caller changes show in later calls and lookups.
            return _usbAudioDevices;
        }

        public UsbAudioDevice GetUsbAudioDevice(string id)
        {
            // SingleOrDefault gives null for an unknown id and throws InvalidOperationException
            // when two devices share it.
            return _usbAudioDevices.SingleOrDefault(x => x.Id == id);
        }
    }

    public class UsbCameraDiscovery
    {
        private List<UsbCameraDevice> _usbCameraDevices = new List<UsbCameraDevice>();

        public UsbCameraDiscovery()
        {
            DirectShowDeviceDatabase.Initialize();
            DirectShowDeviceDatabase dsDeviceDatabase = new DirectShowDeviceDatabase();
            _usbCameraDevices = dsDeviceDatabase.getDeviceInfo();
        }

        public List<UsbCameraDevice> Discover()
        {
            return _usbCameraDevices;
        }

        public UsbCameraDevice GetUsbCameraDevice(string id)
        {
            // Same null-or-throw lookup rule as the audio version.
            return _usbCameraDevices.SingleOrDefault(x => x.Id == id);
        }
    }
}
