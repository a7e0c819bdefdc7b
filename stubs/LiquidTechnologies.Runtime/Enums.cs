// Stand-in for the Liquid XML runtime: its enums, with every member spelling that the generated files use.
// The runtime converts by the CLR property type, so the members only group into a few values;
// the numbers the files cast (ConversionType 0/5/9/23/24, WhitespaceRule 1/3) keep their meaning.
namespace LiquidTechnologies.Runtime.Net40
{
    public static partial class Conversions
    {
        public enum ConversionType
        {
            // none / simple content
            None = 0, AnyType = 0, CONV_NONE = 0, ConversionType_None = 0, ConvTypeNone = 0, CT_NO_COV = 0, ctNone = 0, Default = 0,
            Element = 0, Empty = 0, eNone = 0, eObject = 0, InvalidType = 0, NONE = 0, none = 0, NoneType = 0, Normal = 0,
            NotSpecified = 0, Null = 0, PrimNone = 0, type_none = 0, Unknown = 0, UNKNOWN_TYPE = 0, Unspecified = 0, Utf8 = 0,
            vtByteArray = 0, XmlNone = 0,
            // double
            Double = 1, _Double = 1, CLS_PRIM_r8 = 1, ConvTypeFloat = 1, dbl = 1, eDouble = 1, enumcvDOUBLE = 1, Real64 = 1,
            T_f64 = 1, type_double = 1, type_r8 = 1, XmlDecimal = 1, XS_DOUBLE = 1,
            // long
            Long = 2, I8 = 2, STR_XMLLONG = 2, type_i8 = 2, xsinteger = 2,
            // float
            single = 3, FLOAT_TYPE = 3,
            // date / time
            DateTime = 4, Date = 4, exs_dateTime = 4, XMLDATETIME = 4, dateTime = 4, type_dateTime = 4,
            // int
            Int32 = 5, ConvTypeKInt = 5, CT_I4 = 5, eInt32 = 5, I4 = 5, Int = 5, int32 = 5, INT32_TYPE = 5, Int32Type = 5,
            Integer = 5, STR_XMLINT = 5, type_i4 = 5, type_int = 5, vtI4 = 5, XmlInt = 5, XS_INT = 5, xsiint = 5, XsInt = 5,
            // xs:integer
            BigInteger = 6, _Integer = 6, integer = 6, XmlInteger = 6,
            // byte
            UChar = 7,
            // uint
            UI4 = 9, CLS_PRIM_ui4 = 9, CONV_UI4 = 9, CT_U4 = 9, ctUnsignedInt = 9, enumcvU4 = 9, eui4 = 9, M_UnsignedInt = 9,
            NonNegativeIntegerType = 9, T_ui4 = 9, type_ui4 = 9, type_unsignedInt = 9, U4 = 9, Ui4 = 9, ui4 = 9, Uint = 9,
            UInt32 = 9, UINT32 = 9, UInt4 = 9, UInteger = 9, UnsignedInt = 9, UnsignedInt32 = 9, vtUI4 = 9, XmlUnsignedInt = 9,
            XS_UNSIGNEDINT = 9, Xsd_unsignedInt = 9, XsUnsignedInt = 9,
            // string
            String = 23, @string = 23, AsciiString = 23, CDataType = 23, CLS_PRIM_token = 23, ClsString = 23, CONV_STRING = 23,
            ConvTypeString = 23, ctString = 23, enumcvSTRING = 23, eString = 23, Id = 23, Ignore = 23, istring = 23,
            M_String = 23, SoapString = 23, SString = 23, STR_XMLSTRING = 23, STRING = 23, string_ = 23, STRING_TYPE = 23,
            stringConversion = 23, StringType = 23, StringUTF16 = 23, StringValue = 23, T_xs_central_string = 23, Token = 23,
            type_anyURI = 23, type_string = 23, Unset = 23, VisibleString = 23, vtString = 23, XmlSimpleType = 23,
            XmlString = 23, XS_STRING = 23, Xsd_string = 23, XsString = 23,
            // bool
            Boolean = 24, Bool = 24, boolean = 24, BOOLEAN = 24, BooleanType = 24, CLS_PRIM_b = 24, ConvTypeBoolean = 24,
            CT_BOOL = 24, ctBool = 24, eboolean = 24, eBoolean = 24, enumcvBOOLEAN = 24, M_Boolean = 24, SoapBoolean = 24,
            STR_XMLBOOLEAN = 24, type_boolean = 24, vtBool = 24, XmlBoolean = 24, XS_BOOLEAN = 24, xsboolean = 24,
            XsBoolean = 24, Xsd_boolean = 24,
        }
    }

    public static partial class WhitespaceUtils
    {
        public enum WhitespaceRule
        {
            Unspecified = 0,
            Preserve = 1, preserve = 1, PRESERVE = 1, ePreserve = 1, LTWS_preserve = 1, M_Preserve = 1, preserveWhiteSpace = 1,
            PreserveWhitespace = 1, PROCESS_PRESERVE = 1, WHITESPACE_PRESERVE = 1, WhitespacePreserve = 1,
            WHITESPACEVALIDATION_PRESERVE = 1, WSR_PRESERVE = 1,
            Replace = 2,
            Collapse = 3, _Collapse = 3, collapse = 3, COLLAPSE = 3, CollapseWhitespace = 3, eCollapse = 3, LTWS_collapse = 3,
            M_Collapse = 3, PROCESS_COLLAPSE = 3, removeWhitespace = 3, Trim = 3, WHITESPACE_COLLAPSE = 3, WhitespaceCollapse = 3,
            WhitespaceRule_CollapseWhitespace = 3, WhitespaceRule_CollapseWhitespaceAndTrim = 3,
            WHITESPACEVALIDATION_COLLAPSE = 3, WS_COLLAPSE = 3, WSR_REMOVEALL = 3,
        }
    }

    public abstract partial class XmlObjectBase
    {
        /// <summary>Group of the class's children; only Choice (1) and All (2) differ from a sequence.</summary>
        public enum XmlElementGroupType
        {
            Sequence = 0, _None = 0, Attribute = 0, ctSEQUENCE = 0, DefaultNamespace = 0, eDefault = 0, eg_element = 0,
            Element = 0, element = 0, ELEMENT_SEQUENCE = 0, ElementAsRef = 0, ElementBase = 0, ElementDefinition = 0,
            ElementGroupTypeNas = 0, EltClass = 0, enumSEQUENCE = 0, General = 0, GenericType = 0, Group = 0, InSequence = 0,
            InvalidType = 0, LgSequence = 0, LtNone = 0, NO_GROUP = 0, NOGROUP = 0, None = 0, NONE = 0, NORMAL = 0,
            NoSubstitutionGroup = 0, NotAGroup = 0, NotGrouped = 0, SeqCls = 0, SEQUENCE = 0, SequenceElementGroup = 0,
            Single = 0, ST_NORMAL = 0, XmlELEMENT_LOCAL = 0, XmlElementGroupSequence = 0, XmlElementGroupType_None = 0,
            XmlElementGroupType_Sequence = 0, XMLElementTypeElementOnly = 0, XsdObject = 0, XsdSequence = 0,
            Choice = 1, ONE_OF = 1, OneOf = 1, XmlELEMENT_CHOICE = 1,
            All = 2,
        }

        /// <summary>Kind of element; only the pseudo-element spellings (1) matter to the runtime.</summary>
        public enum XmlElementType
        {
            Element = 0, _None = 0, ChildElement = 0, Choice = 0, CHOICE_COMPONENT = 0, CLASS = 0, Class = 0, ClassElement = 0,
            ClassElementType = 0, CLS = 0, Complex = 0, COMPLEX_TYPE = 0, ComplexObject = 0, ComplexType = 0,
            CompositorSequence = 0, CONTAINER = 0, ctELEMENT = 0, Default = 0, DynamicElement = 0, ELEMENT = 0,
            Element_qualified = 0, ElementOnly = 0, ELT_NORMAL = 0, EntityType = 0, enumMANDATORY = 0, eOptional = 0,
            et_global_element = 0, General = 0, Local = 0, LocalElement = 0, LtNone = 0, NoElementValuePresence = 0, None = 0,
            Normal = 0, NotAType = 0, NotNil = 0, Object = 0, Primitive = 0, ReferenceType = 0, Sequence = 0, Tag = 0,
            XET_COMPLEX_TYPE = 0, XmlCLS_REQ = 0, XmlComplex = 0, XmlElementType_None = 0, XmlElementType_Role = 0,
            XmlElementTypeClass = 0, XMLElementTypeComplex = 0, XmlObject = 0,
            PseudoElement = 1, PSEUDO_ELEMENT = 1, Anonymous = 1, XmlCLS_OPT = 1,
        }
    }

    public enum SchemaType { XSD = 0, XmlSchema = 0, _Xsd = 0, XDR = 1 }

    public enum EOLType { LF = 0, CRLF = 1, CR = 2 }
}
