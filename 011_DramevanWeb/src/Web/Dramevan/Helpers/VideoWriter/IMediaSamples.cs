/*
 * Imports an IUnknown-based COM interface over a set of media samples. Through it, callers can
 * count the samples, get a header pointer and size, fetch a sample object, or copy bytes into a
 * caller buffer whose size is passed by ref. PreserveSig keeps each result as a returned int,
 * which callers must check.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Interop.Core;

namespace jalderia.multimedia.foundation.core
{
  [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8c3fba75-cab3-4f8e-8237-f517a95ed2cd")]
    [ComVisible(false)]
    [SuppressUnmanagedCodeSecurity]
  public interface IMediaSamples
  {
    [PreserveSig]
    UInt32 SampleCount();
    [PreserveSig]
    Int32 GetHeader(UInt32 cSample, out UInt32 cbHeader, out IntPtr pHeader);
    [PreserveSig]
    Int32 GetSample(UInt32 cSample, out BaseInterface sample);
    [PreserveSig]
    unsafe Int32 Copy(UInt32 cSample, ref UInt32 cbBuffer, byte* pBuffer);
  }
}
