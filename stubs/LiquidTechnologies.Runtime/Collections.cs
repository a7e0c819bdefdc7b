// Stand-in for the Liquid XML runtime: the collections that the generated Init() creates with their metadata.
using System;
using System.Collections;
using System.Collections.Generic;

namespace LiquidTechnologies.Runtime.Net40
{
    internal enum CollectionKind { Objects, Values, Enums, Abstract }

    /// <summary>What the serializer needs of any collection.</summary>
    internal interface ILtCollection
    {
        CollectionKind Kind { get; }
        string ElementName { get; }
        string ElementNamespace { get; }
        bool IsPseudoElement { get; }
        Type ItemType { get; }
        Type HelperType { get; }         // Enumerations class or ClassFactory
        string FromMethod { get; }       // XFromString or IXCreateObject
        string ToMethod { get; }         // XToString
        void AddItem(object item);
        IEnumerable Items { get; }
    }

    public abstract class XmlTemplatedCollectionBase<T> : IList<T>, ILtCollection, System.ICloneable
    {
        private List<T> _items = new List<T>();
        internal string _elementName, _namespace;
        internal int _minOccurs, _maxOccurs;

        protected XmlTemplatedCollectionBase(string elementName, string targetNamespace, int minOccurs, int maxOccurs)
        {
            _elementName = elementName; _namespace = targetNamespace ?? ""; _minOccurs = minOccurs; _maxOccurs = maxOccurs;
        }

        public virtual void Add(T item) { _items.Add(item); }
        public virtual void Insert(int index, T item) { _items.Insert(index, item); }
        public virtual void RemoveAt(int index) { _items.RemoveAt(index); }
        public bool Remove(T item)
        {
            int i = IndexOf(item);
            if (i < 0) return false;
            RemoveAt(i);
            return true;
        }
        public virtual void Clear() { _items.Clear(); }
        public int IndexOf(T item) { return _items.IndexOf(item); }
        public bool Contains(T item) { return _items.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { _items.CopyTo(array, arrayIndex); }
        public int Count { get { return _items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public T this[int index] { get { return _items[index]; } set { _items[index] = value; } }
        public IEnumerator<T> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }

        /// <summary>A copy of the collection holding clones of its items.</summary>
        public object Clone()
        {
            XmlTemplatedCollectionBase<T> c = (XmlTemplatedCollectionBase<T>)MemberwiseClone();
            c._items = new List<T>();
            foreach (T item in _items)
            {
                System.ICloneable cl = item as System.ICloneable;
                c._items.Add(cl != null ? (T)cl.Clone() : item);
            }
            return c;
        }

        internal abstract CollectionKind Kind { get; }
        CollectionKind ILtCollection.Kind { get { return Kind; } }
        string ILtCollection.ElementName { get { return _elementName; } }
        string ILtCollection.ElementNamespace { get { return _namespace; } }
        bool ILtCollection.IsPseudoElement { get { return PseudoElement; } }
        internal virtual bool PseudoElement { get { return false; } }
        Type ILtCollection.ItemType { get { return typeof(T); } }
        internal virtual Type HelperType { get { return null; } }
        internal virtual string FromMethod { get { return null; } }
        internal virtual string ToMethod { get { return null; } }
        Type ILtCollection.HelperType { get { return HelperType; } }
        string ILtCollection.FromMethod { get { return FromMethod; } }
        string ILtCollection.ToMethod { get { return ToMethod; } }
        void ILtCollection.AddItem(object item) { Add((T)item); }
        IEnumerable ILtCollection.Items { get { return _items; } }
    }

    public class XmlCollection<T> : XmlTemplatedCollectionBase<T> where T : XmlObjectBase
    {
        private readonly bool _isPseudoElement;
        public XmlCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement)
            : base(elementName, targetNamespace, minOccurs, maxOccurs) { _isPseudoElement = isPseudoElement; }
        internal override CollectionKind Kind { get { return CollectionKind.Objects; } }
        internal override bool PseudoElement { get { return _isPseudoElement; } }
    }

    public class XmlTypeCollection<T> : XmlTemplatedCollectionBase<T>
    {
        internal readonly Conversions.ConversionType _dataType;
        internal readonly WhitespaceUtils.WhitespaceRule _wsRule;
        public XmlTypeCollection(string elementName, string targetNamespace, Conversions.ConversionType dataType, int minOccurs, int maxOccurs,
            string formatOverride, WhitespaceUtils.WhitespaceRule wsRule, PrimitiveRestrictions primValues)
            : base(elementName, targetNamespace, minOccurs, maxOccurs) { _dataType = dataType; _wsRule = wsRule; }
        internal override CollectionKind Kind { get { return CollectionKind.Values; } }
    }

    public class XmlEnumCollection<T> : XmlTemplatedCollectionBase<T>
    {
        private readonly Type _enumClass;
        private readonly string _fromString, _toString;
        public XmlEnumCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type enumClass, string fromStringMethod, string toStringMethod)
            : base(elementName, targetNamespace, minOccurs, maxOccurs) { _enumClass = enumClass; _fromString = fromStringMethod; _toString = toStringMethod; }
        internal override CollectionKind Kind { get { return CollectionKind.Enums; } }
        internal override Type HelperType { get { return _enumClass; } }
        internal override string FromMethod { get { return _fromString; } }
        internal override string ToMethod { get { return _toString; } }
    }

    public class XmlAbstractCollection<T> : XmlTemplatedCollectionBase<T> where T : XmlObjectInterface
    {
        private readonly Type _classFactory;
        private readonly string _createObject;
        public XmlAbstractCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type classFactoryType, string createObjectMethod)
            : base(elementName, targetNamespace, minOccurs, maxOccurs) { _classFactory = classFactoryType; _createObject = createObjectMethod; }
        internal override CollectionKind Kind { get { return CollectionKind.Abstract; } }
        internal override Type HelperType { get { return _classFactory; } }
        internal override string FromMethod { get { return _createObject; } }
    }
}
