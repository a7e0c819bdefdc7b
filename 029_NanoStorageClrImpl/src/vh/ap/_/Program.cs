/*
 * Gives Module1 raw-pointer helpers: copying and filling runs of 4-byte pointer slots, reading and
 * advancing checked deque iterators, fixed byte-offset accessors into episode, exchange, firmware
 * and lifetime records, nibble reads from a 16-bit version word, a time-to-text wrapper and the
 * program entry. Each ...Field accessor casts its section to the matching layout type and calls an
 * ...Offset accessor, which adds a constant byte offset to the base. The accessor's return type
 * decides how many bytes a caller reads or writes there. The iterator helpers report invalid or
 * mismatched iterators through _invalid_parameter_noinfo before using the int position stored at
 * byte offset 4.
 */
using System.Runtime.InteropServices;

unsafe partial class Module1
{
	/// <summary>
	/// Returns a default tag. The pointer arguments only select this overload and are not read.
	/// </summary>
	internal static std._Scalar_ptr_iterator_tag CreateScalarTag(sbyte*** a, sbyte*** __unnamed001)
	{
		std._Scalar_ptr_iterator_tag _Result = default(std._Scalar_ptr_iterator_tag);
		return (_Result);
	}

	/// <summary>
	/// The element count is the byte distance shifted right by 2, so each slot is taken as 4 bytes.
	/// With _First at 0x1000 and _Last at 0x100C, the count is 3, 12 bytes move and the result is
	/// _Dest plus 12. _Last must not come before _First. The allocator and tag arguments are not
	/// read.
	/// </summary>
	internal static sbyte** CopyPointerRange(sbyte** _First, sbyte** _Last, sbyte** _Dest, std.AllocatorBase* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{	// copy [_First, _Last) to [_Dest, ...), memmove enabled
		uint _Count = (uint)(int)(((byte*)_Last - (byte*)_First) >> 2);
		sbyte** _Result = (sbyte**)((byte*)_Dest + (int)(_Count * 4u));
		// An empty range moves nothing, and the result then equals _Dest.
		if (0 < _Count)
		{	// something to copy, memmove bytes
			// memmove semantics let the source and destination ranges overlap.
			memmove_s(_Dest, _Count << 2, _First, _Count << 2);
		}
		return (_Result);
	}

	/// <summary>
	/// Passes the work to FillPointerValues. The allocator and tag arguments are not read.
	/// </summary>
	internal static void FillPointerRange(sbyte** _First, uint _Count, sbyte** _Val, std.AllocatorBase* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{	// copy _Val _Count times to [_First, ...)
		FillPointerValues(_First, _Count, _Val);
	}

	/// <summary>
	/// The body is empty, so a call leaves [_First, _Last) as it was.
	/// </summary>
	internal static void CheckAllocatorRange(sbyte** _First, sbyte** _Last, std.AllocatorBase* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{	// destroy [_First, _Last) using allocator
	}

	/// <summary>
	/// Hands both pointers to AssignPointerTarget; no exchange happens here.
	/// </summary>
	internal static void SwapPointerTargets(sbyte* _Left, sbyte* _Right)
	{	// assign _Left = _Right, given source type tag
		AssignPointerTarget(_Left, _Right);
	}

	/// <summary>
	/// Unwraps a checked iterator by reading the pointer it holds at byte offset 4. The tag only
	/// picks this overload.
	/// </summary>
	internal static sbyte* GetIteratorBase(std.CheckedIteratorBase* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
	{	// return wrapped iterator
		sbyte* _Result = ReadIteratorCurrent(_It);
		return (_Result);
	}

	/// <summary>
	/// Dereferences once, because here the iterator is a plain pointer to a slot and its wrapped
	/// value is the slot pointer itself.
	/// </summary>
	internal static sbyte** ReadIteratorPointer(sbyte*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
	{	// return wrapped iterator
		sbyte** _Result = *_It;
		return (_Result);
	}

	internal static sbyte* ReadIteratorCurrent(std.CheckedIteratorBase* _It)
	{
		// Byte offset 4 of a CheckedIteratorBase holds the current element pointer, and
		// GetIteratorBase relies on this layout.
		sbyte* _Result = *(sbyte**)((byte*)_It + 4);

		return (_Result);
	}

	/// <summary>
	/// Returns the caller's tag pointer unchanged. The second argument is not read.
	/// </summary>
	internal static std.random_access_iterator_tag* PassRandomAccessTag(std.random_access_iterator_tag* _Result, sbyte*** __unnamed001)
	{	// pass through source category
		return (_Result);
	}

	/// <summary>
	/// Reads *_Val again on every pass and writes it into _Count consecutive slots. A _Count of 0
	/// writes nothing, and _First must have room for _Count pointers.
	/// </summary>
	internal static void FillBlockValues(sbyte** _First, uint _Count, sbyte** _Val, std._Range_checked_iterator_tag __unnamed003)
	{	// copy _Val _Count times through [_First, ...)
		for (; 0 < _Count; --_Count, ++_First)
			*_First = *_Val;
	}

	/// <summary>
	/// Advances through IncrementIterator, which runs the range checks, then returns the same
	/// iterator so calls can chain.
	/// </summary>
	internal static std.DequeIterator* PreIncrementIterator(std.DequeIterator* _It)
	{	// preincrement
		IncrementIterator((std.DequeIteratorBase*)_It);
		return (_It);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IteratorNotEquals(std.DequeIteratorBase* _Left, std.DequeIteratorBase* _Right)
	{	// test if _Left != _Right
		return (!IteratorEquals(_Left, _Right));
	}

	/// <summary>
	/// The position is an int at byte offset 4 of the iterator. The bound is the sum of the ints at
	/// offsets 24 and 28 of the container found through GetIteratorContainer.
	/// </summary>
	internal static std.DequeIteratorBase* IncrementIterator(std.DequeIteratorBase* _It)
	{	// increment
		// An iterator that fails IteratorBaseAuxIsValid is reported before its container is read.
		if (!IteratorBaseAuxIsValid((std._Iterator_base_aux*)_It))
			_invalid_parameter_noinfo();
		// The comparison is unsigned, so a negative position also counts as past the bound. For
		// example, container values 2 and 5 give a bound of 7: position 6 advances to 7, while
		// position 7 is reported through _invalid_parameter_noinfo.
		if ((uint)*(int*)((byte*)_It + 4) >= (uint)(*(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)_It) + 24) + *(int*)((byte*)GetIteratorContainer((std._Iterator_base_aux*)_It) + 28)))
			_invalid_parameter_noinfo();
		*(int*)((byte*)_It + 4) += 1;
		return (_It);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IteratorEquals(std.DequeIteratorBase* _Left, std.DequeIteratorBase* _Right)
	{	// test for iterator equality
		// The left iterator must be valid and both iterators must pass IteratorBaseAuxEquals;
		// otherwise the problem is reported before the comparison.
		if (!IteratorBaseAuxIsValid((std._Iterator_base_aux*)_Left) || !IteratorBaseAuxEquals((std._Iterator_base_aux*)_Left, (std._Iterator_base_aux*)_Right))
			_invalid_parameter_noinfo();
		// Equality depends only on the int positions at offset 4.
		return (*(int*)((byte*)_Left + 4) == *(int*)((byte*)_Right + 4));
	}

	/// <summary>
	/// Views _Left as its base type and passes both iterators to ComputeIteratorDistance; the sign
	/// and units of the result follow that function.
	/// </summary>
	internal static int IteratorDifference(std.DequeIterator* _Left, std.DequeIteratorBase* _Right)
	{
		return (ComputeIteratorDistance((std.DequeIteratorBase*)_Left, _Right));
	}

	/// <summary>
	/// Writes nothing and returns dst unchanged; header and obj are not read. The second payload
	/// variant and the exchange, firmware and lifetime variants below do the same.
	/// </summary>
	internal static byte* ReturnPayloadHeaderOne(PayloadHeaderOne* header, byte* dst, nanostorage.EpisodeContext* obj)
	{
		return dst;
	}

	internal static byte* ReturnPayloadHeaderTwo(PayloadHeaderTwo* header, byte* dst, nanostorage.EpisodeContext* obj)
	{
		return dst;
	}

	/// <summary>
	/// Episode offsets 30, 32 and 34 are 16-bit fields, 36 is a 32-bit field and the lower offsets
	/// are single bytes, so callers must write through the pointer width returned here.
	/// </summary>
	internal static ushort* EpisodeFieldAt34(nanostorage.Episode* episode)
	{
		return (ushort*)EpisodeOffsetAt34((EpisodeLayout*)episode);
	}

	internal static ushort* EpisodeFieldAt32(nanostorage.Episode* episode)
	{
		return (ushort*)EpisodeOffsetAt32((EpisodeLayout*)episode);
	}

	internal static uint* EpisodeFieldAt36(nanostorage.Episode* episode)
	{
		return (uint*)EpisodeOffsetAt36((EpisodeLayout*)episode);
	}

	internal static ushort* EpisodeFieldAt30(nanostorage.Episode* episode)
	{
		return (ushort*)EpisodeOffsetAt30((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt29(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt29((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt28(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt28((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt27(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt27((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt26(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt26((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt25(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt25((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt21(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt21((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt20(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt20((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt19(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt19((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt18(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt18((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt17(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt17((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt16(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt16((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt15(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt15((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt14(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt14((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt13(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt13((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt12(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt12((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt11(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt11((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt10(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt10((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt9(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt9((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt8(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt8((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt7(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt7((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt6(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt6((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt5(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt5((EpisodeLayout*)episode);
	}

	internal static byte* EpisodeFieldAt4(nanostorage.Episode* episode)
	{
		return (byte*)EpisodeOffsetAt4((EpisodeLayout*)episode);
	}

	/// <summary>
	/// The record passed in must span at least 40 bytes, because the 32-bit field here covers bytes
	/// 36 to 39. The ...Field wrappers above retype the result as a plain uint, ushort or byte
	/// pointer.
	/// </summary>
	internal static WordField* EpisodeOffsetAt36(EpisodeLayout* obj)
	{
		return (WordField*)((byte*)obj + 36);
	}

	internal static ShortField* EpisodeOffsetAt34(EpisodeLayout* obj)
	{
		return (ShortField*)((byte*)obj + 34);
	}

	internal static ShortField* EpisodeOffsetAt32(EpisodeLayout* obj)
	{
		return (ShortField*)((byte*)obj + 32);
	}

	internal static ShortField* EpisodeOffsetAt30(EpisodeLayout* obj)
	{
		return (ShortField*)((byte*)obj + 30);
	}

	internal static ByteField* EpisodeOffsetAt29(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 29);
	}

	internal static ByteField* EpisodeOffsetAt28(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 28);
	}

	internal static ByteField* EpisodeOffsetAt27(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 27);
	}

	internal static ByteField* EpisodeOffsetAt26(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 26);
	}

	internal static ByteField* EpisodeOffsetAt25(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 25);
	}

	internal static ByteField* EpisodeOffsetAt24(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 24);
	}

	internal static ByteField* EpisodeOffsetAt23(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 23);
	}

	internal static ByteField* EpisodeOffsetAt22(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 22);
	}

	internal static ByteField* EpisodeOffsetAt21(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 21);
	}

	internal static ByteField* EpisodeOffsetAt20(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 20);
	}

	internal static ByteField* EpisodeOffsetAt19(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 19);
	}

	internal static ByteField* EpisodeOffsetAt18(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 18);
	}

	internal static ByteField* EpisodeOffsetAt17(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 17);
	}

	internal static ByteField* EpisodeOffsetAt16(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 16);
	}

	internal static ByteField* EpisodeOffsetAt15(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 15);
	}

	internal static ByteField* EpisodeOffsetAt14(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 14);
	}

	internal static ByteField* EpisodeOffsetAt13(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 13);
	}

	internal static ByteField* EpisodeOffsetAt12(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 12);
	}

	internal static ByteField* EpisodeOffsetAt11(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 11);
	}

	internal static ByteField* EpisodeOffsetAt10(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 10);
	}

	internal static ByteField* EpisodeOffsetAt9(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 9);
	}

	internal static ByteField* EpisodeOffsetAt8(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 8);
	}

	internal static ByteField* EpisodeOffsetAt7(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 7);
	}

	internal static ByteField* EpisodeOffsetAt6(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 6);
	}

	internal static ByteField* EpisodeOffsetAt5(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 5);
	}

	internal static ByteField* EpisodeOffsetAt4(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 4);
	}

	internal static ByteField* EpisodeOffsetAt3(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 3);
	}

	internal static ByteField* EpisodeOffsetAt2(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 2);
	}

	internal static ByteField* EpisodeOffsetAt1(EpisodeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 1);
	}

	/// <summary>
	/// Offset 0 is the record base itself, returned as a byte field.
	/// </summary>
	internal static ByteField* EpisodeOffsetAt0(EpisodeLayout* obj)
	{
		return (ByteField*)obj;
	}

	internal static byte* ReturnExchangeHeaderOne(ExchangeHeaderOne* header, byte* dst, nanostorage.ExchangeContext* obj)
	{
		return dst;
	}

	internal static byte* ReturnExchangeHeaderTwo(ExchangeHeaderTwo* header, byte* dst, nanostorage.ExchangeContext* obj)
	{
		return dst;
	}

	/// <summary>
	/// The exchange record keeps 32-bit values at offsets 20 and 24, and the accessors from
	/// ExchangeOffsetAt0 to ExchangeOffsetAt24 step by 4 bytes.
	/// </summary>
	internal static uint* ExchangeFieldAt24(nanostorage.ExchangeSection* section)
	{
		return (uint*)ExchangeOffsetAt24((ExchangeLayout*)section);
	}

	internal static uint* ExchangeFieldAt20(nanostorage.ExchangeSection* section)
	{
		return (uint*)ExchangeOffsetAt20((ExchangeLayout*)section);
	}

	/// <summary>
	/// Returns the constant 4 for every section; the section pointer is not read.
	/// </summary>
	internal static uint ExchangeSectionWidth(nanostorage.ExchangeSection* section)
	{
		return 4;
	}

	internal static WordField* ExchangeOffsetAt24(ExchangeLayout* obj)
	{
		return (WordField*)((byte*)obj + 24);
	}

	internal static WordField* ExchangeOffsetAt20(ExchangeLayout* obj)
	{
		return (WordField*)((byte*)obj + 20);
	}

	internal static ByteField* ExchangeOffsetAt16(ExchangeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 16);
	}

	internal static ByteField* ExchangeOffsetAt12(ExchangeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 12);
	}

	internal static ByteField* ExchangeOffsetAt8(ExchangeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 8);
	}

	internal static ByteField* ExchangeOffsetAt4(ExchangeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 4);
	}

	/// <summary>
	/// Offset 0 is typed as a word field, unlike the byte fields at offsets 4 to 16.
	/// </summary>
	internal static WordField* ExchangeOffsetAt0(ExchangeLayout* obj)
	{
		return (WordField*)obj;
	}

	/// <summary>
	/// The four nibble readers take 4-bit groups from the first 16 bits of the version, highest
	/// first. For example, a word of 0x1234 gives 1 here, 2 from GetVersionNibble2, 3 from
	/// GetVersionNibble1 and 4 from GetVersionNibble0.
	/// </summary>
	internal static byte GetVersionNibble3(nanopad.FirmwareVersion* version)
	{
		return (byte)(*(ushort*)version >> 12 & 0xF);
	}

	internal static byte GetVersionNibble2(nanopad.FirmwareVersion* version)
	{
		return (byte)(*(ushort*)version >> 8 & 0xF);
	}

	internal static byte GetVersionNibble1(nanopad.FirmwareVersion* version)
	{
		return (byte)(*(ushort*)version >> 4 & 0xF);
	}

	internal static byte GetVersionNibble0(nanopad.FirmwareVersion* version)
	{
		return (byte)(*(ushort*)version & 0xF);
	}

	internal static nanopad.FirmwareVersionField* StoreVersionBits(nanopad.FirmwareVersionField* field, ushort* v)
	{	// Just a straight copy
		*(ushort*)field = *v;
		// Returns the field pointer itself so calls can chain; only 2 bytes at field are written.
		return field;
	}

	internal static byte* ReturnFirmwareHeaderOne(FirmwareHeaderOne* header, byte* dst, nanostorage.FirmwareContext* obj)
	{
		return dst;
	}

	internal static byte* ReturnFirmwareHeaderTwo(FirmwareHeaderTwo* header, byte* dst, nanostorage.FirmwareContext* obj)
	{
		return dst;
	}

	/// <summary>
	/// The firmware record has 16-bit fields at 16 and 18 and single bytes at 8 to 15. A record
	/// must span at least 20 bytes for the access at offset 18.
	/// </summary>
	internal static ushort* FirmwareFieldAt18(nanostorage.FirmwareSection* section)
	{
		return (ushort*)FirmwareOffsetAt18((FirmwareLayout*)section);
	}

	internal static ushort* FirmwareFieldAt16(nanostorage.FirmwareSection* section)
	{
		return (ushort*)FirmwareOffsetAt16((FirmwareLayout*)section);
	}

	internal static byte* FirmwareFieldAt15(nanostorage.FirmwareSection* section)
	{
		return (byte*)FirmwareOffsetAt15((FirmwareLayout*)section);
	}

	/// <summary>
	/// Casts the byte to sbyte and passes it to the sbyte overload of WriteChar, which does the
	/// writing; returns that overload's stream pointer.
	/// </summary>
	internal static std.OutputStringStream* WriteChar(std.OutputStringStream* _Ostr, byte _Ch)
	{
		return WriteChar(_Ostr, (sbyte)_Ch);
	}

	internal static byte* FirmwareFieldAt14(nanostorage.FirmwareSection* section)
	{
		return (byte*)FirmwareOffsetAt14((FirmwareLayout*)section);
	}

	internal static byte* FirmwareFieldAt13(nanostorage.FirmwareSection* section)
	{
		return (byte*)FirmwareOffsetAt13((FirmwareLayout*)section);
	}

	internal static byte* FirmwareFieldAt12(nanostorage.FirmwareSection* section)
	{
		return (byte*)FirmwareOffsetAt12((FirmwareLayout*)section);
	}

	internal static byte* FirmwareFieldAt11(nanostorage.FirmwareSection* section)
	{
		return (byte*)FirmwareOffsetAt11((FirmwareLayout*)section);
	}

	internal static byte* FirmwareFieldAt10(nanostorage.FirmwareSection* section)
	{
		return (byte*)FirmwareOffsetAt10((FirmwareLayout*)section);
	}

	internal static byte* FirmwareFieldAt9(nanostorage.FirmwareSection* section)
	{
		return (byte*)FirmwareOffsetAt9((FirmwareLayout*)section);
	}

	internal static byte* FirmwareFieldAt8(nanostorage.FirmwareSection* section)
	{
		return (byte*)FirmwareOffsetAt8((FirmwareLayout*)section);
	}

	internal static ShortField* FirmwareOffsetAt18(FirmwareLayout* obj)
	{
		return (ShortField*)((byte*)obj + 18);
	}

	internal static ShortField* FirmwareOffsetAt16(FirmwareLayout* obj)
	{
		return (ShortField*)((byte*)obj + 16);
	}

	internal static ByteField* FirmwareOffsetAt15(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 15);
	}

	internal static ByteField* FirmwareOffsetAt14(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 14);
	}

	internal static ByteField* FirmwareOffsetAt13(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 13);
	}

	internal static ByteField* FirmwareOffsetAt12(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 12);
	}

	internal static ByteField* FirmwareOffsetAt11(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 11);
	}

	internal static ByteField* FirmwareOffsetAt10(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 10);
	}

	internal static ByteField* FirmwareOffsetAt9(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 9);
	}

	internal static ByteField* FirmwareOffsetAt8(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 8);
	}

	internal static ByteField* FirmwareOffsetAt7(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 7);
	}

	internal static ByteField* FirmwareOffsetAt6(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 6);
	}

	internal static ByteField* FirmwareOffsetAt5(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 5);
	}

	internal static ByteField* FirmwareOffsetAt4(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 4);
	}

	internal static ByteField* FirmwareOffsetAt3(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 3);
	}

	internal static ByteField* FirmwareOffsetAt2(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 2);
	}

	internal static ByteField* FirmwareOffsetAt1(FirmwareLayout* obj)
	{
		return (ByteField*)((byte*)obj + 1);
	}

	internal static ByteField* FirmwareOffsetAt0(FirmwareLayout* obj)
	{
		return (ByteField*)obj;
	}

	internal static byte* ReturnLifetimeHeaderOne(LifetimeHeaderOne* header, byte* dst, nanostorage.LifetimeContext* obj)
	{
		return dst;
	}

	internal static byte* ReturnLifetimeHeaderTwo(LifetimeHeaderTwo* header, byte* dst, nanostorage.LifetimeContext* obj)
	{
		return dst;
	}

	/// <summary>
	/// The lifetime record has 16-bit fields at 4, 22, 24 and 26, a 32-bit field at 28 and byte
	/// fields at even offsets 10 to 20. The access at 28 needs a record of at least 32 bytes.
	/// </summary>
	internal static ushort* LifetimeFieldAt26(nanostorage.LifetimeSection* section)
	{
		return (ushort*)LifetimeOffsetAt26((LifetimeLayout*)section);
	}

	internal static ushort* LifetimeFieldAt24(nanostorage.LifetimeSection* section)
	{
		return (ushort*)LifetimeOffsetAt24((LifetimeLayout*)section);
	}

	internal static uint* LifetimeFieldAt28(nanostorage.LifetimeSection* section)
	{
		return (uint*)LifetimeOffsetAt28((LifetimeLayout*)section);
	}

	internal static ushort* LifetimeFieldAt22(nanostorage.LifetimeSection* section)
	{
		return (ushort*)LifetimeOffsetAt22((LifetimeLayout*)section);
	}

	internal static byte* LifetimeFieldAt20(nanostorage.LifetimeSection* section)
	{
		return (byte*)LifetimeOffsetAt20((LifetimeLayout*)section);
	}

	internal static byte* LifetimeFieldAt18(nanostorage.LifetimeSection* section)
	{
		return (byte*)LifetimeOffsetAt18((LifetimeLayout*)section);
	}

	internal static byte* LifetimeFieldAt16(nanostorage.LifetimeSection* section)
	{
		return (byte*)LifetimeOffsetAt16((LifetimeLayout*)section);
	}

	internal static byte* LifetimeFieldAt14(nanostorage.LifetimeSection* section)
	{
		return (byte*)LifetimeOffsetAt14((LifetimeLayout*)section);
	}

	internal static byte* LifetimeFieldAt12(nanostorage.LifetimeSection* section)
	{
		return (byte*)LifetimeOffsetAt12((LifetimeLayout*)section);
	}

	internal static byte* LifetimeFieldAt10(nanostorage.LifetimeSection* section)
	{
		return (byte*)LifetimeOffsetAt10((LifetimeLayout*)section);
	}

	internal static ushort* LifetimeFieldAt4(nanostorage.LifetimeSection* section)
	{
		return (ushort*)LifetimeOffsetAt4((LifetimeLayout*)section);
	}

	internal static WordField* LifetimeOffsetAt28(LifetimeLayout* obj)
	{
		return (WordField*)((byte*)obj + 28);
	}

	internal static ShortField* LifetimeOffsetAt26(LifetimeLayout* obj)
	{
		return (ShortField*)((byte*)obj + 26);
	}

	internal static ShortField* LifetimeOffsetAt24(LifetimeLayout* obj)
	{
		return (ShortField*)((byte*)obj + 24);
	}

	internal static ShortField* LifetimeOffsetAt22(LifetimeLayout* obj)
	{
		return (ShortField*)((byte*)obj + 22);
	}

	internal static ByteField* LifetimeOffsetAt20(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 20);
	}

	internal static ByteField* LifetimeOffsetAt18(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 18);
	}

	internal static ByteField* LifetimeOffsetAt16(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 16);
	}

	internal static ByteField* LifetimeOffsetAt14(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 14);
	}

	internal static ByteField* LifetimeOffsetAt12(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 12);
	}

	internal static ByteField* LifetimeOffsetAt10(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 10);
	}

	internal static ByteField* LifetimeOffsetAt8(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 8);
	}

	internal static ByteField* LifetimeOffsetAt6(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 6);
	}

	/// <summary>
	/// Offset 4 is a 16-bit field covering bytes 4 and 5, and the next accessor starts at 6.
	/// </summary>
	internal static ShortField* LifetimeOffsetAt4(LifetimeLayout* obj)
	{
		return (ShortField*)((byte*)obj + 4);
	}

	internal static ByteField* LifetimeOffsetAt3(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 3);
	}

	internal static ByteField* LifetimeOffsetAt2(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 2);
	}

	internal static ByteField* LifetimeOffsetAt1(LifetimeLayout* obj)
	{
		return (ByteField*)((byte*)obj + 1);
	}

	internal static ByteField* LifetimeOffsetAt0(LifetimeLayout* obj)
	{
		return (ByteField*)obj;
	}

	/// <summary>
	/// Creates one NanoStorageClr, prints a greeting and returns 0. The finally block disposes the
	/// storage even if the console write throws.
	/// </summary>
	internal static int main(string[] args)
	{
		nanostorage.NanoStorageClr enm_p;
		int _32bitReturn = 0;
		enm_p = null;
		int result;
		// Constructed before the try, so if the constructor throws, the finally block is skipped
		// and nothing is disposed.
		nanostorage.NanoStorageClr storage = new nanostorage.NanoStorageClr();
		try
		{
			// Assigned inside the try. The cast in the finally block requires NanoStorageClr to
			// implement IDisposable.
			enm_p = storage;
			System.Console.WriteLine("Hello World");
			result = 0;
		}
		finally
		{
			((System.IDisposable)enm_p).Dispose();
		}
		// The exit code comes only from result, which the try block sets to 0.
		_32bitReturn = result;
		return _32bitReturn;
	}

	/// <summary>
	/// Calls the C runtime _ctime64. The returned text sits in a buffer owned by the runtime, so
	/// copy it before the next call; a time that cannot be converted yields a null pointer.
	/// </summary>
	internal static sbyte* FormatTimeText(long* _Time)
	{	// convert to string
		sbyte* _Result = _ctime64(_Time);

		return (_Result);
	}
}
