// Stand-in for the Liquid XML runtime: reads and writes generated classes by reflection over their attributes,
// in property declaration order. Values are converted by the CLR property type; enums through the generated
// Enumerations.XFromString/XToString; abstract slots through the generated ClassFactory.IXCreateObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace LiquidTechnologies.Runtime.Net40
{
    internal enum MemberKind { Attribute, Primitive, Enum, Class, Abstract, Collection, Any }

    internal sealed class MemberInfo
    {
        public MemberKind Kind;
        public PropertyInfo Property;
        public string Name, Namespace;
        public PropertyInfo Validity;
        public Type Helper;          // enum class, class factory, or child class
        public string FromMethod, ToMethod;
        public XName XName { get { return XName.Get(Name, Namespace ?? ""); } }
    }

    internal sealed class ClassInfo
    {
        public Type Type;
        public string ElementName, Namespace;
        public bool IsPseudo, IsPolymorphic, IsChoice;
        public PropertyInfo PrimitiveValue;
        public List<MemberInfo> Members = new List<MemberInfo>();
        public MemberInfo Any;

        private static readonly Dictionary<Type, ClassInfo> Cache = new Dictionary<Type, ClassInfo>();

        public static ClassInfo Get(Type type)
        {
            lock (Cache)
            {
                ClassInfo ci;
                if (!Cache.TryGetValue(type, out ci)) Cache[type] = ci = Build(type);
                return ci;
            }
        }

        private static ClassInfo Build(Type type)
        {
            ClassInfo ci = new ClassInfo { Type = type };
            XmlObjectInfoAttribute oi = (XmlObjectInfoAttribute)type.GetCustomAttributes(typeof(XmlObjectInfoAttribute), false).FirstOrDefault();
            if (oi != null)
            {
                string[] strings = oi.Args.OfType<string>().ToArray();
                bool[] bools = oi.Args.OfType<bool>().ToArray();
                ci.ElementName = oi.pElementName ?? (strings.Length > 0 ? strings[0] : null);
                ci.Namespace = oi.pElementNamespace ?? (strings.Length > 1 ? strings[1] : null);
                bool ownTag = bools.Length < 1 || bools[0];
                ci.IsPolymorphic = bools.Length > 1 && bools[1];
                ci.IsChoice = oi.pXmlElementGroup == XmlObjectBase.XmlElementGroupType.Choice
                    || oi.Args.OfType<XmlObjectBase.XmlElementGroupType>().Any(g => g == XmlObjectBase.XmlElementGroupType.Choice);
                ci.IsPseudo = !ownTag && (ci.IsChoice || oi.Args.OfType<XmlObjectBase.XmlElementType>().Any(t => t == XmlObjectBase.XmlElementType.PseudoElement));
            }
            List<Type> chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(XmlObjectBase); t = t.BaseType) chain.Insert(0, t);
            foreach (Type t in chain)
            {
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).OrderBy(p => p.MetadataToken))
                {
                    Attribute a = p.GetCustomAttributes(false).OfType<Attribute>().FirstOrDefault(x => x is LtInfoAttribute);
                    if (a == null)
                    {
                        if (p.Name == "PrimitiveValue" && p.PropertyType == typeof(string)) ci.PrimitiveValue = p;
                        continue;
                    }
                    MemberInfo m = BuildMember(type, p, (LtInfoAttribute)a);
                    if (m.Kind == MemberKind.Any) ci.Any = m; else ci.Members.Add(m);
                }
            }
            return ci;
        }

        private static MemberInfo BuildMember(Type owner, PropertyInfo p, LtInfoAttribute a)
        {
            string an = a.GetType().Name;
            MemberInfo m = new MemberInfo { Property = p };
            object[] args = a.Args;
            m.Name = a.pXmlAttributeName ?? a.pXmlElementName ?? (args.Length > 0 ? args[0] as string : null);
            m.Namespace = a.pXmlAttributeNamespace ?? a.pXmlElementNamespace ?? (args.Length > 1 ? args[1] as string : null) ?? "";
            string validity = a.pValidityFlag;
            int typeIndex = -1;
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i] is Type && typeIndex < 0) { typeIndex = i; m.Helper = (Type)args[i]; }
                string s = args[i] as string;
                if (s == null || s == "") continue;
                if (validity == null && typeIndex < 0)
                {
                    PropertyInfo vp = owner.GetProperty(s, BindingFlags.Public | BindingFlags.Instance);
                    if (vp != null && vp.PropertyType == typeof(bool)) { validity = s; continue; }
                }
                if (typeIndex >= 0 && m.Helper.GetMethod(s, BindingFlags.Public | BindingFlags.Static) != null)
                {
                    if (m.FromMethod == null) m.FromMethod = s; else if (m.ToMethod == null) m.ToMethod = s;
                }
            }
            if (a.pType != null) m.Helper = a.pType;
            if (validity != null) m.Validity = owner.GetProperty(validity, BindingFlags.Public | BindingFlags.Instance);

            if (an.StartsWith("AttributeInfo")) m.Kind = an.Contains("Enum") ? MemberKind.Enum : MemberKind.Attribute;
            else if (an.Contains("Untpd")) m.Kind = MemberKind.Any;
            else if (typeof(ILtCollection).IsAssignableFrom(p.PropertyType) || an.Contains("Col")) m.Kind = MemberKind.Collection;
            else if (an.Contains("Abs")) m.Kind = MemberKind.Abstract;
            else if (an.Contains("Enum")) m.Kind = MemberKind.Enum;
            else if (an.Contains("Cls")) m.Kind = MemberKind.Class;
            else m.Kind = MemberKind.Primitive;
            if (m.Kind == MemberKind.Class && (m.Helper == null || !typeof(XmlObjectBase).IsAssignableFrom(m.Helper))) m.Helper = p.PropertyType;
            return m;
        }

        public bool IsAttribute(MemberInfo m) { return m.Kind == MemberKind.Attribute || (m.Kind == MemberKind.Enum && IsAttributeEnum(m)); }
        private static bool IsAttributeEnum(MemberInfo m)
        {
            return m.Property.GetCustomAttributes(typeof(AttributeInfoEnumAttribute), false).Length > 0;
        }

        /// <summary>Can an element of this name be read into this (pseudo) class, directly or in a nested group?</summary>
        public bool Accepts(XName name)
        {
            foreach (MemberInfo m in Members)
            {
                if (IsAttribute(m)) continue;
                if (m.XName == name) return true;
                Type pt = PseudoType(m);
                if (pt != null && Get(pt).Accepts(name)) return true;
            }
            return Any != null;
        }

        /// <summary>The item class of a member whose class has no tag of its own, else null.</summary>
        public static Type PseudoType(MemberInfo m)
        {
            Type t = null;
            if (m.Kind == MemberKind.Class) t = m.Helper;
            else if (m.Kind == MemberKind.Collection && typeof(XmlObjectBase).IsAssignableFrom(CollectionItemType(m.Property.PropertyType)))
                t = CollectionItemType(m.Property.PropertyType);
            return t != null && Get(t).IsPseudo ? t : null;
        }

        public static Type CollectionItemType(Type collectionType)
        {
            for (Type t = collectionType; t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(XmlTemplatedCollectionBase<>)) return t.GetGenericArguments()[0];
            return typeof(object);
        }
    }

    internal static class XmlValues
    {
        public static object Parse(Type type, string text)
        {
            try
            {
                if (type == typeof(string)) return text;
                string t = WhitespaceUtils.Collapse(text);
                if (type == typeof(bool))
                {
                    if (t == "true" || t == "1") return true;
                    if (t == "false" || t == "0") return false;
                    throw new FormatException();
                }
                if (type == typeof(int)) return XmlConvert.ToInt32(t);
                if (type == typeof(uint)) return XmlConvert.ToUInt32(t);
                if (type == typeof(long)) return XmlConvert.ToInt64(t);
                if (type == typeof(ulong)) return XmlConvert.ToUInt64(t);
                if (type == typeof(short)) return XmlConvert.ToInt16(t);
                if (type == typeof(ushort)) return XmlConvert.ToUInt16(t);
                if (type == typeof(byte)) return XmlConvert.ToByte(t);
                if (type == typeof(sbyte)) return XmlConvert.ToSByte(t);
                if (type == typeof(double)) return XmlConvert.ToDouble(t);
                if (type == typeof(float)) return XmlConvert.ToSingle(t);
                if (type == typeof(decimal)) return XmlConvert.ToDecimal(t);
                if (type == typeof(BigInteger)) return new BigInteger(t);
                if (type == typeof(XmlDateTime)) { XmlDateTime d = new XmlDateTime(); d.ParseXSDDateTime(t); return d; }
                if (type == typeof(byte[])) return Convert.FromBase64String(t);
                if (type.IsEnum) return Enum.Parse(type, t);
            }
            catch (LtException) { throw; }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
            {
                throw new LtInvalidValueException("The value [" + text + "] is not a valid " + type.Name, e);
            }
            throw new LtInvalidValueException("Values of type " + type.Name + " are not supported");
        }

        public static string Format(object value)
        {
            if (value == null) return null;
            if (value is string) return (string)value;
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is double) return XmlConvert.ToString((double)value);
            if (value is float) return XmlConvert.ToString((float)value);
            if (value is decimal) return XmlConvert.ToString((decimal)value);
            if (value is byte[]) return Convert.ToBase64String((byte[])value);
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        public static object EnumFromString(Type helper, string method, string text)
        {
            MethodInfo mi = helper.GetMethod(method, BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
            try { return mi.Invoke(null, new object[] { text }); }
            catch (TargetInvocationException e) { throw e.InnerException is LtException ? e.InnerException : new LtInvalidValueException(e.InnerException.Message, e.InnerException); }
        }

        public static string EnumToString(Type helper, string method, object value)
        {
            MethodInfo mi = helper.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .First(x => x.Name == method && x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType == value.GetType());
            try { return (string)mi.Invoke(null, new[] { value }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
    }

    internal static class XmlSerializer
    {
        #region DOM conversions
        public static XElement ParseRoot(Func<XDocument> load)
        {
            try { return load().Root; }
            catch (XmlException e) { throw new LtException("The XML could not be read: " + e.Message, e); }
        }

        public static XElement ToXElement(XmlNode node)
        {
            using (XmlNodeReader r = new XmlNodeReader(node)) return XElement.Load(r);
        }

        public static LtXmlElement ToXmlElement(XElement element)
        {
            LtXmlDocument doc = new LtXmlDocument();
            using (XmlReader r = element.CreateReader()) doc.Load(r);
            return (LtXmlElement)doc.DocumentElement;
        }
        #endregion

        #region reading
        private sealed class ReadState
        {
            public readonly HashSet<MemberInfo> Filled = new HashSet<MemberInfo>();
            public readonly Dictionary<MemberInfo, XmlObjectBase> Group = new Dictionary<MemberInfo, XmlObjectBase>();
            public readonly Dictionary<XmlObjectBase, ReadState> GroupStates = new Dictionary<XmlObjectBase, ReadState>();
        }

        public static void Read(XmlObjectBase obj, XElement element, XmlSerializationContext context)
        {
            if (element == null) throw new LtException("There is no element to read");
            obj.InitInternal();
            obj.ElementNameInternal = element.Name.LocalName;
            ReadContent(obj, element, context);
        }

        private static void ReadContent(XmlObjectBase obj, XElement element, XmlSerializationContext context)
        {
            ClassInfo ci = ClassInfo.Get(obj.GetType());
            foreach (XAttribute a in element.Attributes())
            {
                if (a.IsNamespaceDeclaration || a.Name.NamespaceName == ClassFactoryHelper.XsiNamespace) continue;
                MemberInfo m = ci.Members.FirstOrDefault(x => ci.IsAttribute(x) && x.XName == a.Name);
                if (m == null)
                {
                    if (context.IgnoreUnknownAttributes) continue;
                    throw new LtException("Unexpected attribute " + a.Name + " in element " + element.Name);
                }
                object v = m.Kind == MemberKind.Enum ? XmlValues.EnumFromString(m.Helper, m.FromMethod, a.Value) : XmlValues.Parse(m.Property.PropertyType, a.Value);
                m.Property.SetValue(obj, v, null);
            }
            if (ci.PrimitiveValue != null)
                ci.PrimitiveValue.SetValue(obj, string.Concat(element.Nodes().OfType<XText>().Select(t => t.Value)), null);
            ReadState state = new ReadState();
            foreach (XElement child in element.Elements())
            {
                if (!ReadChild(obj, ci, state, child, context))
                {
                    if (context.IgnoreUnknownElements) continue;
                    throw new LtException("Unexpected element " + child.Name + " in element " + element.Name);
                }
            }
        }

        private static bool ReadChild(XmlObjectBase obj, ClassInfo ci, ReadState state, XElement child, XmlSerializationContext context)
        {
            foreach (MemberInfo m in ci.Members)
            {
                if (ci.IsAttribute(m) || m.XName != child.Name || ClassInfo.PseudoType(m) != null) continue;
                if (m.Kind != MemberKind.Collection && state.Filled.Contains(m)) continue;
                ReadMember(obj, m, child, context);
                state.Filled.Add(m);
                return true;
            }
            foreach (MemberInfo m in ci.Members)
            {
                Type pt = ClassInfo.PseudoType(m);
                if (pt == null || !ClassInfo.Get(pt).Accepts(child.Name)) continue;
                XmlObjectBase group;
                state.Group.TryGetValue(m, out group);
                ClassInfo gi = ClassInfo.Get(pt);
                ReadState gs = group == null ? null : GroupState(state, group);
                if (group == null || !TryGroup(group, gi, gs, child, context, true))
                {
                    if (group != null && m.Kind != MemberKind.Collection) continue;
                    group = Create(pt, m.Kind == MemberKind.Collection ? ((ILtCollection)m.Property.GetValue(obj, null)).ElementName : m.Name);
                    if (m.Kind == MemberKind.Collection) ((ILtCollection)m.Property.GetValue(obj, null)).AddItem(group);
                    else m.Property.SetValue(obj, group, null);
                    state.Group[m] = group;
                    gs = GroupState(state, group);
                    TryGroup(group, gi, gs, child, context, false);
                }
                state.Filled.Add(m);
                return true;
            }
            if (ci.Any != null)
            {
                ci.Any.Property.SetValue(obj, new Element(new XElement(child)), null);
                return true;
            }
            return false;
        }

        private static ReadState GroupState(ReadState parent, XmlObjectBase group)
        {
            ReadState s;
            if (!parent.GroupStates.TryGetValue(group, out s)) parent.GroupStates[group] = s = new ReadState();
            return s;
        }

        private static bool TryGroup(XmlObjectBase group, ClassInfo gi, ReadState gs, XElement child, XmlSerializationContext context, bool onlyIfFree)
        {
            if (onlyIfFree)
            {
                if (gi.Members.Any(m => m.XName == child.Name && m.Kind != MemberKind.Collection && gs.Filled.Contains(m))) return false;
                // an item of a choice group holds one choice: a child for another member starts the next item
                if (gi.IsChoice && gs.Filled.Count > 0 && !gi.Members.Any(m => gs.Filled.Contains(m) && Continues(m, child.Name))) return false;
            }
            return ReadChild(group, gi, gs, child, context);
        }

        private static bool Continues(MemberInfo m, XName name)
        {
            Type pt = ClassInfo.PseudoType(m);
            return pt != null ? ClassInfo.Get(pt).Accepts(name) : m.Kind == MemberKind.Collection && m.XName == name;
        }

        private static XmlObjectBase Create(Type type, string elementName)
        {
            ConstructorInfo c = type.GetConstructor(new[] { typeof(string) });
            XmlObjectBase o = c != null ? (XmlObjectBase)c.Invoke(new object[] { elementName }) : (XmlObjectBase)Activator.CreateInstance(type);
            o.ElementNameInternal = elementName;
            return o;
        }

        private static XmlObjectBase CreateAbstract(Type factory, string method, XElement element, XmlSerializationContext context)
        {
            MethodInfo mi = factory.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.NonPublic)
                .First(x => x.Name == method && x.GetParameters().Length == 2);
            object arg = mi.GetParameters()[0].ParameterType.IsAssignableFrom(typeof(XElement)) ? (object)element : ToXmlElement(element);
            object o;
            try { o = mi.Invoke(null, new[] { arg, context }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            XmlObjectBase b = o == null ? null : ((XmlObjectInterface)o).GetBase();
            if (b == null) throw new LtException("No class can load the element " + element.Name + " (xsi:type '" + ClassFactoryHelper.GetElementType(element) + "')");
            return b;
        }

        private static void ReadMember(XmlObjectBase obj, MemberInfo m, XElement child, XmlSerializationContext context)
        {
            switch (m.Kind)
            {
                case MemberKind.Primitive:
                    m.Property.SetValue(obj, XmlValues.Parse(m.Property.PropertyType, child.Value), null);
                    break;
                case MemberKind.Enum:
                    m.Property.SetValue(obj, XmlValues.EnumFromString(m.Helper, m.FromMethod, child.Value), null);
                    break;
                case MemberKind.Class:
                    {
                        XmlObjectBase o = Create(m.Helper, m.Name);
                        Read(o, child, context);
                        m.Property.SetValue(obj, o, null);
                        break;
                    }
                case MemberKind.Abstract:
                    {
                        XmlObjectBase o = CreateAbstract(m.Helper, m.FromMethod, child, context);
                        Read(o, child, context);
                        m.Property.SetValue(obj, o, null);
                        break;
                    }
                case MemberKind.Collection:
                    {
                        ILtCollection col = (ILtCollection)m.Property.GetValue(obj, null);
                        switch (col.Kind)
                        {
                            case CollectionKind.Values: col.AddItem(XmlValues.Parse(col.ItemType, child.Value)); break;
                            case CollectionKind.Enums: col.AddItem(XmlValues.EnumFromString(col.HelperType, col.FromMethod, child.Value)); break;
                            case CollectionKind.Abstract:
                                {
                                    XmlObjectBase o = CreateAbstract(col.HelperType, col.FromMethod, child, context);
                                    Read(o, child, context);
                                    col.AddItem(o);
                                    break;
                                }
                            default:
                                {
                                    XmlObjectBase o = Create(col.ItemType, child.Name.LocalName);
                                    Read(o, child, context);
                                    col.AddItem(o);
                                    break;
                                }
                        }
                        break;
                    }
            }
        }
        #endregion

        #region writing
        public static XElement Write(XmlObjectBase obj, XmlSerializationContext context)
        {
            ClassInfo ci = ClassInfo.Get(obj.GetType());
            string name = obj.ElementNameInternal ?? ci.ElementName;
            XElement e = new XElement(XName.Get(name, ci.Namespace ?? obj.TargetNamespaceInternal ?? ""));
            if (ci.IsPolymorphic && ci.ElementName != null && ci.ElementName != name) AddXsiType(e, ci);
            WriteContent(obj, ci, e, context);
            DeclareAliases(e, context);
            return e;
        }

        private static XElement WriteChild(XmlObjectBase obj, string name, string ns, bool xsiType, XmlSerializationContext context)
        {
            ClassInfo ci = ClassInfo.Get(obj.GetType());
            XElement e = new XElement(XName.Get(name, ns ?? ""));
            if (xsiType) AddXsiType(e, ci);
            WriteContent(obj, ci, e, context);
            return e;
        }

        private static void AddXsiType(XElement e, ClassInfo ci)
        {
            string ns = ci.Namespace ?? "";
            e.Add(new XAttribute(XName.Get("type", ClassFactoryHelper.XsiNamespace), ns == "" ? ci.ElementName : "{" + ns + "}" + ci.ElementName));
        }

        private static void WriteContent(XmlObjectBase obj, ClassInfo ci, XElement e, XmlSerializationContext context)
        {
            foreach (MemberInfo m in ci.Members)
            {
                if (m.Validity != null && !(bool)m.Validity.GetValue(obj, null)) continue;
                object v = m.Property.GetValue(obj, null);
                if (v == null) continue;
                if (ci.IsAttribute(m))
                {
                    e.Add(new XAttribute(m.XName, m.Kind == MemberKind.Enum ? XmlValues.EnumToString(m.Helper, m.ToMethod, v) : XmlValues.Format(v)));
                    continue;
                }
                Type pt = ClassInfo.PseudoType(m);
                switch (m.Kind)
                {
                    case MemberKind.Primitive: e.Add(new XElement(m.XName, XmlValues.Format(v))); break;
                    case MemberKind.Enum: e.Add(new XElement(m.XName, XmlValues.EnumToString(m.Helper, m.ToMethod, v))); break;
                    case MemberKind.Class:
                        if (pt != null) WriteContent((XmlObjectBase)v, ClassInfo.Get(pt), e, context);
                        else e.Add(WriteChild((XmlObjectBase)v, m.Name, m.Namespace, false, context));
                        break;
                    case MemberKind.Abstract:
                        e.Add(WriteChild(((XmlObjectInterface)v).GetBase(), m.Name, m.Namespace, true, context));
                        break;
                    case MemberKind.Collection:
                        {
                            ILtCollection col = (ILtCollection)v;
                            XName itemName = XName.Get(col.ElementName ?? m.Name, col.ElementNamespace ?? m.Namespace);
                            foreach (object item in col.Items)
                            {
                                if (item == null) continue;
                                switch (col.Kind)
                                {
                                    case CollectionKind.Values: e.Add(new XElement(itemName, XmlValues.Format(item))); break;
                                    case CollectionKind.Enums: e.Add(new XElement(itemName, XmlValues.EnumToString(col.HelperType, col.ToMethod, item))); break;
                                    case CollectionKind.Abstract:
                                        e.Add(WriteChild(((XmlObjectInterface)item).GetBase(), itemName.LocalName, itemName.NamespaceName, true, context));
                                        break;
                                    default:
                                        if (pt != null) WriteContent((XmlObjectBase)item, ClassInfo.Get(pt), e, context);
                                        else e.Add(WriteChild((XmlObjectBase)item, itemName.LocalName, itemName.NamespaceName, false, context));
                                        break;
                                }
                            }
                            break;
                        }
                }
            }
            if (ci.Any != null)
            {
                Element any = (Element)ci.Any.Property.GetValue(obj, null);
                if (any != null && any.Xml != null) e.Add(new XElement(any.Xml));
            }
            if (ci.PrimitiveValue != null)
            {
                string text = (string)ci.PrimitiveValue.GetValue(obj, null);
                if (!string.IsNullOrEmpty(text)) e.Add(new XText(text));
            }
        }

        /// <summary>Declares, on the root, the context's prefixes for the namespaces that attributes use (xsi as "xs").</summary>
        private static void DeclareAliases(XElement root, XmlSerializationContext context)
        {
            HashSet<string> used = new HashSet<string>();
            foreach (XElement x in root.DescendantsAndSelf())
            {
                foreach (XAttribute a in x.Attributes())
                {
                    if (a.IsNamespaceDeclaration) continue;
                    if (a.Name.NamespaceName != "") used.Add(a.Name.NamespaceName);
                    if (a.Name.NamespaceName == ClassFactoryHelper.XsiNamespace && a.Name.LocalName == "type" && a.Value.StartsWith("{"))
                        used.Add(a.Value.Substring(1, a.Value.IndexOf('}') - 1));
                }
            }
            foreach (string ns in used.OrderBy(s => s, StringComparer.Ordinal))
            {
                string prefix = Alias(context, ns) ?? Alias(XmlSerializationContext.Default, ns) ?? (ns == ClassFactoryHelper.XsiNamespace ? "xsi" : "ns" + used.ToList().IndexOf(ns));
                root.Add(new XAttribute(XNamespace.Xmlns + prefix, ns));
            }
            // xsi:type values name a QName: write them with the declared prefix
            foreach (XElement x in root.DescendantsAndSelf())
            {
                XAttribute t = x.Attribute(XName.Get("type", ClassFactoryHelper.XsiNamespace));
                if (t == null || !t.Value.StartsWith("{")) continue;
                int i = t.Value.IndexOf('}');
                string p = root.GetPrefixOfNamespace(t.Value.Substring(1, i - 1));
                t.Value = p + ":" + t.Value.Substring(i + 1);
            }
        }

        private static string Alias(XmlSerializationContext context, string ns)
        {
            return context.NamespaceAliases.PrefixOf(ns);
        }

        private static XmlWriterSettings Settings(bool indent, Encoding encoding, EOLType eol)
        {
            return new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                Indent = indent,
                IndentChars = "  ",
                NewLineChars = eol == EOLType.CRLF ? "\r\n" : eol == EOLType.CR ? "\r" : "\n",
                NewLineHandling = NewLineHandling.Entitize,
                Encoding = encoding,
            };
        }

        private static string Body(XmlObjectBase obj, bool header, bool indent, string encodingName, EOLType eol, XmlSerializationContext context)
        {
            XElement e = Write(obj, context ?? XmlSerializationContext.Default);
            XmlWriterSettings s = Settings(indent, Encoding.UTF8, eol);
            StringBuilder sb = new StringBuilder();
            if (header) sb.Append("<?xml version=\"1.0\" encoding=\"" + encodingName + "\"?>").Append(s.NewLineChars);
            using (XmlWriter w = XmlWriter.Create(sb, s)) e.WriteTo(w);
            return sb.ToString();
        }

        public static string ToText(XmlObjectBase obj, bool header, bool indent, string encodingName, EOLType eol, XmlSerializationContext context)
        {
            return Body(obj, header, indent, encodingName, eol, context);
        }

        public static void ToStream(XmlObjectBase obj, Stream target, bool header, bool indent, Encoding encoding, EOLType eol, XmlSerializationContext context)
        {
            encoding = encoding ?? Encoding.UTF8;
            byte[] bytes = encoding.GetBytes(Body(obj, header, indent, encoding.WebName, eol, context));
            target.Write(bytes, 0, bytes.Length);
        }
        #endregion
    }
}
