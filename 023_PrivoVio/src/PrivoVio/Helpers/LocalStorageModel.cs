/*
 * Keeps the audio volume and mute state as small binary files under Settings/Audio in the
 * application's per-user isolated storage. The public getters and setters convert between values
 * and bytes with BitConverter. They hand the bytes to GetBuffer and WriteBuffer, which share one
 * lock so reads and writes from different threads do not overlap. Storage and security errors are
 * swallowed, so reads fall back to defaults and writes end without effect.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Security;
using Telerik.Windows.Controls;

namespace PrivoVio.Helpers
{
    class LocalStorageModel
    {
        static readonly object _lock = new object();

        /// <summary>
        /// Method to get the stored volume
        /// </summary>
        /// <param name="defaultVolume"></param>
        /// <returns>0.0 - 1.0</returns>
        public static double GetVolume(double defaultVolume)
        {
            // The default is returned when the file is missing, cannot be read, or holds a value
            // outside 0 to 1.
            double d = defaultVolume;
            string dir = Path.Combine("Settings", "Audio");
            string file = Path.Combine(dir, "volume");
            int cbBuffer = 8;

            byte[] buffer = GetBuffer(dir, file, cbBuffer);
            if (buffer != null)
            {
                int count = buffer.Length;

                // Starting at -1 means a buffer of the wrong length falls outside the range and
                // the default is kept; NaN also fails both range checks.
                double result = -1;
                if (count == cbBuffer)
                    result = BitConverter.ToDouble(buffer, 0);

                // For example, a stored 0.75 is returned, while a stored 1.5 gives defaultVolume.
                if (result <= 1 && result >= 0)
                    d = result;
            }

            return d;
        }

        public static bool GetIsMuted()
        {
            // Any nonzero first byte reads as muted; a missing file or a failed read gives false.
            bool isMuted = false;

            string dir = Path.Combine("Settings", "Audio");
            string file = Path.Combine(dir, "mute");
            int cbBuffer = 1;

            byte[] buffer = GetBuffer(dir, file, cbBuffer);
            if (buffer != null && buffer.Length == cbBuffer)
            {
                try { isMuted = BitConverter.ToBoolean(buffer, 0); }
                catch { /* just move along and ignore.. */}
            }

            return isMuted;
        }

        public static void SetVolume(double volume)
        {
            string dir = Path.Combine("Settings", "Audio");
            string file = Path.Combine(dir, "volume");
            // The value is stored unchecked, so an out-of-range volume such as 1.5 is written but
            // later ignored by GetVolume.
            byte[] buffer = BitConverter.GetBytes(volume);

            WriteBuffer(dir, file, buffer);
        }

        public static void SetIsMuted(bool isMuted)
        {
            string dir = Path.Combine("Settings", "Audio");
            string file = Path.Combine(dir, "mute");

            // BitConverter turns the bool into a single byte, matching the one byte GetIsMuted
            // reads.
            byte[] buffer = BitConverter.GetBytes(isMuted);

            WriteBuffer(dir, file, buffer);
        }

        /// <summary>
        /// Returns a new array of exactly cbBuffer bytes read from the start of the file. Returns
        /// null when the directory or file does not exist or storage access fails. If the file
        /// holds fewer bytes, the rest of the array stays zero.
        /// </summary>
        static byte[] GetBuffer(string dir, string file, int cbBuffer)
        {
            byte[] buffer = null;
            lock (_lock)
            {
                try
                {
                    using (IsolatedStorageFile fs = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        if (fs.DirectoryExists(dir) &&
                            fs.FileExists(file))
                        {
                            using (var fileStream =
                                fs.OpenFile(file, System.IO.FileMode.Open))
                            {
                                try
                                {
                                    byte[] bytes = new byte[cbBuffer];
                                    fileStream.Read(bytes, 0, cbBuffer);
                                    buffer = bytes;

                                }
                                catch { }
                            }
                        }
                    }
                }
                catch (IsolatedStorageException)
                {
                }
                catch (SecurityException)
                {
                }
            }

            return buffer;
        }

        static bool WriteBuffer(string dir, string file, byte[] buffer)
        {
            // Returns false only on IsolatedStorageException or SecurityException; an exception
            // from the write itself is caught inside, so the method still returns true.
            try
            {
                lock (_lock)
                {
                    using (IsolatedStorageFile fs = IsolatedStorageFile.GetUserStoreForApplication())
                    {
                        // CreateDirectory makes sure the folder exists before the file is opened,
                        // and FileMode.Create replaces any earlier contents of the file.
                        fs.CreateDirectory(dir);
                        var i = fs.AvailableFreeSpace;
                        using (var fileStream = new IsolatedStorageFileStream(
                            file, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite, fs))
                        {
                            try
                            {
                                fileStream.Write(buffer, 0, buffer.Length);

                            }
                            catch { }
                        }
                    }
                }
            }
            catch (IsolatedStorageException)
            {
                return false;
            }
            catch (SecurityException)
            {
                return false;
            }

            return true;
        }
    }
}
