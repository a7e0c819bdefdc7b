/*
 * Wraps the native media manager handle and drives the begin and end steps of creating and closing
 * media sources. CreateMediaSourceBegin packs the property pairs into one byte buffer and passes
 * it, with two result callbacks, to the native create call. It then wraps the returned handle in a
 * MediaSource and registers that source's callbacks before handing it out. CreateMediaSourceEnd
 * and Close hand a source back to the native side.
 */
using System;
using System.Collections.Generic;

using ixroTor.Core;

namespace ixroTor.Media
{
    public class MediaManager : Core.Base
    {
        internal MediaManager(Library dll, IntPtr ptr)
            : base(dll, ptr)
        {
        }

        public unsafe MediaSource CreateMediaSourceBegin(IEnumerable<KeyValuePair<String, String>> properties, FnOnResult fnOnCreated, FnOnResult fnOnSourceReady)
        {
            byte[] data = SerializeProperties(properties);
            IntPtr source = IntPtr.Zero;
            fixed (byte* p = data)
            {
                Base.ThrowFailed(_dll.MediaSource_CoCreateBegin(_ptr, p, (uint)data.Length,
                    new ResultCallback(this, fnOnCreated), new ResultCallback(this, fnOnSourceReady), out source));
            }
            MediaSource mediaSource = new MediaSource(_dll, source);
            // Registers the source's frame and status callbacks before the caller gets the source.
            mediaSource.Initialize();
            return mediaSource;
        }

        // Create a media source end.
        public Boolean CreateMediaSourceEnd(MediaSource mediaSource, Core.Base result)
        {
            int hr = _dll.MediaSource_CoCreateEnd(_ptr, mediaSource, result);
            // True only for a native status of exactly 0; a failure here comes back as false
            // instead of going through ThrowFailed.
            return (hr == 0);
        }

        public void Close(MediaSource mediaSource, FnOnResult fnResult)
        {
            ResultCallback callback = new ResultCallback(this, fnResult);
            Base.ThrowFailed(_dll.MediaSource_Close(_ptr, mediaSource, callback));
        }

        /// <summary>
        /// Lays each pair out as the key's UTF-16 chars, two zero bytes, the value's chars and two
        /// more zero bytes, with pairs back to back. Example: ("ab","c") gives 4+2+2+2 = 10 bytes.
        /// The sequence is walked twice, once to size the array and once to fill it, so it must
        /// yield the same pairs both times.
        /// </summary>
        protected byte[] SerializeProperties(IEnumerable<KeyValuePair<String, String>> properties)
        {
            int n = 0;
            foreach (KeyValuePair<String, String> entry in properties)
            {
                n += entry.Key.Length * 2; // unicode
                n += entry.Value.Length * 2;
                n += 2 * 2; // padding: 2 strings
            }

            byte[] data = new byte[n];

            n = 0;
            char[] padding = "\0".ToCharArray();

            foreach (KeyValuePair<String, String> entry in properties)
            {
                char[] name = entry.Key.ToCharArray();
                int r = 2 * name.Length;
                System.Buffer.BlockCopy(name, 0, data, n, r);
                n += r;
                System.Buffer.BlockCopy(padding, 0, data, n, 2);
                n += 2;

                char[] value = entry.Value.ToCharArray();
                r = 2 * value.Length;
                System.Buffer.BlockCopy(value, 0, data, n, r);
                n += r;
                System.Buffer.BlockCopy(padding, 0, data, n, 2);
                n += 2;
            }
            return data;
        }
    }
}
