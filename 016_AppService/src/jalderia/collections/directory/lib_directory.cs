/*
 * Declares managed views of native COM interfaces, their enums and plain structs, with no method
 * bodies of its own. The invocation types form a command path: encoders take a command's interface
 * id, method id and typed values. ICommandTarget.BeginCommand takes an envelope and an
 * IAsyncCallback. OnComplete receives an IResult, and EndCommand accepts that same type and
 * returns an IResponseEnvelope. Envelopes are read section by section through a tCursor, and the
 * media types chain from source to stream to event stream, whose callbacks receive
 * tMediaStreamEvents. Every method is marked PreserveSig, so native status codes come back as
 * return values instead of exceptions.
 */
namespace jalderia.collections.directory {
	/// <summary>
	/// ComImport with InterfaceIsIUnknown makes the runtime call these methods through the native
	/// vtable in declaration order, right after the three IUnknown slots. Reordering, adding or
	/// removing a member shifts every later slot. The Guid is the interface id the runtime asks a
	/// native object for; the same rule holds for every interface below.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("ff6b342d-aa95-4204-8c52-887b55c961ea")]
	public interface IDirectoryResource
	{
		/// <summary>
		/// Returns the raw uint from the native slot; with PreserveSig it is not read as an
		/// HRESULT, so no returned value raises an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		uint GetHash();
		/// <summary>
		/// The returned string is produced by the custom marshaler type named in MarshalType. The
		/// runtime resolves that name when it marshals the call, so renaming or moving that type
		/// without editing this string breaks the call at run time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="jalderia.collections.directory.MyMarshal")]
		string GetIdentity();
		/// <summary>
		/// Marshaled as a 4-byte unsigned value and cast to tStates as is, so a native value with
		/// no matching member still arrives as that number rather than failing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U4)]
		jalderia.system.tLifecycle.tStates GetState();
		/// <summary>
		/// Returns an int status and hands the resource back as an interface reference through the
		/// out parameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetResource(out Interop.Core.BaseInterface @unknown);
		/// <summary>
		/// Marshaled as a signed 64-bit integer, so the full native value arrives without
		/// truncation even in a 32-bit process.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I8)]
		long GetTime();
	}
	/// <summary>
	/// Backed by uint, so Notify receives it as a 4-byte value. The explicit numbers are what cross
	/// the boundary: renaming a member is harmless, but renumbering changes what native values
	/// mean.
	/// </summary>
	public enum tAction : uint
	{
		Added = 0,
		Removed = 1,
		Updated = 2,
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("b064d46a-0c38-40c0-8c0c-c3145acc0958")]
	public interface IObserverCallback
	{
		/// <summary>
		/// pCookie is not marshaled; it arrives as a bare pointer-sized value, 8 bytes in a 64-bit
		/// process and 4 in a 32-bit one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int Notify(IAsyncObserver observer, tAction action, IDirectoryResource item, nint pCookie);
	}
	/// <summary>
	/// Backed by uint like tAction, so its numbers 0 to 2 are the values that cross the boundary.
	/// </summary>
	public enum tEnlistAction : uint
	{
		Observe = 0,
		IterateObserve = 1,
		Iterate = 2,
	}
}
namespace jalderia.concurrency {
	/// <summary>
	/// OnComplete is the only slot after IUnknown.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("3a5fec52-b689-4e3a-8b10-aa9789c9430a")]
	public interface IAsyncCallback
	{
		/// <summary>
		/// The IResult passed here is the same interface type that ICommandTarget.EndCommand
		/// accepts.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int OnComplete(IResult pResult);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("d540ab2d-8c97-446a-bce4-fc63168cbd60")]
	public interface IResult
	{
		/// <summary>
		/// Returns a pointer-sized value rather than an int status: 8 bytes in a 64-bit process and
		/// 4 in a 32-bit one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		nint GetState();
	}
}
namespace jalderia.core {
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("398b311b-060c-4d38-a9bd-29751f260b4e")]
	public interface IAttributes
	{
		/// <summary>
		/// The count comes back directly as the return value, not as a status code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		uint AttributeCount();
		/// <summary>
		/// Addresses an attribute by uint position. It reports its key, its type Guid, its byte
		/// size and a raw pointer to the value, which stays an unmarshaled nint.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetAttribute(uint cAttribute, out System.Guid key, out System.Guid type, out uint cbValue, out nint pValue);
		/// <summary>
		/// key goes by ref, which marshals as a pointer to the caller's Guid, so the key has to be
		/// held in a variable. Type, size and value pointer come back as in GetAttribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int LookupAttribute(ref System.Guid key, out System.Guid type, out uint cbValue, out nint pValue);
	}
}
namespace jalderia.invocation {
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("99298042-c9b1-4148-a3e5-ed9f3f2c5b97")]
	public interface ICommandEncoder
	{
		/// <summary>
		/// The interface id goes by ref, so a pointer to the caller's Guid is passed along with the
		/// uint method id.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int BeginCommand(ref System.Guid idInterface, uint idMethod);
		/// <summary>
		/// Takes no arguments and returns only a status code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int EndCommand();
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("d2346cff-622f-4799-a43d-9fad65dcabc8")]
	public interface ICommandEnvelope
	{
		/// <summary>
		/// The caller's tCommand is passed by address, so the callee can write its fields directly
		/// into the caller's variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetCommand([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref tCommand command);
		/// <summary>
		/// ppDirect is a ref nint, so the callee can write a pointer back, while pBuffer is a plain
		/// nint passed by value. The section header is passed by address, as in GetCommand.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetArguments([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref tSectionHeader section, ref nint ppDirect, nint pBuffer);
	}
	/// <summary>
	/// Sequential layout: a 16-byte Guid then three 4-byte fields, 28 bytes in all. Field order
	/// must match the native struct, since reordering changes every offset.
	/// </summary>
	public struct tCommand
	{
		public System.Guid iidIterface;
		public uint piidMethod;
		public uint dwPrototype;
		public int hrResult;
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("6314975b-79ad-43d7-86ac-c57afd69614c")]
	public interface ICommandTarget
	{
		/// <summary>
		/// Takes the envelope, a callback object and a pointer-sized state value that is passed
		/// through unmarshaled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int BeginCommand(ICommandEnvelope envelope, jalderia.concurrency.IAsyncCallback pAsyncCallback, nint pState);
		/// <summary>
		/// Takes an IResult, the type IAsyncCallback.OnComplete receives, and hands the response
		/// back through the out parameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int EndCommand(jalderia.concurrency.IResult result, out IResponseEnvelope response);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("41339104-ff97-49f9-9537-3f892177095b")]
	public interface IEnvelope
	{
		/// <summary>
		/// Returns the Guid by value under PreserveSig, so the 16 bytes are the method's return
		/// value rather than an out parameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		System.Guid Schema();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		uint SectionCount();
		/// <summary>
		/// MoveFirst writes a fresh tCursor through its out parameter. MoveNext, GetHeader and
		/// GetPayload take it by ref, so a cursor from MoveFirst is the starting point, and
		/// MoveNext changes it in place.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int MoveFirst(out tCursor pCursor);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int MoveNext(ref tCursor pCursor);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetHeader(ref tCursor pCursor, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out tSectionHeader header);
		/// <summary>
		/// cbBuffer goes in and out by ref, so the callee can read the buffer size and write a byte
		/// count back. pBuffer is a raw pointer, so a managed array must be pinned with fixed until
		/// the call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int GetPayload(ref tCursor pCursor, ref uint cbBuffer, byte* pBuffer);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("a090005c-cefb-4c0a-8d78-73b44c5fcb55")]
	public interface IEnvelopeEncoder
	{
		/// <summary>
		/// Each Write method takes one value of the named C# type and returns an int status. The
		/// fixed-width ones carry 1, 2, 4 or 8 bytes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteSByte(sbyte v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteByte(byte v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteInt16(short v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteUInt16(ushort v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteInt32(int v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteUInt32(uint v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteInt64(long v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteUInt64(ulong v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteFloat(float v);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteDouble(double v);
		/// <summary>
		/// The Guid goes by ref, so a pointer to the caller's 16 bytes is passed instead of a copy.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteGuid(ref System.Guid g);
		/// <summary>
		/// LPStr marshals a null-terminated ANSI copy in the current code page, so characters
		/// outside that code page may not survive the conversion.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteStr([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPStr)] string p);
		/// <summary>
		/// LPWStr passes a null-terminated UTF-16 copy, so every char of the .NET string is kept.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int WriteWStr([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p);
		/// <summary>
		/// The array methods take a raw pointer and a uint c. The pointer must come from pinned or
		/// native memory and stay valid until the call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteSByteArray(sbyte* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteByteArray(byte* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteInt16Array(short* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteUInt16Array(ushort* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteInt32Array(int* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteUInt32Array(uint* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteInt64Array(long* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteUInt64Array(ulong* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteFloatArray(float* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteDoubleArray(double* p, uint c);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int WriteGuidArray(System.Guid* p, uint c);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("79ed4279-3cf0-43ae-a7ef-cc2f83cd76ea")]
	public interface IResponseEnvelope
	{
		/// <summary>
		/// Fills the caller's tResponse by address, the same way ICommandEnvelope.GetCommand fills
		/// a tCommand.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetResponse([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref tResponse response);
		/// <summary>
		/// Unlike ICommandEnvelope.GetArguments, ppDirect is passed by value and the buffer is a
		/// byte pointer, so the caller supplies both addresses.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int GetArguments([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref tSectionHeader section, nint ppDirect, byte* pBuffer);
	}
	/// <summary>
	/// Same layout as tCommand field for field, 28 bytes, so reordering either one breaks the match
	/// with its native struct.
	/// </summary>
	public struct tResponse
	{
		public System.Guid iidIterface;
		public uint piidMethod;
		public uint dwPrototype;
		public int hrResult;
	}
	/// <summary>
	/// A 16-byte Guid plus two uints gives 24 bytes. IEnvelope.GetHeader fills it, and both
	/// GetArguments methods take it by address.
	/// </summary>
	public struct tSectionHeader
	{
		public System.Guid idSection;
		public uint cbSection;
		public uint dwPrototype;
	}
	/// <summary>
	/// Two pointer-sized fields and a uint. In a 64-bit process, 8 + 8 + 4 rounds up to 24 bytes
	/// for 8-byte alignment; in a 32-bit one, 4 + 4 + 4 is 12. The native code must therefore use
	/// the same bitness.
	/// </summary>
	public struct tCursor
	{
		public nint pPage;
		public nint pSection;
		public uint cbOffset;
	}
}
namespace jalderia.multimedia.foundation.core {
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("f1edb68d-151e-4f08-b093-c0321c3ed66b")]
	public interface IMediaEventStream
	{
		/// <summary>
		/// The callback is marshaled as an IMediaEventStreamCallback interface pointer; passing a
		/// managed object makes the runtime build a COM wrapper for it that native code then holds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int AddCallback([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaEventStreamCallback callback);
		/// <summary>
		/// Marshals the callback the same way as AddCallback.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int RemoveCallback([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMediaEventStreamCallback callback);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("3a83204e-f1c8-45bf-97ba-17dea2f60bd2")]
	public interface IMediaEventStreamCallback
	{
		/// <summary>
		/// Receives the stream that raised the event, the event kind, its payload as a base
		/// interface, and an unmarshaled pointer-sized cookie.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int OnEvent(IMediaEventStream stream, tMediaStreamEvents evt, Interop.Core.BaseInterface payload, nint pCookie);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("8c3fba75-cab3-4f8e-8237-f517a95ed2cd")]
	public interface IMediaSamples
	{
		/// <summary>
		/// The count is the return value itself. The other methods address a sample by its uint
		/// index cSample.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		uint SampleCount();
		/// <summary>
		/// Returns the header's byte size and a raw pointer to it, both unmarshaled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetHeader(uint cSample, out uint cbHeader, out nint pHeader);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetSample(uint cSample, out Interop.Core.BaseInterface sample);
		/// <summary>
		/// As with IEnvelope.GetPayload, cbBuffer goes in and out by ref, and pBuffer must stay
		/// pinned for the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		unsafe int Copy(uint cSample, ref uint cbBuffer, byte* pBuffer);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("36ba5fc2-dbf2-4f95-8f9c-62e7acafca65")]
	public interface IMediaSource
	{
		/// <summary>
		/// Returns a bare uint rather than an int status. It takes ppObserver by ref so the callee
		/// can write a pointer into the caller's nint.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		uint GetObserver(ref nint ppObserver);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		uint StreamCount();
		/// <summary>
		/// Picks a stream by uint index cStream and returns it through the out parameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetStream(uint cStream, out IMediaStream stream);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Runtime.InteropServices.Guid("5f951cf2-4c1f-4bea-ad8d-5a57291a598b")]
	public interface IMediaStream
	{
		/// <summary>
		/// Returns the IMediaEventStream on which AddCallback and RemoveCallback register
		/// callbacks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetEventStream(out IMediaEventStream stream);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
		int GetSource(out Interop.Core.BaseInterface source);
	}
	/// <summary>
	/// Sequential layout: hrStatus, dwStreamIndex and dwStreamFlags sit at offsets 0, 4 and 8.
	/// llTimestamp needs 8-byte alignment, so 4 bytes of padding put it at 16, giving a 24-byte
	/// struct. A native header with different packing would place the timestamp elsewhere.
	/// </summary>
	internal struct tMFSampleHeader
	{
		public int hrStatus;
		public uint dwStreamIndex;
		public uint dwStreamFlags;
		public long llTimestamp;
	}
	public enum tMediaStreamEvents : uint
	{
		/// <summary>
		/// Sample is the only named value, but the uint backing lets OnEvent carry any 32-bit
		/// number, and other numbers arrive as unnamed enum values.
		/// </summary>
		Sample = 0,
	}
}
