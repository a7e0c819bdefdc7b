/*
 * Holds one drug-amount condition as an XML element: attribute properties for the log item,
 * timing, occurrence, phase and route, plus an optional Amount child element of type
 * DrugAmountType. Every constructor runs Init, which sets each field to its default. Clone builds
 * a fresh instance the same way, copies the fields over and clones the Amount child, so the copy
 * shares no mutable object with the source. Optional attributes pair a value field with an IsValid
 * flag: the getter throws while the flag is false, any assignment raises it, and changing the flag
 * resets the value to its default.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib
{
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Normal, "DrugAmountConditionType", "", true, true, default(Conversions.ConversionType), null, false)]
    public class DrugAmountConditionType : XmlCommonBase, IDrugConditionType, XmlObjectInterface, ICloneable, ILogItemConditionType
    {

        /// <summary>
        /// The parameterless form uses the type name as the element name.
        /// </summary>
        public DrugAmountConditionType(): this("DrugAmountConditionType")
        { 
        }

        /// <summary>
        /// The element name is set before Init runs, so every field holds its default before any
        /// caller sees the object. Clone relies on this and overwrites the defaults afterwards.
        /// </summary>
        public DrugAmountConditionType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Required attributes get fixed defaults. NthOccurrence and RouteEnumId start absent, with
        /// their flags false. NthIsRelativePhase starts present at false, matching the "false"
        /// default in its metadata.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_LogItemId = "";
            m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME;
            m_Timeout_Seconds = 0;
            m_TypeOfTimeout = Enumerations.TimeTestEnum.RELATIVE_SCENARIO;
            m_NthOccurrence = 0;
            m_IsValidNthOccurrence = false;
            m_NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidNthIsRelativePhase = true;
            m_RouteEnumId = "";
            m_IsValidRouteEnumId = false;
            // There is no Amount child until one is assigned, so callers of the Amount getter must
            // handle null.
            m_Amount = null;
        }

        /// <summary>
        /// Fields are written directly rather than through the setters, so no restriction checks or
        /// flag side effects run on the copy. An attribute that is absent in the source stays
        /// absent in the copy. Sharing the strings is harmless because strings are immutable.
        /// </summary>
        public override object Clone()
        {
            DrugAmountConditionType obj = new DrugAmountConditionType(_elementName);
            obj.m_LogItemId = m_LogItemId;
            obj.m_TrueWhen = m_TrueWhen;
            obj.m_Timeout_Seconds = m_Timeout_Seconds;
            obj.m_TypeOfTimeout = m_TypeOfTimeout;
            obj.m_NthOccurrence = m_NthOccurrence;
            obj.m_IsValidNthOccurrence = m_IsValidNthOccurrence;
            obj.m_NthIsRelativePhase = m_NthIsRelativePhase;
            obj.m_IsValidNthIsRelativePhase = m_IsValidNthIsRelativePhase;
            obj.m_RouteEnumId = m_RouteEnumId;
            obj.m_IsValidRouteEnumId = m_IsValidRouteEnumId;
            obj.m_Amount = null;
            // Amount is the only mutable member, so it is cloned and edits to the copy's amount
            // never reach this object. With no Amount, the copy keeps null.
            if (m_Amount != null)
            {
                obj.m_Amount = (DrugAmountType)m_Amount.Clone();
            }
            return obj;
        }

        /// <summary>
        /// Each IsValid flag sits next to the value it guards, and that value counts only while its
        /// flag is true.
        /// </summary>
        protected string m_LogItemId;
        protected Enumerations.TrueWhenEnum m_TrueWhen;
        protected uint m_Timeout_Seconds;
        protected Enumerations.TimeTestEnum m_TypeOfTimeout;
        protected bool m_IsValidNthOccurrence;
        protected uint m_NthOccurrence;
        protected bool m_IsValidNthIsRelativePhase;
        protected bool m_NthIsRelativePhase;
        protected bool m_IsValidRouteEnumId;
        protected string m_RouteEnumId;
        protected DrugAmountType m_Amount;

        [AttributeInfoPrimitive("LogItemId", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string LogItemId{
            get
            { 
                return m_LogItemId; 
            }
            set
            {
                // Whitespace handling comes first, so the restriction check sees exactly the
                // string that will be stored.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_LogItemId = value; 
            }
        }

        [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
        public Enumerations.TrueWhenEnum TrueWhen{
            get
            { 
                return m_TrueWhen; 
            }
            set
            {
                m_TrueWhen = value; 
            }
        }

        [AttributeInfoPrimitive("Timeout_Seconds", "", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Timeout_Seconds{
            get
            { 
                return m_Timeout_Seconds; 
            }
            set
            {
                // The index passed to CheckAttributeRestriction follows the order of the attribute
                // properties in this class, counting LogItemId as 0, so Timeout_Seconds is 2. The
                // enum properties TrueWhen and TypeOfTimeout call no check.
                CheckAttributeRestriction(2, value);
                m_Timeout_Seconds = value; 
            }
        }

        [AttributeInfoEnum("TypeOfTimeout", "", typeof(Enumerations), "TimeTestEnumFromString", "TimeTestEnumToString", null)]
        public Enumerations.TimeTestEnum TypeOfTimeout{
            get
            { 
                return m_TypeOfTimeout; 
            }
            set
            {
                m_TypeOfTimeout = value; 
            }
        }

        [AttributeInfoPrimitive("NthOccurrence", "", "IsValidNthOccurrence", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint NthOccurrence{
            get
            {
                // Init leaves this attribute absent, so a read before any assignment throws
                // instead of returning the stored 0.
                if (!m_IsValidNthOccurrence) 
                {
                    throw new LtInvalidStateException("The Property NthOccurrence is not valid. Set NthOccurrenceValid = true");
                }
                return m_NthOccurrence; 
            }
            set
            {
                CheckAttributeRestriction(4, value);
                // Any assignment, including 0, marks the attribute present.
                m_IsValidNthOccurrence = true;
                m_NthOccurrence = value; 
            }
        }
        public bool IsValidNthOccurrence { get {return m_IsValidNthOccurrence;} 
            set {
                // Only a change of state does anything. The reset goes through the NthOccurrence
                // setter, which raises the flag, and the next line then stores the requested flag.
                // For example, with the flag true and value 7, setting false gives value 0 and
                // flag false; setting true again gives value 0 and flag true.
                if(value != m_IsValidNthOccurrence)
                {
                    NthOccurrence = (uint)0;
                    m_IsValidNthOccurrence = value;
                }
            }}


        [AttributeInfoPrimitive("NthIsRelativePhase", "", "IsValidNthIsRelativePhase", Conversions.ConversionType.Bool, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool NthIsRelativePhase{
            get
            {
                // This attribute starts valid, so the getter throws only after
                // IsValidNthIsRelativePhase has been set to false.
                if (!m_IsValidNthIsRelativePhase) 
                {
                    throw new LtInvalidStateException("The Property NthIsRelativePhase is not valid. Set NthIsRelativePhaseValid = true");
                }
                return m_NthIsRelativePhase; 
            }
            set
            {
                CheckAttributeRestriction(5, value);
                m_IsValidNthIsRelativePhase = true;
                m_NthIsRelativePhase = value; 
            }
        }
        public bool IsValidNthIsRelativePhase { get {return m_IsValidNthIsRelativePhase;} 
            set {
                if(value != m_IsValidNthIsRelativePhase)
                {
                    // A change resets the value to false, its metadata default, before the flag
                    // takes the requested state.
                    NthIsRelativePhase = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidNthIsRelativePhase = value;
                }
            }}


        [AttributeInfoPrimitive("RouteEnumId", "", "IsValidRouteEnumId", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string RouteEnumId{
            get
            {
                if (!m_IsValidRouteEnumId) 
                {
                    throw new LtInvalidStateException("The Property RouteEnumId is not valid. Set RouteEnumIdValid = true");
                }
                return m_RouteEnumId; 
            }
            set
            {
                CheckAttributeRestriction(6, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidRouteEnumId = true;
                m_RouteEnumId = value; 
            }
        }
        public bool IsValidRouteEnumId { get {return m_IsValidRouteEnumId;} 
            set {
                if(value != m_IsValidRouteEnumId)
                {
                    // A change resets the value to the empty string, so switching the flag on
                    // yields a present but empty RouteEnumId.
                    RouteEnumId = "";
                    m_IsValidRouteEnumId = value;
                }
            }}


        [ElementInfoSeqClsOpt("Amount", "", XmlObjectBase.XmlElementType.Normal, typeof(DrugAmountType))]
        public DrugAmountType Amount{
            get
            { 
                return m_Amount; 
            }
            set
            {
                // Null removes the optional child and skips the SetElementName call.
                if (value == null) 
                {
                    m_Amount = null;
                    return; 
                }
                // A non-null child is passed to SetElementName together with the element name
                // Amount before it is stored.
                SetElementName(value,"Amount");
                m_Amount = value; 
            }
        }
        /// <summary>
        /// Both namespace properties return the empty string, so this element is not bound to any
        /// XML namespace.
        /// </summary>
        public override String Namespace { get { return "";}}     

        protected override String TargetNamespace { get { return "";}}

        /// <summary>
        /// Returning this works because the class derives from XmlCommonBase, which converts to
        /// XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
} // namespace Zalrevel.ScoreFileLib
