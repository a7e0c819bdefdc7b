/*
 * Declares empty marker classes used as tags, a holder for a non-generic comparer, two static
 * boolean values, and StringKeyedMap, which orders string-keyed pairs with a string predicate. The
 * tag classes carry no state, and even their copy constructors ignore the argument, so only the
 * type itself matters. StringKeyedMap compares whole pairs by passing only their first members to
 * the stored predicate.
 */
using System.Collections;
using Microsoft.VisualC.StlClr;

namespace cliext
{
	/// <summary>
	/// Base of the tag chain: forward, bidirectional and random access tags each derive from the
	/// one before, so a more capable tag converts to any weaker one.
	/// </summary>
	internal class input_iterator_tag
	{
		public input_iterator_tag(input_iterator_tag a) { }
		public input_iterator_tag() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class output_iterator_tag
	{
		public output_iterator_tag(output_iterator_tag a) { }
		public output_iterator_tag() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class forward_iterator_tag : input_iterator_tag
	{
		public forward_iterator_tag(forward_iterator_tag a) { }
		public forward_iterator_tag() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class bidirectional_iterator_tag : forward_iterator_tag
	{
		public bidirectional_iterator_tag(bidirectional_iterator_tag a) { }
		public bidirectional_iterator_tag() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class random_access_iterator_tag : bidirectional_iterator_tag
	{
		public random_access_iterator_tag(random_access_iterator_tag a) { }
		public random_access_iterator_tag() { }
	}
} // end of namespace cliext

namespace cliext
{
	/// <summary>
	/// Stands outside the input tag chain, so it does not convert to input_iterator_tag or any of
	/// its subclasses.
	/// </summary>
	internal class _Int_iterator_tag
	{
		public _Int_iterator_tag(_Int_iterator_tag a) { }
		public _Int_iterator_tag() { }
	}
} // end of namespace cliext

namespace cliext
{
	/// <summary>
	/// Has only a default constructor and no members, as do ReservedTagT through ReservedTagX
	/// below.
	/// </summary>
	internal class ReservedTagS
	{
		public ReservedTagS() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class ReservedTagT
	{
		public ReservedTagT() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class ReservedTagU
	{
		public ReservedTagU() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class ReservedTagV
	{
		public ReservedTagV() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class ReservedTagW
	{
		public ReservedTagW() { }
	}
} // end of namespace cliext

namespace cliext
{
	internal class ReservedTagX
	{
		public ReservedTagX() { }
	}
} // end of namespace cliext

namespace cliext
{
	/// <summary>
	/// Keeps whatever comparer is passed in, including null.
	/// </summary>
	internal class ComparerHolder
	{
		internal IComparer _Mycomp;
		public ComparerHolder(IComparer _Comp) { _Mycomp = _Comp; }
	}
} // end of namespace cliext

namespace cliext
{
	/// <summary>
	/// value is a static field, not a constant, so every use shares one copy, which starts as true.
	/// </summary>
	internal struct TrueConstant
	{
		public static bool value = true;
	}
} // end of namespace cliext

namespace cliext
{
	internal struct FalseConstant
	{
		public static bool value = false;
	}
} // end of namespace cliext

namespace cliext.impl
{
	public class StringKeyedMap
	{
		internal BinaryDelegate<string,string,bool> comp;
		/// <summary>
		/// Set to false by both constructors.
		/// </summary>
		internal bool _Multi;
		public StringKeyedMap(BinaryDelegate<string,string,bool> _Pred) { comp = _Pred; _Multi = false; }
		public BinaryDelegate<string,string,bool> key_comp() { BinaryDelegate<string,string,bool> _Result = comp; return _Result; }
		/// <summary>
		/// Builds a delegate over _Value_compare, so two pairs with equal keys and different
		/// entries count as equivalent under it.
		/// </summary>
		public BinaryDelegate<GenericPair<string, DictionaryEntry>,GenericPair<string, DictionaryEntry>,bool> value_comp() { BinaryDelegate<GenericPair<string, DictionaryEntry>,GenericPair<string, DictionaryEntry>,bool> _Result = new BinaryDelegate<GenericPair<string, DictionaryEntry>,GenericPair<string, DictionaryEntry>,bool>(_Value_compare); return _Result; }
		/// <summary>
		/// Takes the pair by ref but only reads first.
		/// </summary>
		public static string get_key(ref GenericPair<string, DictionaryEntry> _Val) { string _Result = _Val.first; return _Result; }
		public static void unmake_value(ref GenericPair<string, DictionaryEntry> _Val) { KeyTraits.unmake_value(ref _Val.first); ValueTraits.unmake_value(ref _Val.second); }
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		internal bool _Value_compare(GenericPair<string, DictionaryEntry> _Left, GenericPair<string, DictionaryEntry> _Right) { bool _Result = comp.Invoke(_Left.first, _Right.first); return _Result; }
		/// <summary>
		/// The default predicate is Module1.StringLessThan. The other constructor accepts any
		/// predicate, and a null one fails only when _Value_compare invokes it.
		/// </summary>
		public StringKeyedMap() { comp = new BinaryDelegate<string,string,bool>(Module1.StringLessThan); _Multi = false; }
	}
} // end of namespace cliext.impl
