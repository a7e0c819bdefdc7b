/*
 * Loads the native capture library into one object and exposes its exports as typed delegates that
 * the media classes call. Each private field is tagged with the export name it binds to, and
 * Create loads the library and fills those fields by reflection through the LibraryImport base.
 * The read-only properties hand the bound delegates to MediaManager and MediaSource. The callback
 * delegate types describe what native code calls back into, and the shared Lock object lets
 * MediaModule serialize loading, manager creation and shutdown.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using jalderia.utilities.process;
using System.Reflection;
using System.Threading;
using System.Security.Permissions;

namespace AudioCapture.Core
{
    /// <summary>
    /// Completion callback that callers pass straight through to native code, for example on close
    /// or on start and stop recording; the text argument is marshalled as a string.
    /// </summary>
    public delegate int FnOnCompleteCallback(string text);

    /// <summary>
    /// Each instance owns one loaded library, and every delegate field is bound once, in Create.
    /// </summary>
    public class Library : LibraryImport
    {
        /// <summary>
        /// Static, so every Library instance and MediaModule share one lock object.
        /// </summary>
        private static object _libraryLock = new object();

        /// <summary>
        /// Native code reports an operation result as a raw object pointer; ResultCallback wraps it
        /// in a Base, which takes its own reference through Addref.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal delegate int tFnOnResult(IntPtr pResult);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal delegate int tFnOnCompleteCallback(String text);

        /// <summary>
        /// The status text arrives as a byte pointer plus a byte count;
        /// MediaSource._OnStatusMessage decodes it as UTF-16.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal unsafe delegate int tFnOnStatusMessage(bool error, UInt32 status, Byte* pString, Int32 cbString);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal delegate int tFnOnFrame(Interop.Core.BaseInterface pFrame);

        /// <summary>
        /// These signatures have no attribute to check them against the native exports. If a
        /// parameter list differs from the real export, calls pass wrong arguments at run time.
        /// </summary>
        internal delegate int tFn_Base_Addref(IntPtr p);
        internal delegate int tFn_Base_Release(IntPtr p);
        internal delegate int tFn_ModuleInitialize();
        internal delegate int tFn_ModuleShutdown();
        internal delegate int tFn_MediaManager_CoCreate(ref IntPtr pMediaManager);
        /// <summary>
        /// Takes the property buffer built by MediaManager.SerializeProperties, with its length in
        /// bytes, plus result, ready and completion callbacks.
        /// </summary>
        internal unsafe delegate int tFn_MediaSource_CoCreateBegin(Byte* buffer, UInt32 size, tFnOnResult fnOnResult, tFnOnResult fnOnSourceReady, FnOnCompleteCallback fnOnCompleteCallback);
        internal delegate int tFn_MediaSource_CoCreateEnd(IntPtr pMediaManager, IntPtr pMediaSource, IntPtr pResult);
        internal delegate int tFn_MediaSource_EndGetInitializeResult(IntPtr pMediaSource, ref Int32 pInitResult, IntPtr pResult);
        internal delegate int tFn_MediaSource_Close(FnOnCompleteCallback fnOnResult);
        internal delegate int tFn_MediaSource_AddCallback(tFnOnFrame fnOnframe);
        internal delegate int tFn_MediaSource_AddStatusCallback(IntPtr pMediaSource, tFnOnStatusMessage fnOnStatusMessage);
        internal unsafe delegate int tFn_MediaSource_SetProperties(IntPtr pMediaSource, Byte* buffer, UInt32 size);
        /// <summary>
        /// Supports a two-call pattern: a zero buffer pointer asks only for the size, which is
        /// written to nSize.
        /// </summary>
        internal delegate int tFn_MediaSource_GetPrivateData(IntPtr pBuffer, ref Int32 nSize);
        internal delegate int tFn_MediaSource_GetPrimaryAndSecondaryType(IntPtr pMediaSource, ref Guid Primary, ref Guid Secondary);
        internal unsafe delegate int tFn_MediaSource_StartRecordingBegin(FnOnCompleteCallback fnOnCompleteCallback, tFnOnResult fnOnResult, Byte* pFilename, Int32 cbFilename);
        internal delegate int tFn_MediaSource_StartRecordingEnd(IntPtr pMediaSource, IntPtr pResult);
        internal delegate int tFn_MediaSource_StopRecordingBegin(FnOnCompleteCallback fnOnCompleteCallback, tFnOnResult fnOnResult);
        internal delegate int tFn_MediaSource_StopRecordingEnd(FnOnCompleteCallback fnOnCompleteCallback);

        /// <summary>
        /// Only the string in the attribute has to match the native export; the field name is free.
        /// Create scans non-public instance fields, so these private fields and the internal one
        /// below are all bound.
        /// </summary>
        [LibraryImport("Base_Addref")]
        private tFn_Base_Addref _fnBase_Addref;

        [LibraryImport("Base_Release")]
        private tFn_Base_Release _fnBase_Release;

        [LibraryImport("ModuleInitialize")]
        private tFn_ModuleInitialize _fnModuleInitialize;

        [LibraryImport("ModuleShutdown")]
        private tFn_ModuleShutdown _fnModuleShutdown;

        [LibraryImport("MediaManager_CoCreate")]
        private tFn_MediaManager_CoCreate _fnMediaManager_CoCreate;

        [LibraryImport("MediaSource_CoCreateBegin")]
        internal tFn_MediaSource_CoCreateBegin _fnMediaSource_CoCreateBegin;

        [LibraryImport("MediaSource_CoCreateEnd")]
        private tFn_MediaSource_CoCreateEnd _fnMediaSource_CoCreateEnd;

        [LibraryImport("MediaSource_EndGetInitializeResult")]
        private tFn_MediaSource_EndGetInitializeResult _fnMediaSource_EndGetInitializeResult;

        [LibraryImport("MediaSource_Close")]
        private tFn_MediaSource_Close _fnMediaSource_Close;

        [LibraryImport("MediaSource_AddCallback")]
        private tFn_MediaSource_AddCallback _fnMediaSource_AddCallback;

        [LibraryImport("MediaSource_AddStatusCallback")]
        private tFn_MediaSource_AddStatusCallback _fnMediaSource_AddStatusCallback;

        [LibraryImport("MediaSource_SetProperties")]
        private tFn_MediaSource_SetProperties _fnMediaSource_SetProperties;

        [LibraryImport("MediaSource_GetPrivateData")]
        private tFn_MediaSource_GetPrivateData _fnMediaSource_GetPrivateData;

        [LibraryImport("MediaSource_GetPrimaryAndSecondaryType")]
        private tFn_MediaSource_GetPrimaryAndSecondaryType _fnMediaSource_GetPrimaryAndSecondaryType;

        [LibraryImport("MediaSource_StartRecordingBegin")]
        private tFn_MediaSource_StartRecordingBegin _fnMediaSource_StartRecordingBegin;

        [LibraryImport("MediaSource_StartRecordingEnd")]
        private tFn_MediaSource_StartRecordingEnd _fnMediaSource_StartRecordingEnd;

        [LibraryImport("MediaSource_StopRecordingBegin")]
        private tFn_MediaSource_StopRecordingBegin _fnMediaSource_StopRecordingBegin;

        [LibraryImport("MediaSource_StopRecordingEnd")]
        private tFn_MediaSource_StopRecordingEnd _fnMediaSource_StopRecordingEnd;

        /// <summary>
        /// Each property returns null until Create has bound the field.
        /// </summary>
        internal tFn_Base_Addref Addref
        {
            get { return _fnBase_Addref; }
        }

        internal tFn_Base_Release Release
        {
            get { return _fnBase_Release; }
        }

        internal tFn_ModuleInitialize ModuleInitialize
        {
            get { return _fnModuleInitialize; }
        }

        internal tFn_ModuleShutdown ModuleShutdown
        {
            get { return _fnModuleShutdown; }
        }

        internal tFn_MediaManager_CoCreate MediaManager_CoCreate
        {
            get { return _fnMediaManager_CoCreate; }
        }

        internal tFn_MediaSource_CoCreateBegin MediaSource_CoCreateBegin
        {
            get { return _fnMediaSource_CoCreateBegin; }
        }

        internal tFn_MediaSource_CoCreateEnd MediaSource_CoCreateEnd
        {
            get { return _fnMediaSource_CoCreateEnd; }
        }

        internal tFn_MediaSource_EndGetInitializeResult MediaSource_EndGetInitializeResult
        {
            get { return _fnMediaSource_EndGetInitializeResult; }
        }

        internal tFn_MediaSource_Close MediaSource_Close
        {
            get { return _fnMediaSource_Close; }
        }

        internal tFn_MediaSource_AddCallback MediaSource_AddCallback
        {
            get { return _fnMediaSource_AddCallback; }
        }

        internal tFn_MediaSource_AddStatusCallback MediaSource_AddStatusCallback
        {
            get { return _fnMediaSource_AddStatusCallback; }
        }

        internal tFn_MediaSource_SetProperties MediaSource_SetProperties
        {
            get { return _fnMediaSource_SetProperties; }
        }

        internal tFn_MediaSource_GetPrivateData MediaSource_GetPrivateData
        {
            get { return _fnMediaSource_GetPrivateData; }
        }

        internal tFn_MediaSource_GetPrimaryAndSecondaryType MediaSource_GetPrimaryAndSecondaryType
        {
            get { return _fnMediaSource_GetPrimaryAndSecondaryType; }
        }

        internal tFn_MediaSource_StartRecordingBegin MediaSource_StartRecordingBegin
        {
            get { return _fnMediaSource_StartRecordingBegin; }
        }

        internal tFn_MediaSource_StartRecordingEnd MediaSource_StartRecordingEnd
        {
            get { return _fnMediaSource_StartRecordingEnd; }
        }

        internal tFn_MediaSource_StopRecordingBegin MediaSource_StopRecordingBegin
        {
            get { return _fnMediaSource_StopRecordingBegin; }
        }

        internal tFn_MediaSource_StopRecordingEnd MediaSource_StopRecordingEnd
        {
            get { return _fnMediaSource_StopRecordingEnd; }
        }

        /// <summary>
        /// MediaModule takes this lock around loading the library, lazily creating the manager and
        /// clearing its statics at shutdown.
        /// </summary>
        internal static Object Lock { get { return _libraryLock; } }


        /// <summary>
        /// The path is handed as is to the loader; MediaModule builds it by combining a directory
        /// with the DLL name.
        /// </summary>
        internal static Library Create(string library)
        {
            Library rVal = new Library();
            // The instance is passed as the reflection target, so the delegates land in its own
            // fields. A load or lookup failure surfaces as an exception from Initialize.
            rVal.Initialize(rVal, library, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            return rVal;
        }

    }
}
