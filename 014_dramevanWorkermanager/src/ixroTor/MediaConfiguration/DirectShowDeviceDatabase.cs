/*
 * Lists the capture devices known to the native DirectShow device database. The static Initialize
 * creates one database handle shared by all instances, using the library loaded by MediaModule, so
 * MediaModule.Initialize must run first. getDeviceInfo and getAudioDeviceInfo fetch a
 * pipe-delimited text dump under Library.Lock and parse it. Video records are grouped into cameras
 * by id, each with its accepted resolutions and frame rates; audio records become one device per
 * id. Both lists are instance fields that every parse clears and refills.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Runtime.InteropServices;

using ixroTor.Media;
using ixroTor.Core;

namespace ixroTor.MediaConfiguration
{
    public class DirectShowDeviceDatabase
    {
        /// <summary>
        /// One native handle shared by every instance, set by Initialize.
        /// </summary>
        protected static IntPtr deviceDatabase = IntPtr.Zero;

        private List<UsbCameraDevice> _usbCameraDevices = new List<UsbCameraDevice>();

        private List<UsbAudioDevice> _usbAudioDevices = new List<UsbAudioDevice>();
        private String setupData = "";
        
        /// <summary>
        /// Accepts only output sizes 640x480 and 320x240 at 10 fps or more, and 1280x720 at 5 fps
        /// or more. For example, 640x480 at 5 fps is rejected while 1280x720 at 5 fps is kept.
        /// </summary>
        private bool useFrameType(int cx, int cy, int frameRate)
        {
            if (cx == 640 && cy == 480 && frameRate >= 10)
            {
                return true;
            }

            if (cx == 320 && cy == 240 && frameRate >= 10)
            {
                return true;
            }

            if (cx == 1280 && cy == 720 && frameRate >= 5)
            {
                return true;
            }

            return false;
        }

        protected int DeserializeVideo(String src)
        {
            int rank = 0;

            _usbCameraDevices.Clear();

            String buffer = src;

            // Each record is nine fields, each ending in '|': id, name, format GUID, subtype GUID,
            // frame rate, input width, input height, output width and output height. Parsing stops
            // when one character or less remains or the next '|' is at position 0 or missing. That
            // includes the zero characters padding the end of the native buffer, which contain no
            // '|'.
            while (buffer.Length > 1 && buffer.IndexOf("|") > 0)
            {
                String id = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String name = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String s_format_type = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                // Guid.Parse throws FormatException on a malformed GUID and Convert.ToInt32 on a
                // non-numeric field. A record cut short with no closing '|' makes Substring throw
                // ArgumentOutOfRangeException.
                Guid format_type = System.Guid.Parse(s_format_type);
                String s_sub_type = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                Guid sub_type = System.Guid.Parse(s_sub_type);
                String s_frameRate = buffer.Substring(0, buffer.IndexOf("|"));
                int _frameRate = System.Convert.ToInt32(buffer.Substring(0, buffer.IndexOf("|")));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String s_cx_in = buffer.Substring(0, buffer.IndexOf("|"));
                int _cx_in = System.Convert.ToInt32(buffer.Substring(0, buffer.IndexOf("|")));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String s_cy_in = buffer.Substring(0, buffer.IndexOf("|"));
                int _cy_in = System.Convert.ToInt32(buffer.Substring(0, buffer.IndexOf("|")));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String s_cx_out = buffer.Substring(0, buffer.IndexOf("|"));
                int _cx_out = System.Convert.ToInt32(buffer.Substring(0, buffer.IndexOf("|")));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String s_cy_out = buffer.Substring(0, buffer.IndexOf("|"));
                int _cy_out = System.Convert.ToInt32(buffer.Substring(0, buffer.IndexOf("|")));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);

                // Only output size and frame rate decide acceptance and are stored. A known id
                // gets the rate added to its matching resolution, or a new resolution when none
                // matches. Duplicate rates are not added twice. Example: (cam1, 640x480, 30) then
                // (cam1, 640x480, 15) yield one camera with one resolution holding [30, 15].
                if (useFrameType(_cx_out,_cy_out,_frameRate))
                {
                    bool foundCamera = false;

                    foreach(UsbCameraDevice camera in _usbCameraDevices)
                    {
                        if (camera.Id == id)
                        {
                            foundCamera = true;
                            bool foundResolution = false;

                            foreach(Resolution resolution in camera.Resolutions)
                            {
                                bool foundRate = false;
                                if (resolution.CameraResolutionX == _cx_out && resolution.CameraResolutionY == _cy_out)
                                {
                                    foundResolution = true;
                                    foreach(int rate in resolution.Framerates)
                                    {
                                        if (rate == _frameRate) 
                                        {
                                            foundRate = true;
                                            break;
                                        }
                                    }

                                    if (!foundRate) 
                                    {
                                        resolution.Framerates.Add(_frameRate);
                                    }
                                }
                            }
                            if (!foundResolution)
                            {
                                Resolution resolution = new Resolution();
                                resolution.Framerates = new List<int>();
                                resolution.CameraResolutionX = _cx_out;
                                resolution.CameraResolutionY = _cy_out;
                                resolution.Framerates.Add(_frameRate);
                                camera.Resolutions.Add(resolution);
                            }
                            break;
                        }
                    }

                    // The first accepted record for an id creates the camera, so its name comes
                    // from that record.
                    if (!foundCamera) 
                    {
                        UsbCameraDevice _camera = new UsbCameraDevice();
                        _camera.Resolutions = new List<Resolution>();
                        _camera.Id = id;
                        _camera.Name = name;
                        Resolution resolution = new Resolution();
                        resolution.CameraResolutionX = _cx_out;
                        resolution.CameraResolutionY = _cy_out;
                        resolution.Framerates = new List<int>();
                        resolution.Framerates.Add(_frameRate);
                        _camera.Resolutions.Add(resolution);

                        _usbCameraDevices.Add(_camera);
                    }
                }
            }
            return rank;
        }

        /// <summary>
        /// The decision depends only on the format type: WaveEx or an empty GUID pass, whatever the
        /// channel, rate or sample-size values.
        /// </summary>
        protected bool useAudioType(Guid formattype, int nChannels, int nSamplesPerSec, int wBitsPerSample)
        {
            if (formattype == FormatType.WaveEx || formattype == Guid.Empty)
            {
                return true;
            }

            return false;
        }

        protected int DeserializeAudio(String src)
        {
            int rank = 0;

            _usbAudioDevices.Clear();

            String buffer = src;

            // Each record is eight '|'-terminated fields: id, name, format GUID, subtype GUID,
            // media type GUID, channels, samples per second and bits per sample. The stop rule and
            // parse exceptions are the same as for video.
            while (buffer.Length > 1 && buffer.IndexOf("|") > 0)
            {
                String id = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String name = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String s_format_type = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                Guid format_type = System.Guid.Parse(s_format_type);
                String s_sub_type = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                Guid sub_type = System.Guid.Parse(s_sub_type);
                String s_media_type = buffer.Substring(0, buffer.IndexOf("|"));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                Guid media_type = System.Guid.Parse(s_media_type);
                String s_nChannels = buffer.Substring(0, buffer.IndexOf("|"));
                int nChannels = System.Convert.ToInt32(buffer.Substring(0, buffer.IndexOf("|")));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String s_nSamplesPerSec = buffer.Substring(0, buffer.IndexOf("|"));
                int nSamplesPerSec = System.Convert.ToInt32(buffer.Substring(0, buffer.IndexOf("|")));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);
                String s_wBitsPerSample = buffer.Substring(0, buffer.IndexOf("|"));
                int wBitsPerSample = System.Convert.ToInt32(buffer.Substring(0, buffer.IndexOf("|")));
                buffer = buffer.Substring(buffer.IndexOf("|") + 1);

                if (useAudioType(format_type, nChannels, nSamplesPerSec, wBitsPerSample))
                {
                    bool foundAudio = false;

                    // Only one device per id is kept, named from the first accepted record;
                    // further formats of the same device add nothing.
                    foreach (UsbAudioDevice audio in _usbAudioDevices)
                    {
                        if (audio.Id == id)
                        {
                            foundAudio = true;
                            break;
                        }
                    }

                    if (!foundAudio)
                    {
                        UsbAudioDevice _audio = new UsbAudioDevice();
                        _audio.Id = id;
                        _audio.Name = name;
                        _usbAudioDevices.Add(_audio);
                    }
                }
            }
            return rank;
        }


        /// <summary>
        /// Returns false when MediaModule has not loaded a library; otherwise it creates the shared
        /// handle under Library.Lock.
        /// </summary>
        public static Boolean Initialize()
        {
            Library dll = MediaModule.getLibrary();
            if (dll == null)
            {
                return false;
            }

            lock (Library.Lock)
            {
                Base.ThrowFailed(dll.DSDeviceDB_CoCreate(out deviceDatabase));
            }
            return (deviceDatabase != null);
        }

        public static Boolean Shutdown()
        {
            return true;
        }

        public List<UsbCameraDevice> getDeviceInfo()
        {
            lock(Library.Lock)
            {
                // The 256000-char buffer is pinned so its address stays fixed while native code
                // writes into it. The whole buffer, trailing zero characters included, becomes the
                // string that is parsed. Parsing happens before the status check, and the pin is
                // released before it.
                UInt32 bufferSize = 256 * 1000;
                char[] buffer = new char[bufferSize];

                GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                int hr = MediaModule.getLibrary().DSDeviceDB_GetVideoData(deviceDatabase, handle.AddrOfPinnedObject(), bufferSize);
                this.setupData = new string(buffer);
                DeserializeVideo(setupData);
                handle.Free();
                Base.ThrowFailed(hr);
            }
            // Returns the instance's own list, so a later call clears and refills the same object
            // any earlier caller still holds.
            return _usbCameraDevices;
        }

        public List<UsbAudioDevice> getAudioDeviceInfo()
        {
            lock (Library.Lock)
            {
                UInt32 bufferSize = 256 * 1000;
                char[] buffer = new char[bufferSize];

                GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                int hr = MediaModule.getLibrary().DSDeviceDB_GetAudioData(deviceDatabase, handle.AddrOfPinnedObject(), bufferSize);
                this.setupData = new string(buffer);
                DeserializeAudio(setupData);
                handle.Free();
                Base.ThrowFailed(hr);
            }
            return _usbAudioDevices;
        }

        public static Int32 GetCudaEncoderState()
        {
            // The -1 start value is replaced by whatever the native call returns; MediaModule must
            // be initialized, since getLibrary is used without a null check.
            Int32 state = -1;
            lock (Library.Lock)
            {
                state = MediaModule.getLibrary().GetCudaEncoderState();
            }
            return state;
        }

        public static Int32 CheckNVidiaGraphicsDriver()
        {
            // Same pattern as GetCudaEncoderState: the native result replaces -1 and MediaModule
            // must be initialized first.
            Int32 result = -1;
            lock (Library.Lock)
            {
                result = MediaModule.getLibrary().CheckNVidiaGraphicsDriver();
            }
            return result;
        }
    }
}
