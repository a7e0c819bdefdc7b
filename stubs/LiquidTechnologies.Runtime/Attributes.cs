// Stand-in for the Liquid XML runtime: the attributes the generated classes carry. The generator wrote them in many
// positional shapes (with or without validity flag, short forms, casts) and in a named form; each attribute keeps
// its raw arguments and the runtime reads them by kind (first two strings = name, namespace; a Type; method names).
using System;

namespace LiquidTechnologies.Runtime.Net40
{
    public abstract class LtInfoAttribute : Attribute
    {
        internal readonly object[] Args;
        protected LtInfoAttribute(object[] args) { Args = args ?? new object[] { null }; }

        public string pXmlAttributeName { get; set; }
        public string pXmlAttributeNamespace { get; set; }
        public string pXmlElementName { get; set; }
        public string pXmlElementNamespace { get; set; }
        public string pValidityFlag { get; set; }
        public string pMin { get; set; }
        public string pMax { get; set; }
        public string pDefaultValue { get; set; }
        public string pVersion { get; set; }
        public string pDeprecated { get; set; }
        public string pConstCType { get; set; }
        public string pConstValue { get; set; }
        public string pSetMethodName { get; set; }
        public Conversions.ConversionType pAttributeConversion { get; set; }
        public Conversions.ConversionType pElementConversion { get; set; }
        public WhitespaceUtils.WhitespaceRule pAttributeWhitespaceRule { get; set; }
        public WhitespaceUtils.WhitespaceRule pElementWhitespaceRule { get; set; }
        public XmlObjectBase.XmlElementType pXmlElementType { get; set; }
        public Type pType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class XmlObjectInfoAttribute : Attribute
    {
        internal readonly object[] Args;
        public XmlObjectInfoAttribute(params object[] args) { Args = args ?? new object[] { null }; }
        public XmlObjectBase.XmlElementGroupType pXmlElementGroup { get; set; }
        public XmlObjectBase.XmlElementType pXmlEnclosingGroup { get; set; }
        public string pElementName { get; set; }
        public string pElementNamespace { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)] public class AttributeInfoPrimitiveAttribute : LtInfoAttribute { public AttributeInfoPrimitiveAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class AttributeInfoEnumAttribute : LtInfoAttribute { public AttributeInfoEnumAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqPrimMndAttribute : LtInfoAttribute { public ElementInfoSeqPrimMndAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqPrimOptAttribute : LtInfoAttribute { public ElementInfoSeqPrimOptAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqPrimColAttribute : LtInfoAttribute { public ElementInfoSeqPrimColAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqClsMndAttribute : LtInfoAttribute { public ElementInfoSeqClsMndAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqClsOptAttribute : LtInfoAttribute { public ElementInfoSeqClsOptAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqClsColAttribute : LtInfoAttribute { public ElementInfoSeqClsColAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoAllClsMndAttribute : LtInfoAttribute { public ElementInfoAllClsMndAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoAllClsOptAttribute : LtInfoAttribute { public ElementInfoAllClsOptAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoChoiceClsOptAttribute : LtInfoAttribute { public ElementInfoChoiceClsOptAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoChoiceAbsClsOptAttribute : LtInfoAttribute { public ElementInfoChoiceAbsClsOptAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqAbsClsOptAttribute : LtInfoAttribute { public ElementInfoSeqAbsClsOptAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqEnumMndAttribute : LtInfoAttribute { public ElementInfoSeqEnumMndAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqEnumOptAttribute : LtInfoAttribute { public ElementInfoSeqEnumOptAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqEnumColAttribute : LtInfoAttribute { public ElementInfoSeqEnumColAttribute(params object[] args) : base(args) { } }
    [AttributeUsage(AttributeTargets.Property)] public class ElementInfoSeqUntpdOptAttribute : LtInfoAttribute { public ElementInfoSeqUntpdOptAttribute(params object[] args) : base(args) { } }
}
