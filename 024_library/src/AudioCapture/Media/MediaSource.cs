/*
 * Wraps one native media source and relays its frame and status callbacks to .NET events.
 * Initialize registers the callbacks and parks their delegates in a static table, so they stay
 * reachable while native code holds them; Dispose removes them. Recording start and stop use
 * Begin/End pairs, where the Begin call passes a ResultCallback and a completion callback to
 * native code. The type queries and the cached private data read values through the bound Library
 * exports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;
using jalderia.utilities.process;
using AudioCapture.Core;
using Interop.Core;
using ixroTor.Media;
using CSharp.Library.Log;
using System.Runtime.CompilerServices;
using Base = AudioCapture.Core.Base;
using Library = AudioCapture.Core.Library;

namespace AudioCapture.Media
{
    public class MediaSource : Core.Base
    {
        public delegate void tFnOnFrameHandler(MediaFrame frame);
        public delegate void tFnOnFrame(BaseInterface payload);
        public delegate void tFnOnStatus(bool error, uint code, String message);

        /// <summary>
        /// Maps each registered delegate to its source, so the delegates stay reachable while
        /// native code may still call them.
        /// </summary>
        private static Dictionary<Delegate, MediaSource> _callbackKeepAlive = new Dictionary<Delegate, MediaSource>();  

        private Library.tFnOnFrame _fnOnFrame;
        private Library.tFnOnStatusMessage _fnOnStatus;

        public event tFnOnFrameHandler eOnFrameHandler;
        public event tFnOnFrame eOnFrame;
        public event tFnOnStatus eOnStatus;
        protected IntPtr _pSink; // hold the input sink
        private int frameCount;
        private Byte[] _privateData = null;

        public MediaSource(Library dll, IntPtr ptr)
            : base(dll, ptr)
        {
            frameCount = 0;
        }

        /// <summary>
        /// The native reference is released before the callback delegates are dropped from the
        /// keep-alive table.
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

        /// <summary>
        /// The delegates are stored in fields and in the table before native code receives them, so
        /// they are reachable when it first calls back.
        /// </summary>
        protected unsafe void RegisterWin32Callbacks()
        {
            lock (_callbackKeepAlive)
            {
                _fnOnFrame = _OnFrame;
                _fnOnStatus = _OnStatusMessage;

                _callbackKeepAlive[_fnOnFrame] = this;
                _callbackKeepAlive[_fnOnStatus] = this;
                ThrowFailed(_dll.MediaSource_AddCallback(_fnOnFrame));
                ThrowFailed(_dll.MediaSource_AddStatusCallback(_ptr, _fnOnStatus));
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

        /// <summary>
        /// Counts each frame even when nothing subscribes. The event is copied to a local before
        /// the null check, so a concurrent unsubscribe cannot null it mid-call. A throwing handler
        /// yields 1 instead of letting the exception reach native code.
        /// </summary>
        protected int _OnFrame(BaseInterface frame)
        {
            lock (this)
            {
                frameCount++;
            }
            try
            {
                tFnOnFrame fnOnFrame = eOnFrame;
                if (null != fnOnFrame)
                {
                    fnOnFrame(frame);
                }

                return S_OK;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// The byte count includes a 2-byte terminator. For example, cbString 12 gives 12 / 2 - 1 =
        /// 5 chars, and a count of 2 or less gives an empty string.
        /// </summary>
        protected unsafe int _OnStatusMessage(bool error, UInt32 status, Byte* pString, Int32 cbString)
        {
            try
            {
                tFnOnStatus fnOnStatus = eOnStatus;
                if (null != fnOnStatus)
                {
                    String message;
                    if (cbString <= 2)
                    {
                        message = String.Empty;
                    }
                    else
                    {
                        message = Marshal.PtrToStringUni((IntPtr)pString, cbString / 2 - 1);
                    }
                    fnOnStatus(error, status, message);
                }
                return S_OK;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// The first call passes a zero buffer to learn the size, and the second fills an unmanaged
        /// buffer of that size, which is freed even if the copy throws.
        /// </summary>
        protected Byte[] _GetPrivateData()
        {
            Int32 cbPrivateData = 0;
            ThrowFailed(_dll.MediaSource_GetPrivateData(IntPtr.Zero, ref cbPrivateData));
            IntPtr pBuffer = Marshal.AllocHGlobal(cbPrivateData);
            try
            {
                ThrowFailed(_dll.MediaSource_GetPrivateData(pBuffer, ref cbPrivateData));
                Byte[] rVal = new Byte[cbPrivateData];
                Marshal.Copy(pBuffer, rVal, 0, cbPrivateData);
                return rVal;
            }
            finally
            {
                Marshal.FreeHGlobal(pBuffer);
            }
        }

        /// <summary>
        /// Each read makes one native call that fetches both type GUIDs and returns only one of
        /// them.
        /// </summary>
        public Guid PrimaryType
        {
            get
            {
                Guid guidPrimary = Guid.Empty;
                Guid guidSecondary = Guid.Empty;
                ThrowFailed(_dll.MediaSource_GetPrimaryAndSecondaryType(_ptr, ref guidPrimary, ref guidSecondary));
                return guidPrimary;
            }
        }

        public Guid SecondaryType
        {
            get
            {
                Guid guidPrimary = Guid.Empty;
                Guid guidSecondary = Guid.Empty;
                ThrowFailed(_dll.MediaSource_GetPrimaryAndSecondaryType(_ptr, ref guidPrimary, ref guidSecondary));
                return guidSecondary;
            }
        }

        /// <summary>
        /// The value is fetched once under the lock and cached. If the fetch throws, the field
        /// stays null and the next read tries again.
        /// </summary>
        public Byte[] PrivateData
        {
            get
            {
                lock (this)
                {
                    if (null == _privateData)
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

            if (null == fnOnFrame)
            {
                return 0;
            }
            else
            {
                // Counts the handlers currently attached to eOnFrame, using the snapshot taken
                // under the lock.
                return fnOnFrame.GetInvocationList().Length;
            }
        }

        public int getFrameCount()
        {
            lock (this)
            {
                return frameCount;
            }
        }

        /// <summary>
        /// True only when native code writes 1 into hrResult. A failing HRESULT from the call
        /// itself throws instead.
        /// </summary>
        public Boolean GetInitializeResult(Core.Base result)
        {
            Int32 hrResult = 0;
            ThrowFailed(_dll.MediaSource_EndGetInitializeResult(_ptr, ref hrResult, result));
            return 1 == hrResult;
        }

        /// <summary>
        /// Builds a UTF-16 name plus a 2-byte NUL, for example "a.wav" gives 10 + 2 = 12 bytes, and
        /// passes a length that includes the terminator. ThrowFailed throws on a negative HRESULT,
        /// so the method returns false only for a positive one such as S_FALSE.
        /// </summary>
        public bool StartRecordingBegin(String filename, FnOnResult fnResult, FnOnCompleteCallback fnOnCompleteCallback)
        {
            Encoding enc = Encoding.Unicode;
            Int32 cbAnsi = enc.GetByteCount(filename);
            Byte[] rAnsi = new Byte[cbAnsi + 2];
            System.Buffer.BlockCopy((System.Array)filename.ToCharArray(), 0, rAnsi, 0, cbAnsi);
            System.Buffer.BlockCopy((System.Array)"\0".ToCharArray(), 0, rAnsi, cbAnsi, 2);

            unsafe
            {
                fixed (Byte* p = rAnsi)
                {
                    // Registering in the pending table keeps the callback reachable, and the
                    // implicit conversion hands native code its tFnOnResult delegate.
                    ResultCallback opResult = new ResultCallback(this, fnResult);
                    int hr = _dll.MediaSource_StartRecordingBegin(
                        fnOnCompleteCallback, opResult,
                        p, cbAnsi + 2);
                    ThrowFailed(hr);
                    return Base.S_OK == hr;
                }
            }
        }

        public bool StartRecordingEnd(Base pResult)
        {
            int hr = _dll.MediaSource_StartRecordingEnd(_ptr, pResult);
            ThrowFailed(hr);
            return Base.S_OK == hr;
        }

        public bool StopRecordingBegin(FnOnResult fnResult, FnOnCompleteCallback fnOnCompleteCallback)
        {
            ResultCallback opResult = new ResultCallback(this, fnResult);
            int hr = _dll.MediaSource_StopRecordingBegin(fnOnCompleteCallback, opResult);
            ThrowFailed(hr);
            return Base.S_OK == hr;
        }

        /// <summary>
        /// Like the other Begin/End calls, this returns true only for S_OK and throws on a failing
        /// HRESULT.
        /// </summary>
        public bool StopRecordingEnd(FnOnCompleteCallback fnOnCompleteCallback)
        {
            int hr = _dll.MediaSource_StopRecordingEnd(fnOnCompleteCallback);
            ThrowFailed(hr);
            return Base.S_OK == hr;
        }

    }
}
