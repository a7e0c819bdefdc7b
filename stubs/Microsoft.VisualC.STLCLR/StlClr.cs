// Stand-in for Microsoft.VisualC.STLCLR.dll, the STL/CLR run-time assembly of .NET Framework, which Mono does not ship.
// Only the types that 029's STL/CLR map (cliext.impl.StringUintMap/PairSet) uses: GenericPair, INode, TreeEnumerator.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.VisualC.StlClr
{
    public class GenericPair<TValue1, TValue2>
    {
        public TValue1 first;
        public TValue2 second;

        public GenericPair() { }
        public GenericPair(TValue1 _Val1) { first = _Val1; }
        public GenericPair(TValue1 _Val1, TValue2 _Val2) { first = _Val1; second = _Val2; }

        public override bool Equals(object _Right_arg)
        {
            GenericPair<TValue1, TValue2> r = _Right_arg as GenericPair<TValue1, TValue2>;
            return r != null && Equals(first, r.first) && Equals(second, r.second);
        }

        public override int GetHashCode()
        {
            return (first == null ? 0 : first.GetHashCode()) ^ (second == null ? 0 : second.GetHashCode());
        }
    }

    /// <summary>Enumerates the nodes of a tree from the given node up to its head node.</summary>
    public class TreeEnumerator<TKey, TValue> : IEnumerator<TValue>
    {
        private readonly Generic.INode<TValue> _Mystart;
        private Generic.INode<TValue> _Mycurrent;

        public TreeEnumerator(Generic.INode<TValue> _First)
        {
            _Mystart = _First;
        }

        public bool MoveNext()
        {
            _Mycurrent = _Mycurrent == null ? _Mystart : _Mycurrent.next_node();
            return !_Mycurrent.is_head();
        }

        public TValue Current { get { return _Mycurrent._Value; } }
        object IEnumerator.Current { get { return Current; } }
        public void Reset() { _Mycurrent = null; }
        public void Dispose() { }
    }
}

namespace Microsoft.VisualC.StlClr.Generic
{
    public interface INode<TValue>
    {
        bool is_head();
        INode<TValue> next_node();
        INode<TValue> prev_node();
        TValue _Value { get; set; }
    }
}
