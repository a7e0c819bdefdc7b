// Stand-in for the Liquid XML runtime: context, exceptions, value helpers, the class-factory helper and the DOM
// types that serve both the XmlDocument (.NET) and the XDocument (Silverlight) forms of the generated code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace LiquidTechnologies.Runtime.Net40
{
    public class LtException : Exception
    {
        public LtException(string message) : base(message) { }
        public LtException(string message, Exception inner) : base(message, inner) { }
    }
    public class LtInvalidStateException : LtException { public LtInvalidStateException(string message) : base(message) { } }
    public class LtInvalidValueException : LtException
    {
        public LtInvalidValueException(string message) : base(message) { }
        public LtInvalidValueException(string message, Exception inner) : base(message, inner) { }
    }
    public class LtRestrictionException : LtInvalidValueException { public LtRestrictionException(string message) : base(message) { } }

    /// <summary>Prefix -> namespace map; Add keeps the first registration when a prefix is registered twice
    /// (several generated libraries share the default context).</summary>
    public class NamespaceAliasCollection : Dictionary<string, string>
    {
        // the libraries register their aliases from their static constructors, which may run on several threads at once
        public new void Add(string prefix, string ns)
        {
            lock (this) if (!ContainsKey(prefix)) base.Add(prefix, ns);
        }

        public string PrefixOf(string ns)
        {
            lock (this) return this.Where(kv => kv.Value == ns).Select(kv => kv.Key).FirstOrDefault();
        }
    }

    public class XmlSerializationContext
    {
        private static readonly XmlSerializationContext _default = new XmlSerializationContext();
        public static XmlSerializationContext Default { get { return _default; } }

        public SchemaType SchemaType { get; set; }
        public NamespaceAliasCollection NamespaceAliases { get; } = new NamespaceAliasCollection();
        public bool IgnoreUnknownElements { get; set; }
        public bool IgnoreUnknownAttributes { get; set; }
    }

    public class PrimitiveRestrictions
    {
        public readonly string Pattern, TotalDigits, FractionDigits, MinInclusive, MaxInclusive, MinExclusive, MaxExclusive, Length, MinLength, MaxLength;
        public PrimitiveRestrictions(string pattern, string totalDigits, string fractionDigits, string minInclusive, string maxInclusive,
            string minExclusive, string maxExclusive, string length, string minLength, string maxLength)
        {
            Pattern = pattern; TotalDigits = totalDigits; FractionDigits = fractionDigits; MinInclusive = minInclusive; MaxInclusive = maxInclusive;
            MinExclusive = minExclusive; MaxExclusive = maxExclusive; Length = length; MinLength = minLength; MaxLength = maxLength;
        }
    }

    public static partial class WhitespaceUtils
    {
        public static string Preserve(string value) { return value; }

        public static string Collapse(string value)
        {
            if (value == null) return null;
            return string.Join(" ", value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public static string Replace(string value)
        {
            return value == null ? null : value.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        internal static string Apply(string value, WhitespaceRule rule)
        {
            return rule == WhitespaceRule.Collapse ? Collapse(value) : rule == WhitespaceRule.Replace ? Replace(value) : value;
        }
    }

    public static partial class Conversions
    {
        public static bool booleanFromString(string value, WhitespaceUtils.WhitespaceRule rule) { return (bool)XmlValues.Parse(typeof(bool), WhitespaceUtils.Apply(value, rule)); }
        public static uint ui4FromString(string value, WhitespaceUtils.WhitespaceRule rule) { return (uint)XmlValues.Parse(typeof(uint), WhitespaceUtils.Apply(value, rule)); }
        public static int i4FromString(string value, WhitespaceUtils.WhitespaceRule rule) { return (int)XmlValues.Parse(typeof(int), WhitespaceUtils.Apply(value, rule)); }
        public static long i8FromString(string value, WhitespaceUtils.WhitespaceRule rule) { return (long)XmlValues.Parse(typeof(long), WhitespaceUtils.Apply(value, rule)); }
        public static double r8FromString(string value, WhitespaceUtils.WhitespaceRule rule) { return (double)XmlValues.Parse(typeof(double), WhitespaceUtils.Apply(value, rule)); }
        public static string stringFromString(string value, WhitespaceUtils.WhitespaceRule rule) { return WhitespaceUtils.Apply(value, rule); }
        public static BigInteger integerFromString(string value, WhitespaceUtils.WhitespaceRule rule) { return (BigInteger)XmlValues.Parse(typeof(BigInteger), WhitespaceUtils.Apply(value, rule)); }
    }

    public static class ClassFactoryHelper
    {
        internal const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>Local name of the element's xsi:type, or "".</summary>
        public static string GetElementType(XmlElement element)
        {
            string t = element.GetAttribute("type", XsiNamespace);
            if (string.IsNullOrEmpty(t)) return "";
            int i = t.IndexOf(':');
            return i < 0 ? t : t.Substring(i + 1);
        }

        public static string GetElementTypeNamespaceUri(XmlElement element)
        {
            string t = element.GetAttribute("type", XsiNamespace);
            if (string.IsNullOrEmpty(t)) return "";
            int i = t.IndexOf(':');
            return element.GetNamespaceOfPrefix(i < 0 ? "" : t.Substring(0, i)) ?? "";
        }

        public static string GetElementType(XElement element)
        {
            XAttribute a = element.Attribute(XName.Get("type", XsiNamespace));
            if (a == null || a.Value == "") return "";
            int i = a.Value.IndexOf(':');
            return i < 0 ? a.Value : a.Value.Substring(i + 1);
        }

        public static string GetElementTypeNamespaceUri(XElement element)
        {
            XAttribute a = element.Attribute(XName.Get("type", XsiNamespace));
            if (a == null || a.Value == "") return "";
            int i = a.Value.IndexOf(':');
            XNamespace ns = i < 0 ? element.GetDefaultNamespace() : element.GetNamespaceOfPrefix(a.Value.Substring(0, i));
            return ns == null ? "" : ns.NamespaceName;
        }

        /// <summary>Creates the class mapped to (namespace, name), or null when there is none.</summary>
        public static XmlObjectBase CreateObject(Dictionary<string, Dictionary<string, Type>> nsMap, string name, string ns, XmlSerializationContext context)
        {
            Dictionary<string, Type> map;
            Type t;
            if (nsMap == null || !nsMap.TryGetValue(ns ?? "", out map) || !map.TryGetValue(name, out t)) return null;
            return (XmlObjectBase)Activator.CreateInstance(t);
        }
    }

    /// <summary>An XmlDocument whose elements are LtXmlElements and which also offers the XDocument-style Root.</summary>
    public class LtXmlDocument : XmlDocument
    {
        public override XmlElement CreateElement(string prefix, string localName, string namespaceURI)
        {
            return new LtXmlElement(prefix, localName, namespaceURI, this);
        }

        public XElement Root { get { return DocumentElement == null ? null : XmlSerializer.ToXElement(DocumentElement); } }

        public static implicit operator XDocument(LtXmlDocument doc)
        {
            return doc == null ? null : new XDocument(doc.Root);
        }

        internal static LtXmlDocument Parse(Func<LtXmlDocument> load)
        {
            try { return load(); }
            catch (XmlException e) { throw new LtException("The XML could not be read: " + e.Message, e); }
        }
    }

    /// <summary>An XmlElement that converts to an XElement, for the .NET and the Silverlight form of ToXmlElement().</summary>
    public class LtXmlElement : XmlElement
    {
        protected internal LtXmlElement(string prefix, string localName, string namespaceURI, XmlDocument doc)
            : base(prefix, localName, namespaceURI, doc) { }

        public static implicit operator XElement(LtXmlElement element)
        {
            return element == null ? null : XmlSerializer.ToXElement(element);
        }
    }

    /// <summary>An xs:any element, kept as it was read.</summary>
    public class Element : System.ICloneable
    {
        public XElement Xml { get; set; }
        public Element() { }
        public Element(XElement xml) { Xml = xml; }
        public string Namespace { get { return Xml == null ? "" : Xml.Name.NamespaceName; } }
        public object Clone() { return new Element(Xml == null ? null : new XElement(Xml)); }
    }

    /// <summary>xs:integer.</summary>
    public class BigInteger : IComparable
    {
        private readonly System.Numerics.BigInteger _value;
        public BigInteger() { }
        public BigInteger(long value) { _value = value; }
        public BigInteger(string value) { _value = System.Numerics.BigInteger.Parse(value.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture); }
        private BigInteger(System.Numerics.BigInteger value) { _value = value; }

        public static implicit operator BigInteger(int value) { return new BigInteger(value); }
        public static implicit operator BigInteger(long value) { return new BigInteger(value); }
        public static explicit operator int(BigInteger value) { return value.IntValue(); }
        public static explicit operator long(BigInteger value) { return value.LongValue(); }

        public int IntValue() { return (int)_value; }
        public long LongValue() { return (long)_value; }
        public override string ToString() { return _value.ToString(CultureInfo.InvariantCulture); }
        public override bool Equals(object obj) { return obj is BigInteger && ((BigInteger)obj)._value == _value; }
        public override int GetHashCode() { return _value.GetHashCode(); }
        public int CompareTo(object obj) { return _value.CompareTo(((BigInteger)obj)._value); }
    }
}

// Sub-namespaces that files only import: each needs one public type to exist in metadata.
namespace LiquidTechnologies.Runtime.Net40.Xml { public static class XmlNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.SchemaInfo { public static class SchemaInfoNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.FacetValidators { public static class FacetValidatorsNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.XPath { public static class XPathNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.Schema { public static class SchemaNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.Utils { public static class UtilsNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.ValidationRules { public static class ValidationRulesNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.Validation { public static class ValidationNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.Validator { public static class ValidatorNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.Xsd { public static class XsdNamespaceMarker { } }
namespace LiquidTechnologies.Runtime.Net40.ErrorHandling { public static class LicenseManager { } }
namespace LiquidTechnologies.Runtime.Net40
{
    // targets of aliases (`using Helpers = ...Helpers;` etc.) that nothing dereferences
    public static class Helpers { }
    public static class StrCollRes { }
    public static class ExtendedXmlSerializer { }
    public static class ExtendedXmlDeserializer { }
}
