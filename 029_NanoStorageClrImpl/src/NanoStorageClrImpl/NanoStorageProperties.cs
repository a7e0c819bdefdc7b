using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC.StlClr;

namespace cliext
{
    namespace impl
    {
        /// <summary>
        /// Holds the key ordering for string-keyed pairs. Element order is decided by keys alone.
        /// </summary>
        public class PairComparer
        {
            internal BinaryDelegate<String, String, Boolean> comp;

            /// <summary>
            /// Member.
            /// </summary>
            internal Boolean _Multi;
            /// <summary>
            /// Constructor taking a functor predicate as an argument.
            /// </summary>
            /// <param name="_Pred">Functor to be used for key comparison.</param>
            public PairComparer(BinaryDelegate<String, String, Boolean> _Pred)
            {
                this.comp = _Pred;
                // _Multi starts false in both constructors.
                this._Multi = false;
            }

            /// <summary>
            /// Constructor that takes no predicate as an argument. Default delegate
            /// for key comparison in this case.
            /// </summary>
            public PairComparer()
            {
                this.comp = new BinaryDelegate<String, String, Boolean>(Module1.StringLessThan);
                this._Multi = false;
            }

            /// <summary>
            /// Getter.
            /// </summary>
            public BinaryDelegate<String, String, Boolean> key_comp()
            {
                BinaryDelegate<String, String, Boolean> _ans = this.comp;
                return (_ans);
            }

            /// <summary>
            /// Getter.
            /// </summary>
            public BinaryDelegate<GenericPair<String, String>, GenericPair<String, String>, Boolean> value_comp()
            {
                // The delegate is bound to this instance and reads comp only when invoked, so it
                // follows any later change to comp. A new delegate is built on every call.
                BinaryDelegate<GenericPair<String, String>, GenericPair<String, String>, Boolean> _ans = new BinaryDelegate<GenericPair<String, String>, GenericPair<String, String>, Boolean>(this._Value_compare);
                return (_ans);
            }

            /// <summary>
            /// Extracts the key from a value
            /// </summary>
            /// <param name="_Val">The value from which to extract the key.</param>
            /// <returns>The extracted key.</returns>
            public static String get_key(ref GenericPair<String, String> _Val)
            {
                // The key is the pair's first member. The second member plays no part in ordering.
                String _ans = _Val.first;
                return (_ans);
            }

            /// <summary>
            /// Removes any necessary const or volatile qualification from _Val
            /// </summary>
            /// <param name="_Val">source value</param>
            public static void unmake_value(ref GenericPair<String, String> _Val)
            {
                ey.unmake_value(ref _Val.first);
                ey.unmake_value(ref _Val.second);
            }

            /// <summary>
            /// Comparison function for two elements in a map.
            /// </summary>
            /// <param name="_Left">Left hand element to compare.</param>
            /// <param name="_Right">Right hand element to compare.</param>
            /// <returns>The result of comparing the keys of both elements.</returns>
            [return: MarshalAs(UnmanagedType.U1)]
            internal Boolean _Value_compare(GenericPair<String, String> _Left, GenericPair<String, String> _Right)
            {
                // Only the keys are compared, so two pairs with equal keys and different values
                // order as equivalent.
                bool _ans = this.comp.Invoke(_Left.first, _Right.first);
                return (_ans);
            }
        }
    }
}
