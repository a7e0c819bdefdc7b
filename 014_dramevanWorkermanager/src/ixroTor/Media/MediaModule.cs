/*
 * Holds process-wide static state: one loaded native library and one lazily created MediaManager.
 * Initialize must run first. GetMediaManager returns null until then, and other classes fetch the
 * library through getLibrary. Creation and teardown of both objects take Core.Library.Lock.
 * Shutdown clears the static references so a later Initialize loads the library again.
 */
using System;
using System.IO;
using System.Security;

using ixroTor.Core;


namespace ixroTor.Media
{
    public class MediaModule
    {
        protected static MediaManager _mediaManager = null;
        protected static Core.Library _Library = null;

        public static Core.Library getLibrary()
        {
            return _Library;
        }

        public static Boolean Initialize(String libPath)
        {
            String _libraryPath;
            if (libPath == null)
            {
                _libraryPath = "";
            }
            else if ((libPath.EndsWith("/")) || (libPath.EndsWith("\\")))
            {
                // Drops exactly one trailing separator, so "lib/" becomes "lib" but "lib//"
                // becomes "lib/".
                _libraryPath = libPath.Substring(0, libPath.Length - 1);
            }
            else
            {
                _libraryPath = libPath;
            }

            // Set on every call, even when the library is already loaded, so a second call updates
            // the variable but keeps the first library.
            Environment.SetEnvironmentVariable("dramevan-lib-path", _libraryPath);

            if (_Library == null)
            {
                _Library = LoadLibrary(_libraryPath);
            }
            return _Library != null;
        }

        public static Boolean Shutdown()
        {
            if (_Library == null)
            {
                return false;
            }
            // Captured before the fields are cleared so ModuleShutdown can still run on it,
            // outside the lock, once no new caller can reach it.
            Core.Library library = _Library;
            lock(Core.Library.Lock)
            {
                _mediaManager = null;
                _Library = null;
            }

            Base.ThrowFailed(library.ModuleShutdown());
            return true;
        }

        public static MediaManager GetMediaManager()
        {
            // Read once into a local so the null check and the CoCreate call use the same library
            // instance.
            Core.Library library = _Library;
            if (library == null)
            {
                return null;
            }

            lock (Core.Library.Lock)
            {
                if (_mediaManager == null)
                {
                    IntPtr mediaManagerPtr = IntPtr.Zero;
                    Base.ThrowFailed(library.MediaManager_CoCreate(out mediaManagerPtr));
                    _mediaManager = new MediaManager(library, mediaManagerPtr);
                }
            }
            return _mediaManager;
        }

        protected static Core.Library LoadLibrary(String _libraryPath)
        {
            lock (Core.Library.Lock)
            {
                Core.Library library = Core.Library.Create(Path.Combine(_libraryPath, "ixroTor.dll"));
                Base.ThrowFailed(library.ModuleInitialize());
                return library;
            }
        }
    }
}
