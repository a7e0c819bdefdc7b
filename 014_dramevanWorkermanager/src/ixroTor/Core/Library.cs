// ixroTor.Core.Library: the ixroTor.dll entry points that the ixroTor.NET files call (this file is missing
// from the checkout; Base, FnOnResult and ResultCallback are linked from 024's AudioCapture.Core twins).
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Interop.Core;

namespace ixroTor.Core
{
    public delegate int FnOnCompleteCallback(string text);

    public static class FormatType
    {
        // FORMAT_WaveFormatEx
        public static readonly Guid WaveEx = new Guid("05589f81-c356-11ce-bf01-00aa0055595a");
    }

    public class Library : LibraryImport
    {
        private static object _libraryLock = new object();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal delegate int tFnOnResult(IntPtr pResult);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal delegate int tFnOnCompleteCallback(String text);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal delegate int tFnOnH264Frame(IntPtr pFrame, IntPtr pCookie);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        internal unsafe delegate int tFnOnStatusMessage(bool error, UInt32 status, Byte* pString, Int32 cbString);

        internal delegate int tFn_Base_Addref(IntPtr p);
        internal delegate int tFn_Base_Release(IntPtr p);
        internal delegate int tFn_ModuleInitialize();
        internal delegate int tFn_ModuleShutdown();
        internal delegate int tFn_MediaManager_CoCreate(out IntPtr pMediaManager);
        internal unsafe delegate int tFn_MediaSource_CoCreateBegin(IntPtr pMediaManager, Byte* buffer, UInt32 size, tFnOnResult fnOnResult, tFnOnResult fnOnSourceReady, out IntPtr pMediaSource);
        internal delegate int tFn_MediaSource_CoCreateEnd(IntPtr pMediaManager, IntPtr pMediaSource, IntPtr pResult);
        internal delegate int tFn_MediaSource_Close(IntPtr pMediaManager, IntPtr pMediaSource, tFnOnResult fnOnResult);
        internal delegate int tFn_MediaSource_AddCallback(IntPtr pMediaSource, tFnOnH264Frame fnOnFrame, IntPtr pCookie, out IntPtr pSink);
        internal delegate int tFn_MediaSource_AddStatusCallback(IntPtr pMediaSource, tFnOnStatusMessage fnOnStatusMessage);
        internal delegate int tFn_MediaSource_GetPrivateData(IntPtr pMediaSource, IntPtr pBuffer, out Int32 nSize);
        internal delegate int tFn_MediaSource_GetPrimaryAndSecondaryType(IntPtr pMediaSource, out Guid Primary, out Guid Secondary);
        internal delegate int tFn_MediaSource_EndGetInitializeResult(IntPtr pMediaSource, out Int32 pInitResult, IntPtr pResult);
        internal unsafe delegate int tFn_MediaSource_StartRecordingBegin(IntPtr pMediaSource, tFnOnResult fnOnResult, Byte* pFilename, Int32 cbFilename);
        internal delegate int tFn_MediaSource_StartRecordingEnd(IntPtr pMediaSource, IntPtr pResult);
        internal delegate int tFn_MediaSource_StopRecordingBegin(IntPtr pMediaSource, tFnOnResult fnOnResult);
        internal delegate int tFn_MediaSource_StopRecordingEnd(IntPtr pMediaSource, IntPtr pResult);
        internal delegate UInt64 tFn_MediaFrame_Time(IntPtr pFrame);
        internal delegate UInt32 tFn_MediaFrame_UInt32(IntPtr pFrame);
        internal unsafe delegate int tFn_MediaFrame_GetData(IntPtr pFrame, Byte* pBuffer, UInt32 cbBuffer);
        internal delegate int tFn_DSDeviceDB_CoCreate(out IntPtr pDatabase);
        internal delegate int tFn_DSDeviceDB_GetData(IntPtr pDatabase, IntPtr pBuffer, UInt32 cchBuffer);
        internal delegate int tFn_State();

        [LibraryImport("Base_Addref")] private tFn_Base_Addref _fnBase_Addref;
        [LibraryImport("Base_Release")] private tFn_Base_Release _fnBase_Release;
        [LibraryImport("ModuleInitialize")] private tFn_ModuleInitialize _fnModuleInitialize;
        [LibraryImport("ModuleShutdown")] private tFn_ModuleShutdown _fnModuleShutdown;
        [LibraryImport("MediaManager_CoCreate")] private tFn_MediaManager_CoCreate _fnMediaManager_CoCreate;
        [LibraryImport("MediaSource_CoCreateBegin")] private tFn_MediaSource_CoCreateBegin _fnMediaSource_CoCreateBegin;
        [LibraryImport("MediaSource_CoCreateEnd")] private tFn_MediaSource_CoCreateEnd _fnMediaSource_CoCreateEnd;
        [LibraryImport("MediaSource_Close")] private tFn_MediaSource_Close _fnMediaSource_Close;
        [LibraryImport("MediaSource_AddCallback")] private tFn_MediaSource_AddCallback _fnMediaSource_AddCallback;
        [LibraryImport("MediaSource_AddStatusCallback")] private tFn_MediaSource_AddStatusCallback _fnMediaSource_AddStatusCallback;
        [LibraryImport("MediaSource_GetPrivateData")] private tFn_MediaSource_GetPrivateData _fnMediaSource_GetPrivateData;
        [LibraryImport("MediaSource_GetPrimaryAndSecondaryType")] private tFn_MediaSource_GetPrimaryAndSecondaryType _fnMediaSource_GetPrimaryAndSecondaryType;
        [LibraryImport("MediaSource_EndGetInitializeResult")] private tFn_MediaSource_EndGetInitializeResult _fnMediaSource_EndGetInitializeResult;
        [LibraryImport("MediaSource_StartRecordingBegin")] private tFn_MediaSource_StartRecordingBegin _fnMediaSource_StartRecordingBegin;
        [LibraryImport("MediaSource_StartRecordingEnd")] private tFn_MediaSource_StartRecordingEnd _fnMediaSource_StartRecordingEnd;
        [LibraryImport("MediaSource_StopRecordingBegin")] private tFn_MediaSource_StopRecordingBegin _fnMediaSource_StopRecordingBegin;
        [LibraryImport("MediaSource_StopRecordingEnd")] private tFn_MediaSource_StopRecordingEnd _fnMediaSource_StopRecordingEnd;
        [LibraryImport("MediaFrame_Time")] private tFn_MediaFrame_Time _fnMediaFrame_Time;
        [LibraryImport("MediaFrame_Size")] private tFn_MediaFrame_UInt32 _fnMediaFrame_Size;
        [LibraryImport("MediaFrame_FrameType")] private tFn_MediaFrame_UInt32 _fnMediaFrame_FrameType;
        [LibraryImport("MediaFrame_FrameIndex")] private tFn_MediaFrame_UInt32 _fnMediaFrame_FrameIndex;
        [LibraryImport("MediaFrame_GetData")] private tFn_MediaFrame_GetData _fnMediaFrame_GetData;
        [LibraryImport("DSDeviceDB_CoCreate")] private tFn_DSDeviceDB_CoCreate _fnDSDeviceDB_CoCreate;
        [LibraryImport("DSDeviceDB_GetVideoData")] private tFn_DSDeviceDB_GetData _fnDSDeviceDB_GetVideoData;
        [LibraryImport("DSDeviceDB_GetAudioData")] private tFn_DSDeviceDB_GetData _fnDSDeviceDB_GetAudioData;
        [LibraryImport("GetCudaEncoderState")] private tFn_State _fnGetCudaEncoderState;
        [LibraryImport("CheckNVidiaGraphicsDriver")] private tFn_State _fnCheckNVidiaGraphicsDriver;

        internal tFn_Base_Addref Addref { get { return _fnBase_Addref; } }
        internal tFn_Base_Release Release { get { return _fnBase_Release; } }
        internal tFn_ModuleInitialize ModuleInitialize { get { return _fnModuleInitialize; } }
        internal tFn_ModuleShutdown ModuleShutdown { get { return _fnModuleShutdown; } }
        internal tFn_MediaManager_CoCreate MediaManager_CoCreate { get { return _fnMediaManager_CoCreate; } }
        internal tFn_MediaSource_CoCreateBegin MediaSource_CoCreateBegin { get { return _fnMediaSource_CoCreateBegin; } }
        internal tFn_MediaSource_CoCreateEnd MediaSource_CoCreateEnd { get { return _fnMediaSource_CoCreateEnd; } }
        internal tFn_MediaSource_Close MediaSource_Close { get { return _fnMediaSource_Close; } }
        internal tFn_MediaSource_AddCallback MediaSource_AddCallback { get { return _fnMediaSource_AddCallback; } }
        internal tFn_MediaSource_AddStatusCallback MediaSource_AddStatusCallback { get { return _fnMediaSource_AddStatusCallback; } }
        internal tFn_MediaSource_GetPrivateData MediaSource_GetPrivateData { get { return _fnMediaSource_GetPrivateData; } }
        internal tFn_MediaSource_GetPrimaryAndSecondaryType MediaSource_GetPrimaryAndSecondaryType { get { return _fnMediaSource_GetPrimaryAndSecondaryType; } }
        internal tFn_MediaSource_EndGetInitializeResult MediaSource_EndGetInitializeResult { get { return _fnMediaSource_EndGetInitializeResult; } }
        internal tFn_MediaSource_StartRecordingBegin MediaSource_StartRecordingBegin { get { return _fnMediaSource_StartRecordingBegin; } }
        internal tFn_MediaSource_StartRecordingEnd MediaSource_StartRecordingEnd { get { return _fnMediaSource_StartRecordingEnd; } }
        internal tFn_MediaSource_StopRecordingBegin MediaSource_StopRecordingBegin { get { return _fnMediaSource_StopRecordingBegin; } }
        internal tFn_MediaSource_StopRecordingEnd MediaSource_StopRecordingEnd { get { return _fnMediaSource_StopRecordingEnd; } }
        internal tFn_MediaFrame_Time MediaFrame_Time { get { return _fnMediaFrame_Time; } }
        internal tFn_MediaFrame_UInt32 MediaFrame_Size { get { return _fnMediaFrame_Size; } }
        internal tFn_MediaFrame_UInt32 MediaFrame_FrameType { get { return _fnMediaFrame_FrameType; } }
        internal tFn_MediaFrame_UInt32 MediaFrame_FrameIndex { get { return _fnMediaFrame_FrameIndex; } }
        internal tFn_MediaFrame_GetData MediaFrame_GetData { get { return _fnMediaFrame_GetData; } }
        internal tFn_DSDeviceDB_CoCreate DSDeviceDB_CoCreate { get { return _fnDSDeviceDB_CoCreate; } }
        internal tFn_DSDeviceDB_GetData DSDeviceDB_GetVideoData { get { return _fnDSDeviceDB_GetVideoData; } }
        internal tFn_DSDeviceDB_GetData DSDeviceDB_GetAudioData { get { return _fnDSDeviceDB_GetAudioData; } }
        internal tFn_State GetCudaEncoderState { get { return _fnGetCudaEncoderState; } }
        internal tFn_State CheckNVidiaGraphicsDriver { get { return _fnCheckNVidiaGraphicsDriver; } }

        internal static Object Lock { get { return _libraryLock; } }

        internal static Library Create(string library)
        {
            Library rVal = new Library();
            rVal.Initialize(rVal, library, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            return rVal;
        }
    }
}
