/*
 * Defines XML-bound data classes for a log format on top of the LiquidTechnologies runtime, plus a
 * one-time step that registers with the runtime and configures its default serialization context.
 * Each data class calls Init from its constructors, and Init writes the static Registration field,
 * so the registration has run before any instance holds data. The four Aed classes each carry a
 * string value attribute, an enumerated unit attribute and element text, and reading an unset
 * attribute throws. AnyLogItemType holds one child chosen from twelve element types, and its
 * setters keep only the most recently assigned child while recording which one was chosen. The
 * collection classes only forward their constructor arguments to the matching runtime collection
 * types.
 */
namespace Zalrevel.UnifiedLogLib
{
    /// <summary>
    /// Holds the one-time runtime setup. Its work happens in the static field initializer, which
    /// type initialization runs the first time the field is touched.
    /// </summary>
    internal class Registration
    {
        /// <summary>
        /// Calls RegisterLicense when the type is initialized. The class has no static constructor,
        /// so C# only guarantees that this runs at or before the first access to this field, and
        /// the Init methods below write to it for that reason. The stored number is not read in
        /// this file: it starts at 1, and every Init overwrites it with 0.
        /// </summary>
        public static int iRegistrationIndicator = RegisterLicense();
        /// <summary>
        /// Registers with the runtime, then sets up the shared default serialization context with
        /// schema type XSD and two namespace prefixes. It returns 1 only so that it can serve as a
        /// field initializer.
        /// </summary>
        private static int RegisterLicense()
        {
            // Passes a licensee name, a schema file name and a key string to the runtime's static
            // Register call. This runs before the context settings below are applied.
            LiquidTechnologies.Runtime.Net40.XmlObjectBase.Register("Zalrevel Medical AS (3 * Developer Edition Concurrent)",
                @"DummyGenerateRoot.xsd",
                "LICENSE-KEY-PLACEHOLDER");

            // Sets the schema type on the Default context, which is shared, so the setting applies
            // to everything serialized through that context and not just to the classes here.
            LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default.SchemaType = LiquidTechnologies.Runtime.Net40.SchemaType.XSD;
            // The ContainsKey guards make the alias setup repeatable. If a mapping already exists
            // under the same prefix, it is kept as it is, and no second Add is attempted.
            if (!LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default.NamespaceAliases.ContainsKey("xs"))
            {
                LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default.NamespaceAliases.Add("xs", "http://www.w3.org/2001/XMLSchema-instance");
            }
            // Applies the same guard to the UnifiedLogLib prefix, which maps to this library's own
            // namespace URI.
            if (!LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default.NamespaceAliases.ContainsKey("UnifiedLogLib"))
            {
                LiquidTechnologies.Runtime.Net40.XmlSerializationContext.Default.NamespaceAliases.Add("UnifiedLogLib", @"http://www.zalrevel.com/UnifiedLogLib");
            }
            // The returned 1 only initializes iRegistrationIndicator, and no code here reads it.
            return 1;
        }
    }
    /// <summary>
    /// A typed collection of complex objects with an element name, namespace and occurrence bounds.
    /// The new() constraint requires T to have a public parameterless constructor. The constructor
    /// forwards every argument unchanged.
    /// </summary>
    public class XmlObjectCollection<T> : LiquidTechnologies.Runtime.Net40.XmlCollection<T> where T : LiquidTechnologies.Runtime.Net40.XmlObjectBase, new()
    {
        public XmlObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, bool isPseudoElement) : base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement)
        {
        }
    }
    /// <summary>
    /// A collection of interface-typed items. Besides the element name and occurrence bounds, the
    /// base receives a factory type and the name of a method on it. Nothing else is added here.
    /// </summary>
    public class XmlAbstractObjectCollection<T> : LiquidTechnologies.Runtime.Net40.XmlAbstractCollection<T> where T : LiquidTechnologies.Runtime.Net40.XmlObjectInterface
    {
        public XmlAbstractObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, System.Type classFactoryType, string createObjectMethod) : base(elementName, targetNamespace, minOccurs, maxOccurs, classFactoryType, createObjectMethod)
        {
        }
    }
    /// <summary>
    /// A collection of enum values. The base receives the enum holder type and the names of its
    /// from-string and to-string methods, the same pattern the unit attributes below use with
    /// TYPEUnitFromString and TYPEUnitToString.
    /// </summary>
    public class XmlEnumTypeCollection<T> : LiquidTechnologies.Runtime.Net40.XmlEnumCollection<T>
    {
        public XmlEnumTypeCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, System.Type enumClass, string fromStringMethod, string toStringMethod) : base(elementName, targetNamespace, minOccurs, maxOccurs, enumClass, fromStringMethod, toStringMethod)
        {
        }
    }
    /// <summary>
    /// A collection of simple-typed values. The conversion type, format override, whitespace rule
    /// and primitive restrictions all pass straight to the base.
    /// </summary>
    public class XmlSimpleTypeCollection<T> : LiquidTechnologies.Runtime.Net40.XmlTypeCollection<T>
    {
        public XmlSimpleTypeCollection(string elementName, string targetNamespace, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType dataType, int minOccurs, int maxOccurs, string formatOverride, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule wsRule, LiquidTechnologies.Runtime.Net40.PrimitiveRestrictions primValues) : base(elementName, targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues)
        {
        }
    }

    /// <summary>
    /// Common abstract parent for the data classes here. It adds nothing to XmlGeneratedClass, so
    /// helpers such as SetElementName and CheckAttributeRestriction come from that class or its
    /// ancestors.
    /// </summary>
    public abstract class XmlCommonBase : LiquidTechnologies.Runtime.Net40.XmlGeneratedClass
    {
        protected XmlCommonBase()
        {
        }
    }

    /// <summary>
    /// Describes the element as a sequence named AedEvaluationType with an empty namespace and
    /// anyURI as its conversion type, which matches the anyURI type on the value attribute.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "AedEvaluationType", "", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_anyURI, null, false)]
    public class AedEvaluationType : XmlCommonBase
    {
        /// <summary>
        /// Presence flag for m_Value. While it is false, the Value getter throws instead of
        /// returning the stored string.
        /// </summary>
        protected bool m_IsValidValue;
        protected string m_Value;
        /// <summary>
        /// Stored unit. None is the reset value that both Init and the IsValidUnit setter use.
        /// </summary>
        protected Enumerations.TYPEUnit m_Unit;
        protected bool m_IsValidUnit;
        /// <summary>
        /// Element text content. It is held apart from the attributes and is never guarded by a
        /// validity flag.
        /// </summary>
        protected string _primitiveValue;
        /// <summary>
        /// The default constructor names the element after the class. The other constructor lets a
        /// parent reuse this type under a different element name.
        /// </summary>
        public AedEvaluationType()
        {
            _elementName = "AedEvaluationType";
            // Init runs after _elementName is set and returns every data field to the unset state.
            Init();
        }

        public AedEvaluationType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Resets the object to empty: both attributes marked absent, strings empty, unit None.
        /// </summary>
        protected override void Init()
        {
            // Writing this static field guarantees that Registration's initializer, and with it
            // the runtime registration, has run before the object is used. The 0 itself carries no
            // meaning.
            Registration.iRegistrationIndicator = 0;
            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }

        /// <summary>
        /// Makes a copy by building a new instance under the same element name, letting its Init
        /// clear it, and then copying every field across. All fields are strings, bools or an enum,
        /// so the clone shares no mutable object with the original.
        /// </summary>
        public override object Clone()
        {
            AedEvaluationType loClone = new AedEvaluationType(_elementName);
            loClone.m_Value = m_Value;
            loClone.m_IsValidValue = m_IsValidValue;
            loClone.m_Unit = m_Unit;
            loClone.m_IsValidUnit = m_IsValidUnit;
            loClone._primitiveValue = _primitiveValue;
            return loClone;
        }

        /// <summary>
        /// The target namespace is empty, so the element is unqualified, consistent with Namespace
        /// below.
        /// </summary>
        protected override string TargetNamespace { get { return "";}}
        /// <summary>
        /// Maps Value to the XML attribute "value", with IsValidValue as its presence flag and
        /// whitespace preserved.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_anyURI, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value
        {
            // Reading an absent attribute throws LtInvalidStateException instead of returning the
            // empty default. Check IsValidValue first when the attribute may be missing.
            get{ if (!m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true"); return m_Value;}
            // The restriction check runs before any field changes, so if it throws, the old value
            // and flag stay as they were. On success the string passes through Preserve, is stored
            // and is marked present.
            set{CheckAttributeRestriction(0, value);value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);m_IsValidValue = true; m_Value = value;}
        }
        public bool IsValidValue
        {
            get { return m_IsValidValue; }
            // Only a change of state does anything. Going from false to true assigns "" through
            // Value, so the attribute becomes present with an empty string. Going from true to
            // false also writes "" and then clears the flag, which discards the old text. Setting
            // the current state again changes nothing.
            set { if (value != m_IsValidValue) { Value = ""; m_IsValidValue = value;} }
        }
        /// <summary>
        /// Maps Unit to the attribute "unit", converted through the Enumerations helpers
        /// TYPEUnitFromString and TYPEUnitToString.
        /// </summary>
        [LiquidTechnologies.Runtime.Net40.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit
        {
            // Uses the same guard as Value, so an absent unit throws instead of reporting None.
            get{ if (!m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true"); return m_Unit;}
            // Any assignment marks the unit as present, including None. This setter performs no
            // restriction check.
            set{m_Unit = value;m_IsValidUnit = true;}
        }
        public bool IsValidUnit
        {
            get { return m_IsValidUnit; }
            // Works like IsValidValue. A change first resets the unit to None through the Unit
            // setter, which briefly marks it present, and then stores the requested flag. Enabling
            // therefore yields None, and disabling forgets the old unit.
            set { if (value != m_IsValidUnit) { Unit = Enumerations.TYPEUnit.None; m_IsValidUnit = value;} }
        }

        /// <summary>
        /// Text content of the element. It can always be read, and assignment applies the Preserve
        /// whitespace rule.
        /// </summary>
        public string PrimitiveValue
        {
            get { return _primitiveValue; }
            set { _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value); }
        }

        /// <summary>
        /// Reports no namespace, the same as TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Returns this instance itself as the runtime base object.
        /// </summary>
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            return this;
        }
    }

    /// <summary>
    /// Has the same shape and rules as AedEvaluationType, under the element name
    /// AedTimeFirstCompression: a value attribute, a unit attribute and text content.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "AedTimeFirstCompression", "", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_anyURI, null, false)]
    public class AedTimeFirstCompression : XmlCommonBase
    {
        protected bool m_IsValidValue;
        protected string m_Value;
        protected Enumerations.TYPEUnit m_Unit;
        protected bool m_IsValidUnit;
        protected string _primitiveValue;
        public AedTimeFirstCompression()
        {
            _elementName = "AedTimeFirstCompression";
            Init();
        }

        public AedTimeFirstCompression(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // As in every Init here, writing this field ensures the runtime registration has
            // already happened.
            Registration.iRegistrationIndicator = 0;
            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }

        public override object Clone()
        {
            // The copy is built under the current element name, so a clone of a renamed child
            // keeps its renamed element.
            AedTimeFirstCompression loClone = new AedTimeFirstCompression(_elementName);
            loClone.m_Value = m_Value;
            loClone.m_IsValidValue = m_IsValidValue;
            loClone.m_Unit = m_Unit;
            loClone.m_IsValidUnit = m_IsValidUnit;
            loClone._primitiveValue = _primitiveValue;
            return loClone;
        }

        protected override string TargetNamespace { get { return "";}}
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_anyURI, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value
        {
            // Throws while the flag is false, even though Init leaves m_Value holding "".
            get{ if (!m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true"); return m_Value;}
            // The restriction check comes first, so a rejected value leaves both the stored value
            // and the flag unchanged.
            set{CheckAttributeRestriction(0, value);value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);m_IsValidValue = true; m_Value = value;}
        }
        public bool IsValidValue
        {
            get { return m_IsValidValue; }
            // Turning the flag on yields an empty string, and turning it off discards the stored
            // text.
            set { if (value != m_IsValidValue) { Value = ""; m_IsValidValue = value;} }
        }
        [LiquidTechnologies.Runtime.Net40.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit
        {
            get{ if (!m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true"); return m_Unit;}
            set{m_Unit = value;m_IsValidUnit = true;}
        }
        public bool IsValidUnit
        {
            get { return m_IsValidUnit; }
            // Turning the flag on yields None, and turning it off discards the stored unit.
            set { if (value != m_IsValidUnit) { Unit = Enumerations.TYPEUnit.None; m_IsValidUnit = value;} }
        }

        public string PrimitiveValue
        {
            get { return _primitiveValue; }
            // Whitespace in the text is preserved as given, and no restriction check is applied.
            set { _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value); }
        }

        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            return this;
        }
    }

    /// <summary>
    /// Same layout and rules as AedEvaluationType, under the element name AedTimePads.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "AedTimePads", "", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_anyURI, null, false)]
    public class AedTimePads : XmlCommonBase
    {
        protected bool m_IsValidValue;
        protected string m_Value;
        protected Enumerations.TYPEUnit m_Unit;
        protected bool m_IsValidUnit;
        protected string _primitiveValue;
        public AedTimePads()
        {
            _elementName = "AedTimePads";
            Init();
        }

        public AedTimePads(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // Writing this field ensures the registration has run before the fields below are
            // reset.
            Registration.iRegistrationIndicator = 0;
            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }

        public override object Clone()
        {
            // Field-by-field copy into a fresh instance that has the same element name.
            AedTimePads loClone = new AedTimePads(_elementName);
            loClone.m_Value = m_Value;
            loClone.m_IsValidValue = m_IsValidValue;
            loClone.m_Unit = m_Unit;
            loClone.m_IsValidUnit = m_IsValidUnit;
            loClone._primitiveValue = _primitiveValue;
            return loClone;
        }

        protected override string TargetNamespace { get { return "";}}
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_anyURI, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value
        {
            // An attribute that was never set, or was disabled through IsValidValue, throws here.
            get{ if (!m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true"); return m_Value;}
            set{CheckAttributeRestriction(0, value);value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);m_IsValidValue = true; m_Value = value;}
        }
        public bool IsValidValue
        {
            get { return m_IsValidValue; }
            // A real change clears the text to "" before the flag takes its new value.
            set { if (value != m_IsValidValue) { Value = ""; m_IsValidValue = value;} }
        }
        [LiquidTechnologies.Runtime.Net40.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit
        {
            get{ if (!m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true"); return m_Unit;}
            // Assigning any unit, including None, makes the attribute present.
            set{m_Unit = value;m_IsValidUnit = true;}
        }
        public bool IsValidUnit
        {
            get { return m_IsValidUnit; }
            // A real change resets the unit to None before the flag takes its new value.
            set { if (value != m_IsValidUnit) { Unit = Enumerations.TYPEUnit.None; m_IsValidUnit = value;} }
        }

        public string PrimitiveValue
        {
            get { return _primitiveValue; }
            set { _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value); }
        }

        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            return this;
        }
    }

    /// <summary>
    /// Same layout and rules as AedEvaluationType, under the element name AedTimeShock.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Sequence, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "AedTimeShock", "", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_anyURI, null, false)]
    public class AedTimeShock : XmlCommonBase
    {
        protected bool m_IsValidValue;
        protected string m_Value;
        protected Enumerations.TYPEUnit m_Unit;
        protected bool m_IsValidUnit;
        protected string _primitiveValue;
        public AedTimeShock()
        {
            _elementName = "AedTimeShock";
            Init();
        }

        public AedTimeShock(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // Writing this field ensures the registration has run before this object is used.
            Registration.iRegistrationIndicator = 0;
            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }

        public override object Clone()
        {
            // The clone keeps the element name and copies both attribute values, both flags and
            // the text.
            AedTimeShock loClone = new AedTimeShock(_elementName);
            loClone.m_Value = m_Value;
            loClone.m_IsValidValue = m_IsValidValue;
            loClone.m_Unit = m_Unit;
            loClone.m_IsValidUnit = m_IsValidUnit;
            loClone._primitiveValue = _primitiveValue;
            return loClone;
        }

        protected override string TargetNamespace { get { return "";}}
        [LiquidTechnologies.Runtime.Net40.AttributeInfoPrimitive("value", "", "IsValidValue", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_anyURI, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value
        {
            get{ if (!m_IsValidValue) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property value is not valid. Set valueValid = true"); return m_Value;}
            // Validates, preserves whitespace, stores and marks the value present, in that order.
            set{CheckAttributeRestriction(0, value);value = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);m_IsValidValue = true; m_Value = value;}
        }
        public bool IsValidValue
        {
            get { return m_IsValidValue; }
            set { if (value != m_IsValidValue) { Value = ""; m_IsValidValue = value;} }
        }
        [LiquidTechnologies.Runtime.Net40.AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit
        {
            get{ if (!m_IsValidUnit) throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property unit is not valid. Set unitValid = true"); return m_Unit;}
            // Stores the unit and marks it present, with no validation.
            set{m_Unit = value;m_IsValidUnit = true;}
        }
        public bool IsValidUnit
        {
            get { return m_IsValidUnit; }
            // Enabling yields None, and disabling forgets the stored unit.
            set { if (value != m_IsValidUnit) { Unit = Enumerations.TYPEUnit.None; m_IsValidUnit = value;} }
        }

        public string PrimitiveValue
        {
            get { return _primitiveValue; }
            set { _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value); }
        }

        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            return this;
        }
    }

    /// <summary>
    /// Declared as a Choice group, so at most one of the child elements below appears in the XML.
    /// </summary>
    [LiquidTechnologies.Runtime.Net40.XmlObjectInfo(LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementGroupType.Choice, LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, "AnyLogItemType", "", true, false, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.type_string, null, false)]
    public class AnyLogItemType : XmlCommonBase
    {
        /// <summary>
        /// One field for each possible child. The property setters keep at most one of these fields
        /// non-null.
        /// </summary>
        protected ParameterValuesType m_InitialParameterValues;
        protected ParameterValuesType m_FinalParameterValues;
        protected UserDefinedVariablesType m_InitialUdvValues;
        protected UserDefinedVariablesType m_FinalUdvValues;
        protected ParameterValuesType m_ParameterValues;
        protected CommentType m_Comment;
        protected InstructorFeedbackType m_InstructorFeedback;
        protected CompositeEventStartType m_CompositeEventStart;
        protected EventType m_Event;
        protected DrugEventType m_DrugEvent;
        protected FastForwardStartType m_FastForwardStart;
        protected FastForwardStopType m_FastForwardStop;
        /// <summary>
        /// Name of the property whose child is currently set, or "" when none is set.
        /// </summary>
        protected string _validElement;
        public AnyLogItemType()
        {
            _elementName = "AnyLogItemType";
            Init();
        }

        public AnyLogItemType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Starts with no child chosen and an empty selection name.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            m_InitialParameterValues = null;
            m_FinalParameterValues = null;
            m_InitialUdvValues = null;
            m_FinalUdvValues = null;
            m_ParameterValues = null;
            m_Comment = null;
            m_InstructorFeedback = null;
            m_CompositeEventStart = null;
            m_Event = null;
            m_DrugEvent = null;
            m_FastForwardStart = null;
            m_FastForwardStop = null;
            _validElement = "";
        }

        /// <summary>
        /// Sets every child to null and records selectedElement. Each setter calls this first,
        /// which is how the one-child rule is kept.
        /// </summary>
        protected void ClearChoice(string selectedElement)
        {
            m_InitialParameterValues = null;
            m_FinalParameterValues = null;
            m_InitialUdvValues = null;
            m_FinalUdvValues = null;
            m_ParameterValues = null;
            m_Comment = null;
            m_InstructorFeedback = null;
            m_CompositeEventStart = null;
            m_Event = null;
            m_DrugEvent = null;
            m_FastForwardStart = null;
            m_FastForwardStop = null;
            _validElement = selectedElement;
        }

        /// <summary>
        /// Deep copy: each non-null child is cloned through its own Clone, so editing a child of
        /// the copy does not affect the original. The selection name is copied as it is.
        /// </summary>
        public override object Clone()
        {
            AnyLogItemType loClone = new AnyLogItemType(_elementName);
            if (m_InitialParameterValues != null) loClone.m_InitialParameterValues = (ParameterValuesType)m_InitialParameterValues.Clone();
            if (m_FinalParameterValues != null) loClone.m_FinalParameterValues = (ParameterValuesType)m_FinalParameterValues.Clone();
            if (m_InitialUdvValues != null) loClone.m_InitialUdvValues = (UserDefinedVariablesType)m_InitialUdvValues.Clone();
            if (m_FinalUdvValues != null) loClone.m_FinalUdvValues = (UserDefinedVariablesType)m_FinalUdvValues.Clone();
            if (m_ParameterValues != null) loClone.m_ParameterValues = (ParameterValuesType)m_ParameterValues.Clone();
            if (m_Comment != null) loClone.m_Comment = (CommentType)m_Comment.Clone();
            if (m_InstructorFeedback != null) loClone.m_InstructorFeedback = (InstructorFeedbackType)m_InstructorFeedback.Clone();
            if (m_CompositeEventStart != null) loClone.m_CompositeEventStart = (CompositeEventStartType)m_CompositeEventStart.Clone();
            if (m_Event != null) loClone.m_Event = (EventType)m_Event.Clone();
            if (m_DrugEvent != null) loClone.m_DrugEvent = (DrugEventType)m_DrugEvent.Clone();
            if (m_FastForwardStart != null) loClone.m_FastForwardStart = (FastForwardStartType)m_FastForwardStart.Clone();
            if (m_FastForwardStop != null) loClone.m_FastForwardStop = (FastForwardStopType)m_FastForwardStop.Clone();
            loClone._validElement = _validElement;
            return loClone;
        }

        protected override string TargetNamespace { get { return "";}}

        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("InitialParameterValues", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(ParameterValuesType))]
        public ParameterValuesType InitialParameterValues
        {
            get
            {
                // Returns null whenever another branch of the choice is selected.
                return m_InitialParameterValues;
            }
            set
            {
                // Clearing runs before storing, so assigning any non-null child drops the
                // previously chosen one. Assigning null to any property, not only the selected
                // one, empties the whole choice. For example, with Comment set, assigning
                // DrugEvent = null also clears Comment and sets the selection to "".
                ClearChoice((value == null) ? "" : "InitialParameterValues");
                if (value == null) m_InitialParameterValues = null;
                else
                {
                    // Renames the assigned object so it is written as InitialParameterValues,
                    // whatever name it was built with. The object itself is stored rather than a
                    // copy, so later changes made by the caller show up here.
                    SetElementName(value, "InitialParameterValues");
                    m_InitialParameterValues = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("FinalParameterValues", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(ParameterValuesType))]
        public ParameterValuesType FinalParameterValues
        {
            get
            {
                return m_FinalParameterValues;
            }
            set
            {
                // Selects FinalParameterValues, or empties the choice when null is assigned.
                ClearChoice((value == null) ? "" : "FinalParameterValues");
                if (value == null) m_FinalParameterValues = null;
                else
                {
                    // Uses the same ParameterValuesType as the initial values, told apart only by
                    // the element name set here.
                    SetElementName(value, "FinalParameterValues");
                    m_FinalParameterValues = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("InitialUdvValues", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(UserDefinedVariablesType))]
        public UserDefinedVariablesType InitialUdvValues
        {
            get
            {
                return m_InitialUdvValues;
            }
            set
            {
                // Selects InitialUdvValues and drops any other branch.
                ClearChoice((value == null) ? "" : "InitialUdvValues");
                if (value == null) m_InitialUdvValues = null;
                else
                {
                    SetElementName(value, "InitialUdvValues");
                    m_InitialUdvValues = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("FinalUdvValues", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(UserDefinedVariablesType))]
        public UserDefinedVariablesType FinalUdvValues
        {
            get
            {
                return m_FinalUdvValues;
            }
            set
            {
                // Selects FinalUdvValues, or empties the choice when null is assigned.
                ClearChoice((value == null) ? "" : "FinalUdvValues");
                if (value == null) m_FinalUdvValues = null;
                else
                {
                    SetElementName(value, "FinalUdvValues");
                    m_FinalUdvValues = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("ParameterValues", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(ParameterValuesType))]
        public ParameterValuesType ParameterValues
        {
            get
            {
                return m_ParameterValues;
            }
            set
            {
                // A third branch with ParameterValuesType, written under the plain ParameterValues
                // element name.
                ClearChoice((value == null) ? "" : "ParameterValues");
                if (value == null) m_ParameterValues = null;
                else
                {
                    SetElementName(value, "ParameterValues");
                    m_ParameterValues = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("Comment", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(CommentType))]
        public CommentType Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                // Selects Comment, or empties the choice when null is assigned.
                ClearChoice((value == null) ? "" : "Comment");
                if (value == null) m_Comment = null;
                else
                {
                    SetElementName(value, "Comment");
                    m_Comment = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("InstructorFeedback", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(InstructorFeedbackType))]
        public InstructorFeedbackType InstructorFeedback
        {
            get
            {
                return m_InstructorFeedback;
            }
            set
            {
                // Selects InstructorFeedback and drops any other branch.
                ClearChoice((value == null) ? "" : "InstructorFeedback");
                if (value == null) m_InstructorFeedback = null;
                else
                {
                    SetElementName(value, "InstructorFeedback");
                    m_InstructorFeedback = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("CompositeEventStart", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(CompositeEventStartType))]
        public CompositeEventStartType CompositeEventStart
        {
            get
            {
                return m_CompositeEventStart;
            }
            set
            {
                // Selects CompositeEventStart, or empties the choice when null is assigned.
                ClearChoice((value == null) ? "" : "CompositeEventStart");
                if (value == null) m_CompositeEventStart = null;
                else
                {
                    SetElementName(value, "CompositeEventStart");
                    m_CompositeEventStart = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("Event", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(EventType))]
        public EventType event_
        {
            get
            {
                return m_Event;
            }
            set
            {
                // This setter records the selection under the property name "event_", while
                // SetElementName below still uses the XML element name "Event".
                // ChoiceSelectedElement therefore reports "event_" for this branch.
                ClearChoice((value == null) ? "" : "event_");
                if (value == null) m_Event = null;
                else
                {
                    SetElementName(value, "Event");
                    m_Event = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("DrugEvent", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(DrugEventType))]
        public DrugEventType DrugEvent
        {
            get
            {
                return m_DrugEvent;
            }
            set
            {
                // Selects DrugEvent and drops any other branch.
                ClearChoice((value == null) ? "" : "DrugEvent");
                if (value == null) m_DrugEvent = null;
                else
                {
                    SetElementName(value, "DrugEvent");
                    m_DrugEvent = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("FastForwardStart", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(FastForwardStartType))]
        public FastForwardStartType FastForwardStart
        {
            get
            {
                return m_FastForwardStart;
            }
            set
            {
                // Selects FastForwardStart, or empties the choice when null is assigned.
                ClearChoice((value == null) ? "" : "FastForwardStart");
                if (value == null) m_FastForwardStart = null;
                else
                {
                    SetElementName(value, "FastForwardStart");
                    m_FastForwardStart = value;
                }

            }

        }
        [LiquidTechnologies.Runtime.Net40.ElementInfoChoiceClsOpt("FastForwardStop", "", LiquidTechnologies.Runtime.Net40.XmlObjectBase.XmlElementType.Element, typeof(FastForwardStopType))]
        public FastForwardStopType FastForwardStop
        {
            get
            {
                return m_FastForwardStop;
            }
            set
            {
                // Selects FastForwardStop and drops any other branch.
                ClearChoice((value == null) ? "" : "FastForwardStop");
                if (value == null) m_FastForwardStop = null;
                else
                {
                    SetElementName(value, "FastForwardStop");
                    m_FastForwardStop = value;
                }

            }

        }

        /// <summary>
        /// Read-only view of _validElement: the property name of the selected child, or "" if none
        /// is selected. For example, after DrugEvent = x it returns "DrugEvent".
        /// </summary>
        public string ChoiceSelectedElement { get { return _validElement; } }

        /// <summary>
        /// Reports no namespace, matching TargetNamespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Returns this instance itself as the runtime base object.
        /// </summary>
        public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
        {
            return this;
        }
    }

}
