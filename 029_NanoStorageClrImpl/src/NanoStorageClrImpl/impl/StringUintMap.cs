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
        /// Represents a CLR map of string keys to unsigned values, exposed as a
        /// generic dictionary.
        /// </summary>
        public class StringUintMap
           : StringUintTree, IDictionary<String, UInt32>
        {
            /// <summary>
            /// Constructor taking a map as an argument.
            /// </summary>
            /// <param name="_Right">The map to be used for construction of instance</param>
            public StringUintMap(StringUintMap _Right)
                : base( _Right)
            {
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public StringUintMap()
            {
            }

            /// <summary>
            /// Property describing the mapped value for a specified key. If the key
            /// does not already exist, a new key is inserted.
            /// </summary>
            public virtual UInt32 this[String _Key]
            {
                // Reading inserts the key when it is absent, so a lookup can grow the map and
                // change Count. TryGetValue and ContainsKey look without inserting.
                get
                {
                    UInt32 _ans;
                    GenericPair<StringUintTreeNode, Boolean> res = null;

                    // A pair built from the key alone is offered. res.first is then the node
                    // holding that key, whether just inserted or already present.
                    insert_node(ref res, new GenericPair<String, UInt32>( _Key));
                    _ans = res.first._Value.second;
                    return (_ans);
                }
                set
                {
                    StringUintTreeNode _P = null;
                    GenericPair<StringUintTreeNode, Boolean> res = null;

                    // Insert-then-overwrite lets one path handle both new and existing keys. The
                    // value is written into the node in place.
                    insert_node(ref res, new GenericPair<String, UInt32>(_Key));
                    _P = res.first;
                    _P._Value.second = value;
                }
            }

            /// <summary>
            /// Size of the dictionary. (ICollection<KeyValuePair<>> implementation)
            /// </summary>
            int System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<String, UInt32>>.Count
            {
                get { return (this.size()); }
            }

            /// <summary>
            /// See if dictionary is read-only. (ICollection<KeyValuePair<>> implementation)
            /// </summary>
            bool System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<String, UInt32>>.IsReadOnly
            {
                get { return (false); }
            }

            /// <summary>
            /// Copy a ranges of elements from dictionary. (ICollection<KeyValuePair<>> implementation)
            /// </summary>
            void ICollection<KeyValuePair<String, UInt32>>.CopyTo(KeyValuePair<String, UInt32>[] _Dest, int _First)
            {
                StringUintTreeNode _P = null;
                int i;

                // Same backward fill as the pair CopyTo. It works down from the head sentinel, so
                // slots _First to _First + size - 1 end up in iteration order.
                _P = this.head_node();
                i = this.size();
                for (; 0 < i; )
                {
                    --i;
                    _P = _P.prev_node();
                    _Dest[_First + i] = new KeyValuePair<String, UInt32>( _P._Value.first, _P._Value.second);
                }
            }
            IEnumerator<KeyValuePair<String, UInt32>> IEnumerable<KeyValuePair<String, UInt32>>.GetEnumerator()
            {
                // Enumeration starts at the first node in the map's order.
                return new KeyValuePairEnumerator(this.front_node());
            }

            /// <summary>
            /// Adds an element. If the dictionary already has the same key, the insert
            /// fails. (IDictionary<>> implementation)
            /// </summary>
            /// <param name="_Keyval">The key value to use</param>
            /// <param name="_Mappedval">The mapped value to use</param>
            void IDictionary<String, UInt32>.Add(String _Keyval, UInt32 _Mappedval)
            {
                GenericPair<StringUintTreeNode, Boolean> res = null;

                // The insert result is dropped, so whether the key already existed is not reported
                // to the caller.
                insert_node(ref res, new GenericPair<String, UInt32>( _Keyval, _Mappedval));
            }

            /// <summary>
            /// Adds an element. If the dictionary already has the same key, the insert
            /// fails. (ICollection<KeyValuePair<>> implementation)
            /// </summary>
            /// <param name="_Kvpair"> The key-value pair to insert into the dictionary</param>
            void ICollection<KeyValuePair<String, UInt32>>.Add(KeyValuePair<String, UInt32> _Kvpair)
            {
                GenericPair<StringUintTreeNode, Boolean> res = null;

                // As with the two-argument Add, the insert result is not reported.
                insert_node(ref res, new GenericPair<String, UInt32>( _Kvpair.Key, _Kvpair.Value));
            }

            /// <summary>
            /// Erases all elements from the dictionary. (ICollection<KeyValuePair<>> implementation)
            /// </summary>
            void ICollection<KeyValuePair<String, UInt32>>.Clear()
            {
                clear();
            }

            /// <summary>
            /// Determines if the dictionary contains a key-value pair at all. (ICollection<KeyValuePair<>> implementation)
            /// </summary>
            /// <param name="_Kvpair">The key-value pair to look for in the dictionary.</param>
            [return:MarshalAs(UnmanagedType.U1)]
            bool ICollection<KeyValuePair<String, UInt32>>.Contains(KeyValuePair<String, UInt32> _Kvpair)
            {
                StringUintTreeNode _P = null;
                GenericPair<String, UInt32> _Val = null;

                _P = null;
                // Converted to GenericPair so the stored node values can be compared through its
                // Equals.
                _Val = new GenericPair<String, UInt32>( _Kvpair.Key, _Kvpair.Value);
                for (_P = this.front_node();
                 _P != this.head_node();
                 _P = _P.next_node())
                    if (_Val.Equals(_P._Value))
                        return (true);
                return (false);
            }

            /// <summary>
            /// Tries to remove the element with a specified key. (IDictionary<>> implementation)
            /// </summary>
            /// <param name="_Keyval">The key value to remove</param>
            [return:MarshalAs(UnmanagedType.U1)]
            bool IDictionary<String, UInt32>.Remove(String _Keyval)
            {
                // erase returns how many elements were removed, and any nonzero count means
                // success.
                return (this.erase(_Keyval) != 0);
            }

            /// <summary>
            /// Tries to remove a specified key-value pair. (ICollection<KeyValuePair<>> implementation)
            /// </summary>
            /// <param name="_Kvpair">The key-value pair to remove</param>
            [return:MarshalAs(UnmanagedType.U1)]
            bool ICollection<KeyValuePair<String, UInt32>>.Remove(KeyValuePair<String, UInt32> _Kvpair)
            {
                StringUintTreeNode _P = null;

                // Linear scan. Both key and value must match before the node is erased.
                for (_P = this.front_node();
                 _P != this.head_node();
                 _P = _P.next_node())
                    if (_Kvpair.Key.Equals(_P._Value.first) && _Kvpair.Value.Equals(_P._Value.second))
                    {
                        // found correct element, erase and return
                        this.erase_node(_P);
                        return (true);
                    }
                return (false);
            }

            /// <summary>
            /// Gets key set of dictionary (IDictionary<>> implementation)
            /// </summary>
            ICollection<String> IDictionary<String, UInt32>.Keys
            {
                get
                {
                    List<String> _Vec = null;

                    // Keys are copied into a new list in iteration order. Later changes to the map
                    // do not show in it, and changes to the list do not touch the map.
                    _Vec = new List<String>();
                    for (cliext.impl.StringUintTreeIterator _It = this.begin(); ; _It = cliext.impl.StringUintTreeIterator.op_Increment(ref _It))
                    {
                        // end() is fetched again and compared before each element is read, so an
                        // empty map yields an empty list.
                        cliext.impl.StringUintTreeIterator _End = this.end();
                        if (!_It.op_Inequality(ref _End))
                            break;
                        _Vec.Add(cliext.impl.StringUintTreeIterator.op_MemberSelection(ref _It).first);
                    }
                    return (_Vec);
                }
            }
            /// <summary>
            /// Gets collection of mapped values in dictionary.
            /// </summary>
            ICollection<UInt32> IDictionary<String, UInt32>.Values
            {
                get
                {
                    List<UInt32> _Vec = null;

                    // Values come out in the same iteration order as Keys, so the two lists line
                    // up index for index when taken from an unchanged map.
                    _Vec = new List<UInt32>();
                    for (cliext.impl.StringUintTreeIterator _It = this.begin(); ; _It = cliext.impl.StringUintTreeIterator.op_Increment(ref _It))
                    {
                        cliext.impl.StringUintTreeIterator _End = this.end();
                        if (!_It.op_Inequality(ref _End))
                            break;
                        _Vec.Add(cliext.impl.StringUintTreeIterator.op_MemberSelection(ref _It).second);
                    }
                    return (_Vec);
                }
            }

            /// <summary>
            /// Checks if a specified key is in the dictionary. (IDictionary<>> implementation)
            /// </summary>
            /// <param name="_Keyval">The key value to look for.</param>
            [return:MarshalAs(UnmanagedType.U1)]
            bool IDictionary<String, UInt32>.ContainsKey(String _Keyval)
            {
                // count reports how many elements hold this key. The key is never inserted here.
                return (this.count(_Keyval) != 0);
            }

            /// <summary>
            /// Tries to get the value associated with a specified key. (IDictionary<>> implementation)
            /// </summary>
            /// <param name="_Keyval">The key value to look for.</param>
            /// <param name="_Mappedval">The value to set to if found, otherwise set to default value for type</param>
            /// <returns>True, if key value found.</returns>
            [return:MarshalAs(UnmanagedType.U1)]
            bool IDictionary<String, UInt32>.TryGetValue(String _Keyval, out UInt32 _Mappedval)
            {
                bool _Ans;
                // find leaves the map unchanged when the key is absent, unlike the indexer, and
                // returns end().
                cliext.impl.StringUintTreeIterator _P = this.find(_Keyval);
                cliext.impl.StringUintTreeIterator _End = this.end();

                if (_P.op_Equality(ref _End))
                {
                    // An absent key reports 0, the default for UInt32, since the out parameter
                    // must be set.
                    _Mappedval = 0;
                    _Ans = false;
                }
                else
                {
                    _Mappedval = cliext.impl.StringUintTreeIterator.op_MemberSelection(ref _P).second;
                    _Ans = true;
                }
                return (_Ans);
            }
        }
    }
}
