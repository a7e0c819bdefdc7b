using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext
{
    namespace impl
    {
        /// <summary>
        /// Exposes the map as a collection of key-value pairs.
        /// </summary>
        [System.Reflection.DefaultMember("Item")]
        public class PairSet
            : StringUintMap, ICollection<GenericPair<String, UInt32>>, IEnumerable<GenericPair<String, UInt32>>
        {
            /// <summary>
            /// Constructor taking a map as an argument.
            /// </summary>
            /// <param name="_Right">The map used to construct this map</param>
            public PairSet(PairSet _Right)
                : base( _Right)
            {
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public PairSet()
            {
            }

            /// <summary>
            /// Size of the dictionary. (ICollection<GenericPair<>> implementation)
            /// </summary>
            int System.Collections.Generic.ICollection<GenericPair<String, UInt32>>.Count
            {
                get { return (this.size()); }
            }

            /// <summary>
            /// See if dictionary is read-only. (ICollection<GenericPair<>> implementation)
            /// </summary>
            bool System.Collections.Generic.ICollection<GenericPair<String, UInt32>>.IsReadOnly
            {
                get { return (false); }
            }

            /// <summary>
            /// Copies a ranges of elements from dictionary. (ICollection<GenericPair<>> implementation)
            /// </summary>
            void ICollection<GenericPair<String, UInt32>>.CopyTo(GenericPair<String, UInt32>[] _Dest, int _First)
            {
                int i;
                StringUintTreeNode _P = null;


                // head_node serves as the end sentinel, so stepping back from it yields the last
                // element first. Filling from the top index down leaves _Dest in iteration order.
                // For example, size 3 with _First 2 writes slots 4, 3, 2.
                _P = this.head_node();
                i = this.size();
                // _Dest length is not checked beforehand. A short array makes the indexer throw
                // after the higher slots are already written.
                for (; 0 < i; )
                {
                    --i;
                    _P = _P.prev_node();
                    _Dest[_First + i] = _P._Value;
                }
            }
            IEnumerator<GenericPair<String, UInt32>> IEnumerable<GenericPair<String, UInt32>>.GetEnumerator()
            {
                // Enumeration starts at the first node and runs up to the head sentinel.
                return new TreeEnumerator<String, GenericPair<String, UInt32>>(this.front_node());
            }

            /// <summary>
            /// Adds an element to dictionary. If the dictionary already has the same key, the insert
            /// fails. (ICollection<GenericPair<>> implementation)
            /// </summary>
            /// <param name="_Val">The key-value pair to insert into dictionary.</param>
            void ICollection<GenericPair<String, UInt32>>.Add(GenericPair<String, UInt32> _Val)
            {
                GenericPair<StringUintTreeNode, Boolean> res = null;

                // The insert result is dropped, so the caller is not told whether the pair was
                // added or the key already existed.
                insert_node(ref res, _Val);
            }

            /// <summary>
            /// Erases all elements from the dictionary. (ICollection<GenericPair<>> implementation)
            /// </summary>
            void ICollection<GenericPair<String, UInt32>>.Clear()
            {
                clear();
            }

            /// <summary>
            /// Determines if the dictionary contains a key-value pair at all. (ICollection<GenericPair<>> implementation)
            /// </summary>
            /// <param name="_Val">The key-value pair to look for in the dictionary.</param>
            [return:MarshalAs(UnmanagedType.U1)]
            bool ICollection<GenericPair<String, UInt32>>.Contains(GenericPair<String, UInt32> _Val)
            {
                StringUintTreeNode _P = null;

                // This is a linear walk from front to the head sentinel rather than a keyed
                // lookup. A match is decided by the pair's Equals.
                for (_P = this.front_node();
                 _P != this.head_node();
                 _P = _P.next_node())
                    if (_Val.Equals(_P._Value))
                        return (true);
                return (false);
            }

            /// <summary>
            /// Tries to remove a specified key-value pair from the dictionary. (ICollection<GenericPair<>> implementation)
            /// </summary>
            /// <param name="_Val">The key-value to remove.</param>
            [return:MarshalAs(UnmanagedType.U1)]
            bool ICollection<GenericPair<String, UInt32>>.Remove(GenericPair<String, UInt32> _Val)
            {
                StringUintTreeNode _P = null;

                // Key and value must both match. A pair with the same key but another value is
                // left in place.
                for (_P = this.front_node();
                 _P != this.head_node();
                 _P = _P.next_node())
                    if (_Val.first.Equals(_P._Value.first) && _Val.second.Equals(_P._Value.second))
                    {
                        // found correct element, erase and return
                        this.erase_node(_P);
                        // Returns right after erasing, so the erased node is never used to step
                        // further.
                        return (true);
                    }
                return (false);
            }
        }
    }
}
