using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext
{
    namespace impl
    {
        /// <summary>
        /// The tree under the STL/CLR map&lt;String, unsigned int&gt; (StringUintMap): the nodes kept in key order
        /// on a ring around a head node.
        /// </summary>
        public class StringUintTree : IEnumerable, ICloneable, IDisposable
        {
            private readonly StringUintTreeNode _Myhead = new StringUintTreeNode(null, true);
            private int _Mysize;

            public StringUintTree()
            {
            }

            public StringUintTree(StringUintTree _Right)
            {
                GenericPair<StringUintTreeNode, Boolean> res = null;
                for (StringUintTreeNode _P = _Right.front_node(); _P != _Right.head_node(); _P = _P.next_node())
                    insert_node(ref res, new GenericPair<String, UInt32>(_P._Value.first, _P._Value.second));
            }

            public StringUintTreeNode head_node() { return _Myhead; }
            public StringUintTreeNode front_node() { return _Myhead.next_node(); }
            public int size() { return _Mysize; }
            public StringUintTreeIterator begin() { return new StringUintTreeIterator(front_node()); }
            public StringUintTreeIterator end() { return new StringUintTreeIterator(_Myhead); }

            /// <summary>Inserts _Val unless its key is there; res.first is the node of the key, res.second whether it was inserted.</summary>
            public void insert_node(ref GenericPair<StringUintTreeNode, Boolean> res, GenericPair<String, UInt32> _Val)
            {
                StringUintTreeNode _P = front_node();
                while (_P != _Myhead && _P._Value.first.CompareTo(_Val.first) < 0)
                    _P = _P.next_node();
                if (_P != _Myhead && _P._Value.first == _Val.first)
                {
                    res = new GenericPair<StringUintTreeNode, Boolean>(_P, false);
                    return;
                }
                StringUintTreeNode _Node = new StringUintTreeNode(_Val, false);
                _Node._Prev = _P._Prev;
                _Node._Next = _P;
                _P._Prev._Next = _Node;
                _P._Prev = _Node;
                ++_Mysize;
                res = new GenericPair<StringUintTreeNode, Boolean>(_Node, true);
            }

            public void erase_node(StringUintTreeNode _P)
            {
                _P._Prev._Next = _P._Next;
                _P._Next._Prev = _P._Prev;
                --_Mysize;
            }

            public StringUintTreeIterator find(String _Keyval)
            {
                for (StringUintTreeNode _P = front_node(); _P != _Myhead; _P = _P.next_node())
                    if (_P._Value.first == _Keyval)
                        return new StringUintTreeIterator(_P);
                return end();
            }

            public int count(String _Keyval)
            {
                return find(_Keyval)._Mynode == _Myhead ? 0 : 1;
            }

            public int erase(String _Keyval)
            {
                StringUintTreeNode _P = find(_Keyval)._Mynode;
                if (_P == _Myhead)
                    return 0;
                erase_node(_P);
                return 1;
            }

            public void clear()
            {
                _Myhead._Next = _Myhead._Prev = _Myhead;
                _Mysize = 0;
            }

            public IEnumerator GetEnumerator()
            {
                return new TreeEnumerator<String, GenericPair<String, UInt32>>(front_node());
            }

            public virtual object Clone()
            {
                return new StringUintTree(this);
            }

            public void Dispose()
            {
                clear();
            }
        }

        /// <summary>A node of the tree <see cref="StringUintTree"/>.</summary>
        public class StringUintTreeNode : INode<GenericPair<String, UInt32>>
        {
            internal StringUintTreeNode _Next, _Prev;
            private readonly bool _Head;

            internal StringUintTreeNode(GenericPair<String, UInt32> _Val, bool _Ishead)
            {
                _Value = _Val;
                _Head = _Ishead;
                _Next = _Prev = this;
            }

            public GenericPair<String, UInt32> _Value { get; set; }
            public bool is_head() { return _Head; }
            public StringUintTreeNode next_node() { return _Next; }
            public StringUintTreeNode prev_node() { return _Prev; }
            INode<GenericPair<String, UInt32>> INode<GenericPair<String, UInt32>>.next_node() { return _Next; }
            INode<GenericPair<String, UInt32>> INode<GenericPair<String, UInt32>>.prev_node() { return _Prev; }
        }

        /// <summary>The bidirectional iterator of the tree <see cref="StringUintTree"/>.</summary>
        public struct StringUintTreeIterator
        {
            internal StringUintTreeNode _Mynode;

            internal StringUintTreeIterator(StringUintTreeNode _Node) { _Mynode = _Node; }

            public static StringUintTreeIterator op_Increment(ref StringUintTreeIterator _It)
            {
                _It._Mynode = _It._Mynode.next_node();
                return _It;
            }

            public bool op_Equality(ref StringUintTreeIterator _Right) { return _Mynode == _Right._Mynode; }
            public bool op_Inequality(ref StringUintTreeIterator _Right) { return _Mynode != _Right._Mynode; }
            public static GenericPair<String, UInt32> op_MemberSelection(ref StringUintTreeIterator _It) { return _It._Mynode._Value; }
        }

        /// <summary>Enumerates the tree <see cref="StringUintTree"/> as key-value pairs.</summary>
        public class KeyValuePairEnumerator : IEnumerator<KeyValuePair<String, UInt32>>
        {
            private readonly TreeEnumerator<String, GenericPair<String, UInt32>> _Myenum;

            public KeyValuePairEnumerator(StringUintTreeNode _First) { _Myenum = new TreeEnumerator<String, GenericPair<String, UInt32>>(_First); }

            public KeyValuePair<String, UInt32> Current
            {
                get { return new KeyValuePair<String, UInt32>(_Myenum.Current.first, _Myenum.Current.second); }
            }
            object IEnumerator.Current { get { return Current; } }
            public bool MoveNext() { return _Myenum.MoveNext(); }
            public void Reset() { _Myenum.Reset(); }
            public void Dispose() { }
        }
    }

    /// <summary>The STL/CLR map&lt;String, DictionaryEntry&gt; of the card sections.</summary>
    public class SectionMap : SortedDictionary<String, System.Collections.DictionaryEntry>, IDisposable
    {
        public void Dispose()
        {
            Clear();
        }
    }
}
