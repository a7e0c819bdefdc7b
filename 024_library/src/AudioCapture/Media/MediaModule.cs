/*
 * Holds the process-wide Library and MediaManager in statics. Initialize loads the library once,
 * GetMediaManager lazily creates the manager on first use, and Shutdown clears both and calls the
 * native shutdown. Initialize must succeed before GetMediaManager returns anything but null.
 */
using System;
using jalderia.utilities.process;
using AudioCapture.Core;

namespace AudioCapture.Media
{
    public class MediaModule
    {
        protected static MediaManager _mediaManager = null;
        protected static Library _Library = null;

        public static Library getLibrary()
        {
            return _Library;
        }

        public static bool Initialize(String libPath)
        {
            String _libPath;
            // Null becomes an empty directory, so Path.Combine yields the bare DLL name. Otherwise
            // one trailing slash or backslash is dropped, so "libs/" becomes "libs".
            if (libPath == null)
            {
                _libPath = String.Empty;
            }
            else if (libPath.EndsWith("/") || libPath.EndsWith("\\"))
            {
                _libPath = libPath.Substring(0, libPath.Length - 1);
            }
            else
            {
                _libPath = libPath;
            }

            // Once a library is loaded, later calls return true and ignore the path given.
            if (_Library != null)
            {
                return true;
            }

            _Library = LoadLibrary(_libPath);
            return _Library != null;
        }

        public static Boolean Shutdown()
        {
            if (_Library == null)
            {
                return false;
            }
            // The library is kept in a local so ModuleShutdown can still be called after the
            // statics are cleared.
            Library pLibrary = _Library;
            lock (Library.Lock)
            {
                _mediaManager = null;
                _Library = null;
            }
            Core.Base.ThrowFailed(pLibrary.ModuleShutdown());
            return true;
        }

        public static MediaManager GetMediaManager()
        {
            // A local copy, so a concurrent Shutdown clearing the static does not affect this
            // call.
            Library pLibrary = _Library;
            if (pLibrary == null)
            {
                return null;
            }

            // Do this once only...
            lock (Library.Lock)
            {

                if (_mediaManager == null)
                {
                    IntPtr pMediaManager = IntPtr.Zero;
                    Core.Base.ThrowFailed(pLibrary.MediaManager_CoCreate(ref pMediaManager));

                    _mediaManager = new MediaManager(pLibrary, pMediaManager);
                }
            }
            return _mediaManager;
        }

        protected static Library LoadLibrary(String _libraryPath)
        {
            lock (Library.Lock)
            {
                // The DLL name is fixed, and the native module is initialized before the library
                // is returned.
                Library pLibrary = Library.Create(System.IO.Path.Combine(_libraryPath, "AudioCaptureLib.dll"));
                Core.Base.ThrowFailed(pLibrary.ModuleInitialize());
                return pLibrary;
            }
        }
    }
}
