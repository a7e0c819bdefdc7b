/*
 * Holds one value-set condition of a scenario document as an XML-bound object: an identifier to
 * test, a string value, an operator and a contains flag, optional timing and timer settings, a
 * transition with a next element id, and optional description and response child elements. Most
 * optional attributes pair a stored field with an IsValid flag. A getter throws
 * LtInvalidStateException while its flag is false. Writing the value sets the flag. Writing the
 * flag resets the value to its default. Init sets the starting values, and Clone copies every
 * field, cloning the two child objects instead of sharing them.
 */
#pragma warning disable 108, 472, 114, 3021

using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// The class-level attribute links this type to the schema element and namespace, and the class
    /// exposes its data through ISimpleConditionType. Any new field must be set in Init and copied
    /// in Clone, or clones will silently fall back to defaults.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ValueSetConditionType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.type_none, null, false)]
    public class ValueSetConditionType : XmlCommonBase, ISimpleConditionType
    {
        /// <summary>
        /// Each m_X / m_IsValidX pair works as one unit: the value field is only readable through
        /// its property while the flag is true.
        /// </summary>
        protected Enumerations.TransitionEnum m_Transition;
        protected bool m_IsValidTransition;

        protected bool m_IsValidNextExecutionElementStorageId;
        protected uint m_NextExecutionElementStorageId;

        protected TranslatableStringType m_Description;

        /// <summary>
        /// Optional child element; null means the element is absent, and the object is held by
        /// reference, not copied, until Clone.
        /// </summary>
        protected ResponseGroupType m_Response;

        /// <summary>
        /// IdToTest, TrueWhen and StringValue have no validity flag, so their getters never throw
        /// and they always hold a value.
        /// </summary>
        protected string m_IdToTest;

        protected Enumerations.TrueWhenEnum m_TrueWhen;

        protected bool m_IsValidMustBeTrueFor_Seconds;
        protected uint m_MustBeTrueFor_Seconds;

        protected bool m_IsValidTimeout_Seconds;
        protected uint m_Timeout_Seconds;

        protected Enumerations.TimeoutEnum m_TypeOfTimeout;

        protected bool m_IsValidTypeOfTimeout;

        /// <summary>
        /// TimerId is the only flagged attribute that starts invalid, so reading TimerId on a fresh
        /// object throws until a value is assigned.
        /// </summary>
        protected bool m_IsValidTimerId;
        protected string m_TimerId;

        protected string m_StringValue;

        protected bool m_IsValidTestIfContains;
        protected bool m_TestIfContains;

        protected Enumerations.ConditionOperatorEnum m_TestOperator;

        protected bool m_IsValidTestOperator;

        /// <summary>
        /// Both constructors only set the element name and run Init, so a new object always starts
        /// from the same defaults.
        /// </summary>
        public ValueSetConditionType()
        {
            _elementName = "ValueSetConditionType";
            Init();
        }

        /// <summary>
        /// The element name given here is the one written for this object, which lets the same type
        /// appear under a parent-chosen tag.
        /// </summary>
        public ValueSetConditionType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Sets every field to its schema default; the IsValid setters below reset values to these
        /// same defaults, so both places must change together.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_Transition = Enumerations.TransitionEnum.NONE;
            m_IsValidTransition = true;

            // Parsing the literal "0" gives 0, the same default that the attribute metadata above
            // NextExecutionElementStorageId declares.
            m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidNextExecutionElementStorageId = true;

            m_Description = null;

            m_Response = null;

            m_IdToTest = "";

            m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;

            m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidMustBeTrueFor_Seconds = true;

            m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidTimeout_Seconds = true;

            m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
            m_IsValidTypeOfTimeout = true;

            m_TimerId = "";
            // Empty string with the flag false means TimerId is treated as absent, not as an empty
            // id.
            m_IsValidTimerId = false;

            m_StringValue = "";

            // Parsing "true" makes TestIfContains default to true, matching the "true" default in
            // its attribute metadata.
            m_TestIfContains = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidTestIfContains = true;

            m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
            m_IsValidTestOperator = true;
        }

        /// <summary>
        /// Gives back an independent copy: value-type and string fields are assigned directly, and
        /// the two child elements are cloned so later edits to either copy do not reach the other.
        /// </summary>
        public override object Clone()
        {
            // The new instance runs Init through its constructor, and every field is then
            // overwritten below, so the defaults it starts with are discarded.
            ValueSetConditionType clone = new ValueSetConditionType(_elementName);

            clone.m_Transition = this.m_Transition;
            clone.m_IsValidTransition = this.m_IsValidTransition;

            clone.m_NextExecutionElementStorageId = this.m_NextExecutionElementStorageId;
            clone.m_IsValidNextExecutionElementStorageId = this.m_IsValidNextExecutionElementStorageId;

            // The clone is reset to null first, so a null Description on the source stays null
            // rather than keeping anything Init set.
            clone.m_Description = null;
            if (this.m_Description != null)
                clone.m_Description = (TranslatableStringType)this.m_Description.Clone();

            clone.m_Response = null;
            if (this.m_Response != null)
                clone.m_Response = (ResponseGroupType)this.m_Response.Clone();

            // Strings are immutable, so sharing the reference with the source is enough.
            clone.m_IdToTest = this.m_IdToTest;

            clone.m_TrueWhen = this.m_TrueWhen;

            clone.m_MustBeTrueFor_Seconds = this.m_MustBeTrueFor_Seconds;
            clone.m_IsValidMustBeTrueFor_Seconds = this.m_IsValidMustBeTrueFor_Seconds;

            clone.m_Timeout_Seconds = this.m_Timeout_Seconds;
            clone.m_IsValidTimeout_Seconds = this.m_IsValidTimeout_Seconds;

            clone.m_TypeOfTimeout = this.m_TypeOfTimeout;
            clone.m_IsValidTypeOfTimeout = this.m_IsValidTypeOfTimeout;

            clone.m_TimerId = this.m_TimerId;
            clone.m_IsValidTimerId = this.m_IsValidTimerId;

            clone.m_StringValue = this.m_StringValue;

            clone.m_TestIfContains = this.m_TestIfContains;
            clone.m_IsValidTestIfContains = this.m_IsValidTestIfContains;

            clone.m_TestOperator = this.m_TestOperator;
            clone.m_IsValidTestOperator = this.m_IsValidTestOperator;

            return clone;
        }

        protected override string TargetNamespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        [AttributeInfoEnum(@"Transition", @"", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
        public Enumerations.TransitionEnum Transition
        {
            // Any assignment, even of NONE, marks Transition valid again before listeners are
            // notified.
            set
            {
                m_Transition = value;
                m_IsValidTransition = true;
                NotifyPropertyChanged("Transition");
            }

            // Throws instead of returning a stale value when the flag has been cleared.
            get
            {
                if (m_IsValidTransition == true)
                {
                    return m_Transition;
                }
                else
                {
                    throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
                }
            }
        }

        public bool IsValidTransition
        {
            // Only acts when the flag actually changes. It writes NONE through the public setter,
            // which raises a change notification and briefly sets the flag true, then stores the
            // requested flag. Setting false on a valid Transition therefore leaves NONE stored and
            // makes the getter throw.
            set
            {
                if (value != m_IsValidTransition)
                {
                    Transition = Enumerations.TransitionEnum.NONE;
                    m_IsValidTransition = value;
                }
            }

            get
            {
                return m_IsValidTransition;
            }
        }

        [AttributeInfoPrimitive(@"NextExecutionElementStorageId", @"", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint NextExecutionElementStorageId
        {
            set
            {
                // The restriction check runs before any field changes, so if it throws, both the
                // old value and its flag stay as they were.
                CheckAttributeRestriction(1, value);
                m_IsValidNextExecutionElementStorageId = true;
                m_NextExecutionElementStorageId = value;
                NotifyPropertyChanged("NextExecutionElementStorageId");
            }

            get
            {
                if (m_IsValidNextExecutionElementStorageId == true)
                {
                    return m_NextExecutionElementStorageId;
                }
                else
                {
                    throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
                }
            }
        }

        public bool IsValidNextExecutionElementStorageId
        {
            set
            {
                // Example: with the id at 42, setting the flag false stores 0 and makes the getter
                // throw; setting it true again yields 0, not 42, because the old value is not
                // kept.
                if (value != m_IsValidNextExecutionElementStorageId)
                {
                    NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidNextExecutionElementStorageId = value;
                }
            }

            get
            {
                return m_IsValidNextExecutionElementStorageId;
            }
        }

        [ElementInfoSeqClsOpt(@"Description", @"", XmlElementType.Element, typeof(TranslatableStringType))]
        public TranslatableStringType Description
        {
            set
            {
                // Null clears the optional element; a non-null object is renamed to the
                // Description tag and then stored by reference.
                if (value == null)
                {
                    m_Description = null;
                }
                else
                {
                    // Renaming happens on the caller's own object, so an instance passed in here
                    // takes the Description element name even if it was built under another name.
                    SetElementName((XmlObjectBase)value, "Description");
                    m_Description = value;
                }
                NotifyPropertyChanged("Description");
            }

            get
            {
                return m_Description;
            }
        }

        [ElementInfoSeqClsOpt(@"Response", @"", XmlElementType.Element, typeof(ResponseGroupType))]
        public ResponseGroupType Response
        {
            set
            {
                if (value == null)
                {
                    m_Response = null;
                }
                else
                {
                    // Same pattern as Description: the passed object is renamed to the Response
                    // tag and stored by reference.
                    SetElementName((XmlObjectBase)value, "Response");
                    m_Response = value;
                }
                NotifyPropertyChanged("Response");
            }

            get
            {
                return m_Response;
            }
        }

        [AttributeInfoPrimitive(@"IdToTest", @"", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string IdToTest
        {
            set
            {

                // Here whitespace handling runs first, so the restriction check sees the processed
                // string. TimerId does the two steps in the opposite order.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(2, value);
                m_IdToTest = value;
                NotifyPropertyChanged("IdToTest");
            }

            get
            {
                return m_IdToTest;
            }
        }

        [AttributeInfoEnum(@"TrueWhen", @"", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
        public Enumerations.TrueWhenEnum TrueWhen
        {
            // TrueWhen has no validity flag; assignment just stores the value and notifies, and
            // Init starts it at WHEN_TRUE.
            set
            {

                m_TrueWhen = value;
                NotifyPropertyChanged("TrueWhen");
            }

            get
            {
                return m_TrueWhen;
            }
        }

        [AttributeInfoPrimitive(@"MustBeTrueFor_Seconds", @"", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint MustBeTrueFor_Seconds
        {
            set
            {
                // Same check-then-mark-valid order as NextExecutionElementStorageId, so a rejected
                // value leaves the previous state untouched.
                CheckAttributeRestriction(4, value);
                m_IsValidMustBeTrueFor_Seconds = true;
                m_MustBeTrueFor_Seconds = value;
                NotifyPropertyChanged("MustBeTrueFor_Seconds");
            }

            get
            {
                if (m_IsValidMustBeTrueFor_Seconds == true)
                {
                    return m_MustBeTrueFor_Seconds;
                }
                else
                {
                    throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
                }
            }
        }

        public bool IsValidMustBeTrueFor_Seconds
        {
            set
            {
                // Clearing or re-enabling the flag goes through the public setter with 0, so it
                // also runs the restriction check and raises a notification for
                // MustBeTrueFor_Seconds.
                if (value != m_IsValidMustBeTrueFor_Seconds)
                {
                    MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidMustBeTrueFor_Seconds = value;
                }
            }

            get
            {
                return m_IsValidMustBeTrueFor_Seconds;
            }
        }

        [AttributeInfoPrimitive(@"Timeout_Seconds", @"", "IsValidTimeout_Seconds", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Timeout_Seconds
        {
            set
            {
                // Example: assigning 30 marks Timeout_Seconds valid and stores 30; a later
                // IsValidTimeout_Seconds = false replaces it with 0 and hides it.
                CheckAttributeRestriction(5, value);
                m_IsValidTimeout_Seconds = true;
                m_Timeout_Seconds = value;
                NotifyPropertyChanged("Timeout_Seconds");
            }

            get
            {
                if (m_IsValidTimeout_Seconds == true)
                {
                    return m_Timeout_Seconds;
                }
                else
                {
                    throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
                }
            }
        }

        public bool IsValidTimeout_Seconds
        {
            set
            {
                if (value != m_IsValidTimeout_Seconds)
                {
                    // Resets to the same 0 default that Init uses before the requested flag is
                    // stored.
                    Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidTimeout_Seconds = value;
                }
            }

            get
            {
                return m_IsValidTimeout_Seconds;
            }
        }

        [AttributeInfoEnum(@"TypeOfTimeout", @"", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
        public Enumerations.TimeoutEnum TypeOfTimeout
        {
            set
            {
                // Assignment always revalidates TypeOfTimeout, including assignment of NONE.
                m_TypeOfTimeout = value;
                m_IsValidTypeOfTimeout = true;
                NotifyPropertyChanged("TypeOfTimeout");
            }

            get
            {
                if (m_IsValidTypeOfTimeout == true)
                {
                    return m_TypeOfTimeout;
                }
                else
                {
                    throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");
                }
            }
        }

        public bool IsValidTypeOfTimeout
        {
            set
            {
                // Flag changes store NONE, the Init default, before the requested flag is applied.
                if (value != m_IsValidTypeOfTimeout)
                {
                    TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
                    m_IsValidTypeOfTimeout = value;
                }
            }

            get
            {
                return m_IsValidTypeOfTimeout;
            }
        }

        [AttributeInfoPrimitive(@"TimerId", @"", "IsValidTimerId", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string TimerId
        {
            set
            {
                // The restriction check receives the raw value before whitespace handling, and the
                // flag is set only after both steps succeed.
                CheckAttributeRestriction(7, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidTimerId = true;
                m_TimerId = value;
                NotifyPropertyChanged("TimerId");
            }

            get
            {
                if (m_IsValidTimerId == true)
                {
                    return m_TimerId;
                }
                else
                {
                    throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
                }
            }
        }

        public bool IsValidTimerId
        {
            set
            {
                if (value != m_IsValidTimerId)
                {
                    // Clearing the flag writes an empty string through the setter, so the stored
                    // id becomes "" with the flag false, which is the same state Init gives.
                    TimerId = "";
                    m_IsValidTimerId = value;
                }
            }

            get
            {
                return m_IsValidTimerId;
            }
        }

        [AttributeInfoPrimitive(@"StringValue", @"", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string StringValue
        {
            set
            {
                // No flag is kept, so an empty StringValue is an ordinary value rather than an
                // absent one.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(8, value);
                m_StringValue = value;
                NotifyPropertyChanged("StringValue");
            }

            get
            {
                return m_StringValue;
            }
        }

        [AttributeInfoPrimitive(@"TestIfContains", @"", "IsValidTestIfContains", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool TestIfContains
        {
            set
            {
                // The checked value is stored only after the check passes, and the flag turns true
                // even when false is assigned.
                CheckAttributeRestriction(9, value);
                m_IsValidTestIfContains = true;
                m_TestIfContains = value;
                NotifyPropertyChanged("TestIfContains");
            }

            get
            {
                if (m_IsValidTestIfContains == true)
                {
                    return m_TestIfContains;
                }
                else
                {
                    throw new LtInvalidStateException("The Property TestIfContains is not valid. Set TestIfContainsValid = true");
                }
            }
        }

        public bool IsValidTestIfContains
        {
            set
            {
                if (value != m_IsValidTestIfContains)
                {
                    // The reset default is true, not false. Clearing and restoring the flag
                    // therefore turns a stored false into true.
                    TestIfContains = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidTestIfContains = value;
                }
            }

            get
            {
                return m_IsValidTestIfContains;
            }
        }

        [AttributeInfoEnum(@"TestOperator", @"", "IsValidTestOperator", typeof(Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", "EQUAL")]
        public Enumerations.ConditionOperatorEnum TestOperator
        {
            set
            {
                // Assigning any operator, including EQUAL, marks the operator valid.
                m_TestOperator = value;
                m_IsValidTestOperator = true;
                NotifyPropertyChanged("TestOperator");
            }

            get
            {
                if (m_IsValidTestOperator == true)
                {
                    return m_TestOperator;
                }
                else
                {
                    throw new LtInvalidStateException("The Property TestOperator is not valid. Set TestOperatorValid = true");
                }
            }
        }

        public bool IsValidTestOperator
        {
            set
            {
                if (value != m_IsValidTestOperator)
                {
                    // Flag changes store EQUAL, the Init default, so a previously chosen operator
                    // is lost.
                    TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
                    m_IsValidTestOperator = value;
                }
            }

            get
            {
                return m_IsValidTestOperator;
            }
        }

        /// <summary>
        /// Public counterpart of TargetNamespace; both return the same schema namespace string and
        /// must stay equal.
        /// </summary>
        public override string Namespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        /// <summary>
        /// Returns this same instance, so callers that work with the base type operate on the live
        /// object, not a copy.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
#pragma warning restore 108, 472, 114, 3021
