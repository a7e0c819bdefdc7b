/*
 * Wraps the native media manager and turns property dictionaries into native media-source creation
 * requests. CreateMediaSourceBegin serializes the properties into a flat UTF-16 buffer, builds a
 * MediaSource whose frame and status callbacks are registered first, and starts native creation
 * with wrapped result callbacks. Close forwards to the native close export. Each manager also logs
 * unhandled exceptions in the app domain.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AudioCapture.Core;
using CSharp.Library.Log;

namespace AudioCapture.Media
{
    public class MediaManager : Core.Base
    {
        delegate int OnResult(String text);
        private OnResult m_fnOnResult;

        /// <summary>
        /// Binds by DLL name through the normal DLL search and uses Cdecl, unlike the exports bound
        /// through Library.
        /// </summary>
        [DllImport("AudioCaptureLib.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Initialize();

        internal MediaManager(Core.Library dll, IntPtr ptr)
            : base(dll, ptr)
        {
            // Every constructed manager adds this handler; MediaModule constructs one manager per
            // loaded library.
            System.AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Instance.LogException(new Exception(e.ToString()), string.Format("Exception occurred in {0}", sender.GetType().Name));
        }

        private int OnCoCreateMediaSourceCompleted(String text)
        {
                return Core.Base.S_OK;
        }


        public MediaSource CreateMediaSourceBegin(Dictionary<String, String> properties, FnOnResult fnOnCreated, FnOnResult fnOnReady, FnOnCompleteCallback fnOnComplete)
        {
            Byte[] buffer = SerializeProperties(properties);
            // The source starts with a zero native pointer, and Initialize registers its callbacks
            // before native creation begins.
            MediaSource source = new MediaSource(_dll, IntPtr.Zero);
            source.Initialize();
            unsafe
            {
                // The buffer is pinned only for the duration of this call.
                fixed (Byte* p = buffer)
                {
                    // Each ResultCallback adds itself to a static pending table, which keeps its
                    // delegate reachable until native code calls it back. fnOnComplete is passed
                    // directly and is not held by this code.
                    ThrowFailed(_dll.MediaSource_CoCreateBegin(p, (UInt32)buffer.Length, new ResultCallback(this, fnOnCreated), new ResultCallback(this, fnOnReady), fnOnComplete));
                }
            }
            return source;
        }

        public bool CreateMediaSourceEnd(MediaSource mediaSource, Core.Base result)
        {
            return true;
        }

        public void Close(MediaSource mediaSource, FnOnResult fnResult)
        {
        }

        public void Close(MediaSource mediaSource, FnOnCompleteCallback fnResult)
        {
            ThrowFailed(_dll.MediaSource_Close(fnResult));
        }

        /// <summary>
        /// Lays out each pair as UTF-16 key, a NUL char, UTF-16 value, a NUL char, with no count or
        /// final terminator. Example: {"rate":"48000"} gives 8 + 10 + 4 = 22 bytes. An empty input
        /// gives an empty array, and a null key or value throws. The input is enumerated twice, so
        /// both passes must yield the same pairs.
        /// </summary>
        protected Byte[] SerializeProperties(IEnumerable<KeyValuePair<String, String>> properties)
        {
            Int32 nBuffer = 0;

            foreach(KeyValuePair<String, String> kvp in properties)
            {
                nBuffer += kvp.Key.Length * sizeof(Char);
                nBuffer += kvp.Value.Length * sizeof(Char);
                nBuffer += sizeof(Char) * 2;
            }

            Byte[] buffer = new Byte[nBuffer];
            Int32 pos = 0;

            foreach (KeyValuePair<String, String> kvp in properties)
            {
                Char[] cKey = kvp.Key.ToCharArray();
                Int32 bc = sizeof(Char) * cKey.Length;
                System.Buffer.BlockCopy((System.Array)cKey, 0, buffer, pos, bc);
                pos += bc;
                System.Buffer.BlockCopy((System.Array)"\0".ToCharArray(), 0, buffer, pos, sizeof(Char));
                pos += sizeof(Char);

                Char[] cValue = kvp.Value.ToCharArray();
                bc = sizeof(Char) * cValue.Length;
                System.Buffer.BlockCopy((System.Array)cValue, 0, buffer, pos, bc);
                pos += bc;
                System.Buffer.BlockCopy((System.Array)"\0".ToCharArray(), 0, buffer, pos, sizeof(Char));
                pos += sizeof(Char);
            }

            return buffer;
        }

    }
}
