/*
 * Holds one condition that tests a logged parameter's value, as an XML-bound object with nine
 * attributes and no child elements. Each constructor stores the element name and calls Init, which
 * sets every field to its default. Clone builds a fresh instance with the same element name and
 * copies each field over those defaults. NthOccurrence, NthIsRelativePhase and AtScenarioEnd are
 * optional, and each is paired with an IsValid flag that its getter checks before returning. Every
 * setter except the three enum ones passes the value to CheckAttributeRestriction with the
 * attribute's position in the field list before storing it.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{

    /// <summary>
    /// The element name here matches the default given to _elementName in the parameterless
    /// constructor, and the namespace argument is empty. The class implements both condition
    /// interfaces, so one instance can be used wherever either is expected.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NOGROUP, XmlObjectBase.XmlElementType.CHOICE_COMPONENT, "ParamValueConditionType", "", true, true)]
    public class ParamValueConditionType : XmlCommonBase , IValueConditionType , ILogItemConditionType
    {
        // attributes
        protected string m_LogItemId;
        protected Enumerations.TrueWhenEnum m_TrueWhen;
        protected uint m_Timeout_Seconds;
        protected Enumerations.TimeTestEnum m_TypeOfTimeout;
        /// <summary>
        /// Each IsValid flag records whether the optional attribute declared next to it holds a set
        /// value; that attribute's getter throws while the flag is false.
        /// </summary>
        protected Boolean m_IsValidNthOccurrence;
        protected uint m_NthOccurrence;
        /// <summary>
        /// This flag starts true in Init, unlike the other two, so NthIsRelativePhase reads as
        /// false on a new object instead of throwing. Its metadata also lists false as the default.
        /// </summary>
        protected Boolean m_IsValidNthIsRelativePhase;
        protected Boolean m_NthIsRelativePhase;
        protected string m_StringValue;
        protected Enumerations.ConditionOperatorEnum m_TestOperator;
        protected Boolean m_IsValidAtScenarioEnd;
        protected Boolean m_AtScenarioEnd;

        // contained elements


        public ParamValueConditionType() 
        {
            _elementName = "ParamValueConditionType";
            Init();
        }

        /// <summary>
        /// Lets a parent hold this type under another element name; Clone calls it to keep the
        /// source's name.
        /// </summary>
        public ParamValueConditionType (string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator=0;

            // class attributes
            m_LogItemId = "";
            // These defaults are what a new object has, and what Clone starts from before copying
            // the source's fields.
            m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME;
            m_Timeout_Seconds = 0;
            m_TypeOfTimeout = Enumerations.TimeTestEnum.RELATIVE_SCENARIO;
            m_NthOccurrence = 0;
            m_IsValidNthOccurrence = false;
            // Parses the same literal "false" that the NthIsRelativePhase metadata gives as its
            // default, so the field starts at the schema default.
            m_NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.COLLAPSE);
            m_IsValidNthIsRelativePhase = true;
            m_StringValue = "";
            m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
            m_AtScenarioEnd = false;
            m_IsValidAtScenarioEnd = false;

            // class elements
        }

        /// <summary>
        /// Copies the fields directly rather than through the properties, so no restriction check
        /// runs. Each optional value is copied together with its IsValid flag, including a value
        /// whose flag is false.
        /// </summary>
        public override object Clone()
        {
            ParamValueConditionType src = new ParamValueConditionType(_elementName);

            // class attributes
            src.m_LogItemId = m_LogItemId;
            src.m_TrueWhen = m_TrueWhen;
            src.m_Timeout_Seconds = m_Timeout_Seconds;
            src.m_TypeOfTimeout = m_TypeOfTimeout;
            src.m_NthOccurrence = m_NthOccurrence;
            src.m_IsValidNthOccurrence = m_IsValidNthOccurrence;
            src.m_NthIsRelativePhase = m_NthIsRelativePhase;
            src.m_IsValidNthIsRelativePhase = m_IsValidNthIsRelativePhase;
            src.m_StringValue = m_StringValue;
            src.m_TestOperator = m_TestOperator;
            src.m_AtScenarioEnd = m_AtScenarioEnd;
            src.m_IsValidAtScenarioEnd = m_IsValidAtScenarioEnd;

            // class elements
            return src;
        }

#region attribute and element properties
        /// <summary>
        /// Returns an empty string, as Namespace does; this is the same namespace passed in the
        /// class and attribute metadata.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        [AttributeInfoPrimitive("LogItemId", "", Conversions.ConversionType.XS_STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public String LogItemId
        {
            get
            {
                return m_LogItemId;
            }
            set
            {
                // Whitespace is handled before the restriction check, so the check sees exactly
                // the value that will be stored. Index 0 is LogItemId's position in the field
                // list.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_LogItemId = value;
            }
        }

        [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
        public Enumerations.TrueWhenEnum TrueWhen
        {
            get
            {
                return m_TrueWhen;
            }
            set
            {
                // Enum setters store the value with no restriction check.
                m_TrueWhen = value;
            }
        }

        [AttributeInfoPrimitive("Timeout_Seconds", "", Conversions.ConversionType.XS_UNSIGNEDINT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 Timeout_Seconds
        {
            get
            {
                return m_Timeout_Seconds;
            }
            set
            {
                // Index 2 is this attribute's position: LogItemId is 0, TrueWhen is 1 and
                // Timeout_Seconds is 2.
                CheckAttributeRestriction(2, value);
                m_Timeout_Seconds = value;
            }
        }

        [AttributeInfoEnum("TypeOfTimeout", "", typeof(Enumerations), "TimeTestEnumFromString", "TimeTestEnumToString", null)]
        public Enumerations.TimeTestEnum TypeOfTimeout
        {
            get
            {
                return m_TypeOfTimeout;
            }
            set
            {
                m_TypeOfTimeout = value;
            }
        }

        /// <summary>
        /// Unlike the required attributes, this metadata names IsValidNthOccurrence, linking the
        /// attribute to its presence flag.
        /// </summary>
        [AttributeInfoPrimitive("NthOccurrence", "", "IsValidNthOccurrence", Conversions.ConversionType.XS_UNSIGNEDINT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 NthOccurrence
        {
            get
            {
                // Reading before any value is assigned throws LtInvalidStateException rather than
                // returning the stored 0.
                if (!m_IsValidNthOccurrence)
                {
                    throw new LtInvalidStateException("The Property NthOccurrence is not valid. Set NthOccurrenceValid = true");
                }
                return m_NthOccurrence;
            }
            set
            {
                CheckAttributeRestriction(4, value);
                // Assigning a value marks it valid, so setting NthOccurrence alone makes it
                // present without touching the flag.
                m_IsValidNthOccurrence=true;
                m_NthOccurrence = value;
            }
        }

        public Boolean IsValidNthOccurrence
        {
            get
            {
                return m_IsValidNthOccurrence;
            }
            set
            {
                // Only a change of flag does anything. The reset goes through the NthOccurrence
                // setter, which sets the flag to true, so the flag assignment must come after it.
                // Turning the flag off leaves 0 and false; turning it on leaves 0 and true.
                if (value != m_IsValidNthOccurrence)
                {
                    this.NthOccurrence = 0;
                    m_IsValidNthOccurrence = value;
                }
            }
        }

        [AttributeInfoPrimitive("NthIsRelativePhase", "", "IsValidNthIsRelativePhase", Conversions.ConversionType.XS_BOOLEAN, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public Boolean NthIsRelativePhase
        {
            get
            {
                if (!m_IsValidNthIsRelativePhase)
                {
                    throw new LtInvalidStateException("The Property NthIsRelativePhase is not valid. Set NthIsRelativePhaseValid = true");
                }
                return m_NthIsRelativePhase;
            }
            set
            {
                // Index 5 follows TypeOfTimeout at 3 and NthOccurrence at 4.
                CheckAttributeRestriction(5, value);
                m_IsValidNthIsRelativePhase=true;
                m_NthIsRelativePhase = value;
            }
        }

        public Boolean IsValidNthIsRelativePhase
        {
            get
            {
                return m_IsValidNthIsRelativePhase;
            }
            set
            {
                if (value != m_IsValidNthIsRelativePhase)
                {
                    // Resets to the parsed default false before writing the flag, in the same
                    // order as IsValidNthOccurrence. Turning the flag off from its initial true
                    // leaves false stored, and the getter then throws.
                    this.NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.COLLAPSE);
                    m_IsValidNthIsRelativePhase = value;
                }
            }
        }

        [AttributeInfoPrimitive("StringValue", "", Conversions.ConversionType.XS_STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public String StringValue
        {
            get
            {
                return m_StringValue;
            }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                // Index 6. TestOperator, at position 7, has no check because it is an enum.
                CheckAttributeRestriction(6, value);
                m_StringValue = value;
            }
        }

        [AttributeInfoEnum("TestOperator", "", typeof(Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", null)]
        public Enumerations.ConditionOperatorEnum TestOperator
        {
            get
            {
                return m_TestOperator;
            }
            set
            {
                m_TestOperator = value;
            }
        }

        [AttributeInfoPrimitive("AtScenarioEnd", "", "IsValidAtScenarioEnd", Conversions.ConversionType.XS_BOOLEAN, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public Boolean AtScenarioEnd
        {
            get
            {
                if (!m_IsValidAtScenarioEnd)
                {
                    // A new object starts with its flag false, so reading AtScenarioEnd before it
                    // is set throws.
                    throw new LtInvalidStateException("The Property AtScenarioEnd is not valid. Set AtScenarioEndValid = true");
                }
                return m_AtScenarioEnd;
            }
            set
            {
                // Index 8 is the position of the last attribute in the field list.
                CheckAttributeRestriction(8, value);
                m_IsValidAtScenarioEnd=true;
                m_AtScenarioEnd = value;
            }
        }

        public Boolean IsValidAtScenarioEnd
        {
            get
            {
                return m_IsValidAtScenarioEnd;
            }
            set
            {
                if (value != m_IsValidAtScenarioEnd)
                {
                    // Resets to false through the setter, which marks the value valid, then stores
                    // the requested flag. Each change of flag therefore clears any earlier value.
                    this.AtScenarioEnd = false;
                    m_IsValidAtScenarioEnd = value;
                }
            }
        }
#endregion

#region XmlObjectInterface Implementation

        public override string Namespace
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the object itself as its XML base.
        /// </summary>
        public override XmlObjectBase  GetBase()
        {
            return this;
        }
#endregion
    }
}
