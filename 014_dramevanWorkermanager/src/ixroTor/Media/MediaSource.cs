/*
 * Wraps one native media source and turns its callbacks into .NET events. Initialize, called by
 * MediaManager after construction, registers a frame delegate and a status delegate with the
 * native side. Each native frame is copied into a MediaFrame, counted and raised through eOnFrame.
 * Each status message is decoded from UTF-16 and raised through eOnStatus. Recording, type and
 * private-data calls forward to the native library; the recording calls use a begin/end pair with
 * a result callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using ixroTor.Core;

namespace ixroTor.Media
{
    public class MediaSource : Core.Base
    {
        public delegate void tFnOnFrame(MediaFrame frame);
        public event tFnOnFrame eOnFrame;
        public delegate void tFnOnStatus(Boolean error, UInt32 code, String message);
        public event tFnOnStatus eOnStatus;

        private Library.tFnOnH264Frame _fnOnFrame;
        private Library.tFnOnStatusMessage _fnOnStatus;

        /// <summary>
        /// Static map from each registered delegate to its source, so delegates handed to native
        /// code stay reachable from a static root until UnRegisterWin32Callbacks removes them.
        /// </summary>
        static private Dictionary<Delegate, MediaSource> _callbackKeepAlive = new Dictionary<Delegate, MediaSource>();
        protected IntPtr _pSink;

        /// <summary>
        /// Guarded by lock(this), incremented from the native frame callback and read by
        /// getFrameCount.
        /// </summary>
        private int frameCount;
        private Byte[] _privateData = null;

        public MediaSource(Library dll, IntPtr ptr)
            : base(dll, ptr)
        {
            frameCount = 0;
        }

        /// <summary>
        /// Disposes the native wrapper first, then removes this source's delegates from the
        /// keep-alive map.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            UnRegisterWin32Callbacks();
        }

        internal void Initialize()
        {
            RegisterWin32Callbacks();
        }

        protected unsafe void RegisterWin32Callbacks()
        {
            lock (_callbackKeepAlive)
            {
                // These exact instances are kept in fields because the same objects are the keys
                // removed later in UnRegisterWin32Callbacks.
                _fnOnFrame = new Library.tFnOnH264Frame(_OnH264Frame);
                _fnOnStatus = new Library.tFnOnStatusMessage(_OnStatusMessage);
                _callbackKeepAlive[_fnOnFrame] = this;
                _callbackKeepAlive[_fnOnStatus] = this;
                Base.ThrowFailed(_dll.MediaSource_AddCallback(_ptr, _fnOnFrame, IntPtr.Zero, out _pSink));
                Base.ThrowFailed(_dll.MediaSource_AddStatusCallback(_ptr, _fnOnStatus));
            }
        }

        protected void UnRegisterWin32Callbacks()
        {
            lock (_callbackKeepAlive)
            {
                _callbackKeepAlive.Remove(_fnOnFrame);
                _callbackKeepAlive.Remove(_fnOnStatus);
                _fnOnFrame = null;
                _fnOnStatus = null;
            }
        }

        protected int _OnH264Frame(IntPtr pFrame, IntPtr pCookie)
        {
            // The frame data is copied into managed memory before subscribers run, so a handler
            // may keep the MediaFrame after the callback returns.
            MediaFrame frame = new MediaFrame(_dll, pFrame);
            lock (this)
            {
                frameCount += 1;
            }

            try
            {
                // The event is copied to a local so an unsubscribe between the null check and the
                // call cannot leave a null delegate.
                tFnOnFrame fnFrame = eOnFrame;
                if (fnFrame != null)
                {
                    fnFrame(frame);
                }
                return 0;
            }
            catch (Exception)
            {
                // Returns 1 to the native caller when any subscriber throws; subscribers after the
                // throwing one in the invocation list do not run.
                return 1;
            }
        }

        protected unsafe int _OnStatusMessage(bool error, uint status, byte* pString, int cbString)
        {
            try
            {
                tFnOnStatus onStatus = this.eOnStatus;
                if (onStatus != null)
                {
                    String sMsg;
                    // cbString counts bytes and the last two are treated as the terminator, so 12
                    // bytes give 12/2-1 = 5 characters and 2 or fewer give an empty string.
                    if (cbString <= 2)
                    {
                        sMsg = "";
                    }
                    else
                    {
                        sMsg = Marshal.PtrToStringUni((IntPtr)pString, cbString / 2 - 1);
                    }
                    onStatus(error, status, sMsg);
                }
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        protected Byte[] _GetPrivateData()
        {
            int size = 0;
            // The first call passes no buffer to learn the size; the second fills an unmanaged
            // block of that size. The block is freed in finally even when the copy or second call
            // throws.
            Base.ThrowFailed(_dll.MediaSource_GetPrivateData(_ptr, IntPtr.Zero, out size));
            IntPtr ptrBuffer = Marshal.AllocHGlobal(size);
            try
            {
                Base.ThrowFailed(_dll.MediaSource_GetPrivateData(_ptr, ptrBuffer, out size));
                Byte[] data = new Byte[size];
                Marshal.Copy(ptrBuffer, data, 0, size);
                return data;
            }
            finally
            {
                Marshal.FreeHGlobal(ptrBuffer);
            }
        }

        public Guid PrimaryType
        {
            get
            {
                // Each access makes the full native query and keeps only one of the two GUIDs.
                Guid primary = Guid.Empty;
                Guid secondary = Guid.Empty;
                Base.ThrowFailed(
                    _dll.MediaSource_GetPrimaryAndSecondaryType(
                        _ptr,
                        out primary,
                        out secondary));
                return primary;
            }
        }

        public Guid SecondaryType
        {
            get
            {
                Guid primary = Guid.Empty;
                Guid secondary = Guid.Empty;
                Base.ThrowFailed(
                    _dll.MediaSource_GetPrimaryAndSecondaryType(
                        _ptr,
                        out primary,
                        out secondary));
                return secondary;
            }
        }

        public Byte[] PrivateData
        {
            get 
            {
                // Fetched once and cached under lock(this); if the fetch throws, the field stays
                // null and the next access tries again. Callers share the cached array.
                lock (this)
                {
                    if (_privateData == null)
                    {
                        _privateData = _GetPrivateData();
                    }
                }
                return _privateData;
            }
        }

        public int getOnFrameSubscriberCount()
        {
            tFnOnFrame fnOnFrame = null;
            lock (this)
            {
                fnOnFrame = eOnFrame;
            }
            if (fnOnFrame == null)
            {
                return 0;
            }

            // The number of handlers currently attached to eOnFrame, counted as entries in its
            // invocation list.
            Delegate[] subscribers = fnOnFrame.GetInvocationList();
            return subscribers.Length;
        }

        public int getFrameCount()
        {
            lock (this)
            {
                return frameCount;
            }
        }

        public Boolean GetInitializeResult(Base result)
        {
            int iResult = 0;
            Base.ThrowFailed(_dll.MediaSource_EndGetInitializeResult(_ptr, out iResult, result));
            // True only when the native result value is exactly 1.
            return (1 == iResult);
        }

        // https://msdn.microsoft.com/en-us/library/xsdxky33.aspx
        // https://en.wikipedia.org/wiki/Text_file
        public unsafe Boolean StartRecordingBegin(String filename, FnOnResult fnResult)
        {
            // Encodes the name as UTF-16 plus a two-byte zero terminator, and the length passed
            // includes it: "a.mp4" gives fc = 10, a 12-byte buffer and 12 as the size.
            int fc = 2 * filename.Length;
            byte[] filename_bytes = new byte[fc + 2]; // last character is a null
            System.Buffer.BlockCopy(filename.ToCharArray(), 0, filename_bytes, 0, fc);
            char[] padding = "\0".ToCharArray();
            System.Buffer.BlockCopy(padding, 0, filename_bytes, fc, 2);

                fixed (byte* b = filename_bytes)
                {
                    ResultCallback callback = new ResultCallback(this, fnResult);
                    int hr = _dll.MediaSource_StartRecordingBegin(_ptr, callback, b, fc + 2);
                    Base.ThrowFailed(hr);
                    return (0 == hr);
                }
            
        }

        public Boolean StartRecordingEnd(Base pResult)
        {
            // Each End call and StopRecordingBegin go through ThrowFailed and then report whether
            // the status was exactly 0.
            int hr = _dll.MediaSource_StartRecordingEnd(_ptr, pResult);
            Base.ThrowFailed(hr);
            return ((hr == 0));
        }

        public Boolean StopRecordingBegin(FnOnResult fnResult)
        {
            ResultCallback callback = new ResultCallback(this, fnResult);
            int hr = _dll.MediaSource_StopRecordingBegin(_ptr, callback);
            Base.ThrowFailed(hr);
            return ((hr == 0));
        }

        public Boolean StopRecordingEnd(Base pResult)
        {
            int hr = _dll.MediaSource_StopRecordingEnd(_ptr, pResult);
            Base.ThrowFailed(hr);
            return ((hr == 0));
        }
    }
}
