/*
 * Maps five scenario XML types onto objects: a timeout condition, a list of timer-variable
 * responses and the response item itself, a language-tagged text value, and a trend response that
 * holds trend items. Both constructors of each class store the element name and then call Init, so
 * every new object starts from the defaults set there. Attributes that may be absent carry an
 * IsValid flag. Reading the value while the flag is false throws LtInvalidStateException, any
 * assignment through the property sets the flag, and changing the flag resets the value to its
 * default. Clone deep-copies child elements and collections, and each value property's setter
 * raises a property-change notification under its own name.
 */
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;


namespace Zalrevel.ScenarioFileLib
{
    // Class: TimeoutConditionType
    // Attributes:
    // - Transition[Enumerations.TransitionEnum]
    // - NextExecutionElementStorageId[ui4]
    // - TypeOfTimeout[Enumerations.TimeoutEnum]
    // - TimerId[istring]{0, 1}
    // - Seconds[ui4]
    // - TestOperator[Enumerations.TimeoutOperatorEnum]{0, 1}
    // Elements:
    // - Description[TranslatableStringType]{0, 1}
    // - Response[ResponseGroupType]{0, 1}
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.EltClass, XmlObjectBase.XmlElementType.Normal, "TimeoutConditionType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.none, null, false)]
    public class TimeoutConditionType : Zalrevel.ScenarioFile.XmlCommonBase, IConditionType
    {
        /// <summary>
        /// Transition starts valid with NONE, the default named in its attribute info, so a fresh
        /// object returns NONE without any assignment.
        /// </summary>
        protected Enumerations.TransitionEnum m_Transition;
        protected bool m_IsValidTransition;
        protected bool m_IsValidNextExecutionElementStorageId;
        protected uint m_NextExecutionElementStorageId;
        protected TranslatableStringType m_Description;
        protected ResponseGroupType m_Response;
        protected Enumerations.TimeoutEnum m_TypeOfTimeout;
        /// <summary>
        /// TimerId and TestOperator start invalid in Init, so both count as absent until they are
        /// assigned or their flag is turned on. TypeOfTimeout and Seconds have no flag, and their
        /// getters always return the stored value.
        /// </summary>
        protected bool m_IsValidTimerId;
        protected string m_TimerId;
        protected uint m_Seconds;
        protected Enumerations.TimeoutOperatorEnum m_TestOperator;
        protected bool m_IsValidTestOperator;

        #region Constructors

        // Default constructor

        public TimeoutConditionType()
        {
            // The parameterless constructor uses the type name as the element name. The string
            // overload stores a name chosen by the caller, and Clone uses that overload so a copy
            // keeps the original's element name.
            _elementName = "TimeoutConditionType";

            Init();
        }

        public TimeoutConditionType(string elementName)
        {
            _elementName = elementName;

            // Init must run after the element name is set; it fills every field, so no field is
            // read before it is given a value.
            Init();
        }

        /// <summary>
        /// Resets every field to its default and decides the initial validity of each optional
        /// attribute. Clone relies on this: its copy starts from these defaults before its fields
        /// are overwritten.
        /// </summary>
        protected override void Init()
        {
            // Writes zero to a static field on the registration class each time an object is
            // initialised. All five classes in this file do the same, so the value is shared by
            // every instance.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

            // Attributes
            m_Transition = Enumerations.TransitionEnum.NONE;
            m_IsValidTransition = true;
            // ui4FromString parses "0" under the collapse rule, giving 0, which matches the "0"
            // default in the attribute info for NextExecutionElementStorageId.
            m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidNextExecutionElementStorageId = true;

            // Elements/Groups
            m_Description = null;
            m_Response = null;
            m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
            m_TimerId = "";
            m_IsValidTimerId = false;
            m_Seconds = 0;
            // While m_IsValidTestOperator is false the getter throws, so LESS_EQUAL cannot be read
            // until the flag is turned on. Turning it on stores LESS_EQUAL again.
            m_TestOperator = Enumerations.TimeoutOperatorEnum.LESS_EQUAL;
            m_IsValidTestOperator = false;
        }

        #endregion

        #region Copy method

        /// <summary>
        /// Performs a copy of this object and returns the copy to the caller
        /// </summary>
        public override object Clone()
        {
            // The copy is built with the same element name, so its Init runs first and every line
            // below overwrites a default. Fields are written directly, so the copy gets no
            // restriction check and raises no change notification.
            TimeoutConditionType iTimeoutConditionType = new TimeoutConditionType(_elementName);

            // Attributes
            iTimeoutConditionType.m_Transition = m_Transition;
            iTimeoutConditionType.m_IsValidTransition = m_IsValidTransition;
            iTimeoutConditionType.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
            iTimeoutConditionType.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;

            // Elements/Groups
            iTimeoutConditionType.m_Description = null;

            // Child elements are cloned rather than shared, so edits to the copy's Description or
            // Response do not reach this object. A null child stays null in the copy.
            if(m_Description != null)
            {
                iTimeoutConditionType.m_Description = (TranslatableStringType) (m_Description).Clone();
            }

            iTimeoutConditionType.m_Response = null;

            if(m_Response != null)
            {
                iTimeoutConditionType.m_Response = (ResponseGroupType) (m_Response).Clone();
            }

            iTimeoutConditionType.m_TypeOfTimeout = m_TypeOfTimeout;
            // Strings are immutable, so copying the reference gives an independent value.
            iTimeoutConditionType.m_TimerId = m_TimerId;
            iTimeoutConditionType.m_IsValidTimerId = m_IsValidTimerId;
            iTimeoutConditionType.m_Seconds = m_Seconds;
            iTimeoutConditionType.m_TestOperator = m_TestOperator;
            iTimeoutConditionType.m_IsValidTestOperator = m_IsValidTestOperator;

            return iTimeoutConditionType;
        }

        #endregion

        // Should be overridden to return the target namespace of the class
        protected override string TargetNamespace
        {
            get
            {
                // Returns the same namespace string as the public Namespace property further down.
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// The attribute info names the validity property, the conversion helpers on Enumerations
        /// used to turn the enum to and from text, and NONE as the default.
        /// </summary>
        [AttributeInfoEnumAttribute("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
        public Enumerations.TransitionEnum Transition
        {
            get
            {
                // Throws once the attribute has been marked absent through IsValidTransition.
                if(m_IsValidTransition == false)
                {
                    throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
                }

                return m_Transition;
            }
            set
            {
                // Assigning any value, including NONE, marks the attribute present. No restriction
                // check runs for this enum attribute.
                m_Transition = value;
                m_IsValidTransition = true;

                NotifyPropertyChanged("Transition");
            }
        }

        public bool IsValidTransition
        {
            get
            {
                return m_IsValidTransition;
            }
            set
            {
                // Only a change of flag has an effect. The value is first reset to NONE through
                // the property setter, which sets the flag true and raises a notification, and
                // then the requested flag is stored. For example, setting false on a present
                // Transition leaves m_Transition at NONE and makes the getter throw; setting true
                // again then returns NONE.
                if(value != m_IsValidTransition)
                {
                    Transition = Enumerations.TransitionEnum.NONE;

                    m_IsValidTransition = value;
                }
            }
        }

        [AttributeInfoPrimitiveAttribute("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint NextExecutionElementStorageId
        {
            get
            {
                if(m_IsValidNextExecutionElementStorageId == false)
                {
                    throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
                }

                return m_NextExecutionElementStorageId;
            }
            set
            {
                // The first argument is the attribute's zero-based position in the attribute list
                // above the class: Transition is 0, NextExecutionElementStorageId 1, TypeOfTimeout
                // 2, TimerId 3 and Seconds 4. The check runs before the flag or the value changes.
                CheckAttributeRestriction(1, value);
                m_IsValidNextExecutionElementStorageId = true;


                m_NextExecutionElementStorageId = value;

                NotifyPropertyChanged("NextExecutionElementStorageId");
            }
        }

        public bool IsValidNextExecutionElementStorageId
        {
            get
            {
                return m_IsValidNextExecutionElementStorageId;
            }
            set
            {
                if(value != m_IsValidNextExecutionElementStorageId)
                {
                    // Changing the flag stores 0 through the setter, so turning it back on from
                    // absent yields 0, not the previous value.
                    NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);

                    m_IsValidNextExecutionElementStorageId = value;
                }
            }
        }

        [ElementInfoSeqClsOptAttribute("Description", "", XmlElementType.Normal, typeof(TranslatableStringType))]
        public TranslatableStringType Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                // Null removes the optional element. A non-null child is first given the element
                // name Description, and then the reference itself is stored without copying, so
                // later edits by the caller show through here.
                if(value == null)
                {
                    m_Description = null;
                }
                else
                {
                    SetElementName(value, "Description");
                    m_Description = value;
                }

                NotifyPropertyChanged("Description");
            }
        }

        [ElementInfoSeqClsOptAttribute("Response", "", XmlElementType.Normal, typeof(ResponseGroupType))]
        public ResponseGroupType Response
        {
            get
            {
                return m_Response;
            }
            set
            {
                if(value == null)
                {
                    m_Response = null;
                }
                else
                {
                    // The child is given the element name Response before it is stored. As with
                    // Description, the object is kept rather than copied.
                    SetElementName(value, "Response");
                    m_Response = value;
                }

                NotifyPropertyChanged("Response");
            }
        }

        /// <summary>
        /// TypeOfTimeout has no validity flag and a null default in its attribute info, unlike the
        /// {0, 1} attributes listed above the class. Its getter always returns the stored value,
        /// which is NONE after Init.
        /// </summary>
        [AttributeInfoEnumAttribute("TypeOfTimeout", "", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", null)]
        public Enumerations.TimeoutEnum TypeOfTimeout
        {
            get
            {
                return m_TypeOfTimeout;
            }
            set
            {
                m_TypeOfTimeout = value;

                NotifyPropertyChanged("TypeOfTimeout");
            }
        }


        [AttributeInfoPrimitiveAttribute("TimerId", "", "IsValidTimerId", Conversions.ConversionType.istring, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string TimerId
        {
            get
            {
                if(m_IsValidTimerId == false)
                {
                    throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
                }

                return m_TimerId;
            }
            set
            {
                // The restriction check (index 3) sees the value as passed, before
                // WhitespaceUtils.Preserve runs. Id and Lang in the classes below apply Preserve
                // first.
                CheckAttributeRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidTimerId = true;


                m_TimerId = value;

                NotifyPropertyChanged("TimerId");
            }
        }

        public bool IsValidTimerId
        {
            get
            {
                return m_IsValidTimerId;
            }
            set
            {
                if(value != m_IsValidTimerId)
                {
                    // Changing the flag stores an empty string through the setter. A fresh object
                    // whose flag is turned on therefore returns "" instead of throwing.
                    TimerId = "";

                    m_IsValidTimerId = value;
                }
            }
        }

        [AttributeInfoPrimitiveAttribute("Seconds", "", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Seconds
        {
            get
            {
                return m_Seconds;
            }
            set
            {
                // Seconds uses restriction index 4. It has no validity flag, so it is always
                // readable and is 0 after Init.
                CheckAttributeRestriction(4, value);


                m_Seconds = value;
                NotifyPropertyChanged("Seconds");
            }
        }

        [AttributeInfoEnumAttribute("TestOperator", "", "IsValidTestOperator", typeof(Enumerations), "TimeoutOperatorEnumFromString", "TimeoutOperatorEnumToString", null)]
        public Enumerations.TimeoutOperatorEnum TestOperator
        {
            get
            {
                if(m_IsValidTestOperator == false)
                {
                    throw new LtInvalidStateException("The Property TestOperator is not valid. Set TestOperatorValid = true");
                }

                return m_TestOperator;
            }
            set
            {
                m_TestOperator = value;
                m_IsValidTestOperator = true;

                NotifyPropertyChanged("TestOperator");
            }
        }

        public bool IsValidTestOperator
        {
            get
            {
                return m_IsValidTestOperator;
            }
            set
            {
                if(value != m_IsValidTestOperator)
                {
                    // Resets to LESS_EQUAL, the same value Init stores, before the requested flag
                    // is written.
                    TestOperator = Enumerations.TimeoutOperatorEnum.LESS_EQUAL;

                    m_IsValidTestOperator = value;
                }
            }
        }

        /// <summary>
        /// Both this and TargetNamespace return one constant, so every object of the class reports
        /// the same namespace.
        /// </summary>
        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Returns the object itself, so callers that work through the base type operate on this
        /// instance.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }


    // Class: TimerVariableResponsesType
    // Elements:
    // - TimerVariableResponse[TimerVariableResponseType] [1 - unbounded]
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.EltClass, XmlObjectBase.XmlElementType.Normal, "TimerVariableResponsesType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.none, null, false)]
    public class TimerVariableResponsesType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// Holds the TimerVariableResponse children. Init creates the collection with a minimum of
        /// 1 and a maximum of -1, matching the [1 - unbounded] occurrence listed above, so a new
        /// object starts with no items, below that minimum.
        /// </summary>
        protected Zalrevel.ScenarioFile.XmlObjectCollection<TimerVariableResponseType> m_TimerVariableResponseCol;

        #region Constructors

        // Default constructor

        public TimerVariableResponsesType()
        {
            _elementName = "TimerVariableResponsesType";

            Init();
        }

        public TimerVariableResponsesType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

            // Elements/Groups
            m_TimerVariableResponseCol = new Zalrevel.ScenarioFile.XmlObjectCollection<TimerVariableResponseType>("TimerVariableResponse", "", 1, -1, false);
        }

        #endregion

        #region Copy method

        /// <summary>
        /// Performs a copy of this object and returns the copy to the caller
        /// </summary>
        public override object Clone()
        {
            // The copy's collection is created empty by its own Init. Each item is then cloned and
            // added in iteration order, so the copy shares no items with this object.
            TimerVariableResponsesType iTimerVariableResponsesType = new TimerVariableResponsesType(_elementName);

            // Elements/Groups
            foreach(TimerVariableResponseType iTimerVariableResponse in m_TimerVariableResponseCol)
            {
                iTimerVariableResponsesType.m_TimerVariableResponseCol.Add((TimerVariableResponseType) (iTimerVariableResponse).Clone());
            }

            return iTimerVariableResponsesType;
        }

        #endregion

        // Should be overridden to return the target namespace of the class
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        /// <summary>
        /// Read-only property: callers change the items of the returned collection rather than
        /// replacing the collection.
        /// </summary>
        [ElementInfoSeqClsColAttribute("TimerVariableResponse", "", XmlElementType.Normal)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<TimerVariableResponseType> TimerVariableResponseCol { get { return m_TimerVariableResponseCol; } }

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }


    // Class: TimerVariableResponseType
    // Attributes:
    // - Delay_Seconds[ui4]
    // - Id[Namespace=http://www.zalrevel.com/ScenarioistringAtt]
    // - NewSecondsValue[double]
    // - SetType[Enumerations.SetTypeEnum]
    // - RunningStatus[Enumerations.TimerStatusEnum]
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.EltClass, XmlObjectBase.XmlElementType.Normal, "TimerVariableResponseType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.none, null, false)]
    public class TimerVariableResponseType : Zalrevel.ScenarioFile.XmlCommonBase, IResponseType
    {
        /// <summary>
        /// Delay_Seconds and SetType start valid with their attribute-info defaults of 0 and
        /// SET_ABSOLUTE. NewSecondsValue starts absent, and Id and RunningStatus have no flag.
        /// </summary>
        protected bool m_IsValidDelay_Seconds;
        protected uint m_Delay_Seconds;
        /// <summary>
        /// Id is the only attribute in this file whose attribute info names a namespace, matching
        /// the Namespace= entry in the list above the class.
        /// </summary>
        protected string m_Id;
        protected bool m_IsValidNewSecondsValue;
        protected double m_NewSecondsValue;
        protected Enumerations.SetTypeEnum m_SetType;
        protected bool m_IsValidSetType;
        protected Enumerations.TimerStatusEnum m_RunningStatus;

        #region Constructors

        // Default constructor

        public TimerVariableResponseType()
        {
            _elementName = "TimerVariableResponseType";

            Init();
        }

        public TimerVariableResponseType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

            // Attributes
            m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidDelay_Seconds = true;
            m_Id = "";
            m_NewSecondsValue = 0;
            m_IsValidNewSecondsValue = false;
            m_SetType = Enumerations.SetTypeEnum.SET_ABSOLUTE;
            m_IsValidSetType = true;
            // START is the initial running status. RunningStatus has no flag, so its getter always
            // returns the stored value.
            m_RunningStatus = Enumerations.TimerStatusEnum.START;
        }

        #endregion

        #region Copy method

        /// <summary>
        /// Performs a copy of this object and returns the copy to the caller
        /// </summary>
        public override object Clone()
        {
            // Every field here is a value type or a string, so direct assignment produces a
            // complete copy with no child cloning.
            TimerVariableResponseType iTimerVariableResponseType = new TimerVariableResponseType(_elementName);

            // Attributes
            iTimerVariableResponseType.m_Delay_Seconds = m_Delay_Seconds;
            iTimerVariableResponseType.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
            iTimerVariableResponseType.m_Id = m_Id;
            iTimerVariableResponseType.m_NewSecondsValue = m_NewSecondsValue;
            iTimerVariableResponseType.m_IsValidNewSecondsValue = m_IsValidNewSecondsValue;
            iTimerVariableResponseType.m_SetType = m_SetType;
            iTimerVariableResponseType.m_IsValidSetType = m_IsValidSetType;
            iTimerVariableResponseType.m_RunningStatus = m_RunningStatus;

            return iTimerVariableResponseType;
        }

        #endregion

        // Should be overridden to return the target namespace of the class
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        [AttributeInfoPrimitiveAttribute("Delay_Seconds", "", "IsValidDelay_Seconds", Conversions.ConversionType.ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public uint Delay_Seconds
        {
            get
            {
                if(m_IsValidDelay_Seconds == false)
                {
                    throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");
                }

                return m_Delay_Seconds;
            }
            set
            {
                // Restriction index 0 matches Delay_Seconds being first in the attribute list.
                // Assigning it marks the attribute present.
                CheckAttributeRestriction(0, value);
                m_IsValidDelay_Seconds = true;


                m_Delay_Seconds = value;

                NotifyPropertyChanged("Delay_Seconds");
            }
        }

        public bool IsValidDelay_Seconds
        {
            get
            {
                return m_IsValidDelay_Seconds;
            }
            set
            {
                if(value != m_IsValidDelay_Seconds)
                {
                    // Changing the flag stores 0 through the setter and then writes the requested
                    // flag.
                    Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);

                    m_IsValidDelay_Seconds = value;
                }
            }
        }

        [AttributeInfoPrimitiveAttribute("Id", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.istring, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                // Preserve runs before the restriction check (index 1), so the check sees the
                // processed value. Id has no validity flag and holds an empty string after Init.
                value = WhitespaceUtils.Preserve(value);

                CheckAttributeRestriction(1, value);


                m_Id = value;
                NotifyPropertyChanged("Id");
            }
        }

        [AttributeInfoPrimitiveAttribute("NewSecondsValue", "", "IsValidNewSecondsValue", Conversions.ConversionType.dbl, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public double NewSecondsValue
        {
            get
            {
                if(m_IsValidNewSecondsValue == false)
                {
                    throw new LtInvalidStateException("The Property NewSecondsValue is not valid. Set NewSecondsValueValid = true");
                }

                return m_NewSecondsValue;
            }
            set
            {
                // NewSecondsValue is a double checked with restriction index 2. Assigning it marks
                // the attribute present.
                CheckAttributeRestriction(2, value);
                m_IsValidNewSecondsValue = true;


                m_NewSecondsValue = value;

                NotifyPropertyChanged("NewSecondsValue");
            }
        }

        public bool IsValidNewSecondsValue
        {
            get
            {
                return m_IsValidNewSecondsValue;
            }
            set
            {
                if(value != m_IsValidNewSecondsValue)
                {
                    // Turning the flag on for a fresh object stores 0 and makes the getter return
                    // 0 instead of throwing.
                    NewSecondsValue = 0;

                    m_IsValidNewSecondsValue = value;
                }
            }
        }

        /// <summary>
        /// The attribute info gives SET_ABSOLUTE as the default, the same value Init stores with
        /// the flag already true.
        /// </summary>
        [AttributeInfoEnumAttribute("SetType", "", "IsValidSetType", typeof(Enumerations), "SetTypeEnumFromString", "SetTypeEnumToString", "SET_ABSOLUTE")]
        public Enumerations.SetTypeEnum SetType
        {
            get
            {
                if(m_IsValidSetType == false)
                {
                    throw new LtInvalidStateException("The Property SetType is not valid. Set SetTypeValid = true");
                }

                return m_SetType;
            }
            set
            {
                m_SetType = value;
                m_IsValidSetType = true;

                NotifyPropertyChanged("SetType");
            }
        }

        public bool IsValidSetType
        {
            get
            {
                return m_IsValidSetType;
            }
            set
            {
                if(value != m_IsValidSetType)
                {
                    // Changing the flag resets SetType to SET_ABSOLUTE through the setter, then
                    // stores the requested flag.
                    SetType = Enumerations.SetTypeEnum.SET_ABSOLUTE;

                    m_IsValidSetType = value;
                }
            }
        }

        [AttributeInfoEnumAttribute("RunningStatus", "", typeof(Enumerations), "TimerStatusEnumFromString", "TimerStatusEnumToString", null)]
        public Enumerations.TimerStatusEnum RunningStatus
        {
            get
            {
                return m_RunningStatus;
            }
            set
            {
                // RunningStatus has no restriction check and no flag; any enum value is stored as
                // given.
                m_RunningStatus = value;

                NotifyPropertyChanged("RunningStatus");
            }
        }

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }


    // Class: TranslatableStringType (but primitive base of istring)
    // Attributes:
    // - Lang[istring]
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.EltClass, XmlObjectBase.XmlElementType.Normal, "TranslatableStringType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.istring, null, false)]
    public class TranslatableStringType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// Lang is the only attribute. _primitiveValue holds the element's own text content, which
        /// has no validity flag and no restriction index.
        /// </summary>
        protected string m_Lang;
        protected string _primitiveValue;

        #region Constructors

        // Default constructor

        public TranslatableStringType()
        {
            _elementName = "TranslatableStringType";

            Init();
        }

        public TranslatableStringType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

            // Attributes
            m_Lang = "";
            // Both the language and the text start as empty strings, so both getters return a
            // value on a fresh object.
            _primitiveValue = "";
        }

        #endregion

        #region Copy method

        /// <summary>
        /// Performs a copy of this object and returns the copy to the caller
        /// </summary>
        public override object Clone()
        {
            // The copy gets both the Lang attribute and the text content. Strings are immutable,
            // so no deeper copy is needed.
            TranslatableStringType iTranslatableStringType = new TranslatableStringType(_elementName);

            // Attributes
            iTranslatableStringType.m_Lang = m_Lang;

            // Primitive
            iTranslatableStringType._primitiveValue = _primitiveValue;

            return iTranslatableStringType;
        }

        #endregion

        // Should be overridden to return the target namespace of the class
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        [AttributeInfoPrimitiveAttribute("Lang", "", Conversions.ConversionType.istring, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Lang
        {
            get
            {
                return m_Lang;
            }
            set
            {
                // Preserve is applied before the restriction check at index 0, so the stored and
                // checked values are the same.
                value = WhitespaceUtils.Preserve(value);

                CheckAttributeRestriction(0, value);


                m_Lang = value;
                NotifyPropertyChanged("Lang");
            }
        }

        /// <summary>
        /// Sets the text content through WhitespaceUtils.Preserve with no restriction check. The
        /// notification uses the name PrimitiveValue.
        /// </summary>
        public string PrimitiveValue
        {
            get
            {
                return _primitiveValue;
            }
            set
            {
                _primitiveValue = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.Preserve(value);

                NotifyPropertyChanged("PrimitiveValue");
            }
        }

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }


    // Class: TrendResponseType
    // Attributes:
    // - StopAllOther[boolean]
    // Elements:
    // - Trend[TrendType] [0 - unbounded]
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.EltClass, XmlObjectBase.XmlElementType.Normal, "TrendResponseType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.none, null, false)]
    public class TrendResponseType : Zalrevel.ScenarioFile.XmlCommonBase
    {
        /// <summary>
        /// StopAllOther has a validity flag but starts valid. The trend items live in m_TrendCol.
        /// </summary>
        protected bool m_IsValidStopAllOther;
        protected bool m_StopAllOther;
        protected Zalrevel.ScenarioFile.XmlObjectCollection<TrendType> m_TrendCol;

        #region Constructors

        // Default constructor

        public TrendResponseType()
        {
            _elementName = "TrendResponseType";

            Init();
        }

        public TrendResponseType(string elementName)
        {
            _elementName = elementName;

            Init();
        }

        protected override void Init()
        {
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;

            // Attributes
            m_StopAllOther = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            // booleanFromString parses "false" to false, so StopAllOther starts present and false,
            // matching its attribute-info default.
            m_IsValidStopAllOther = true;

            // Elements/Groups
            m_TrendCol = new Zalrevel.ScenarioFile.XmlObjectCollection<TrendType>("Trend", "", 0, -1, false);
        }

        #endregion

        #region Copy method

        /// <summary>
        /// Performs a copy of this object and returns the copy to the caller
        /// </summary>
        public override object Clone()
        {
            // The flag and value are copied directly. Each trend is cloned into the copy's own
            // collection, which its Init created empty.
            TrendResponseType iTrendResponseType = new TrendResponseType(_elementName);

            // Attributes
            iTrendResponseType.m_StopAllOther = m_StopAllOther;
            iTrendResponseType.m_IsValidStopAllOther = m_IsValidStopAllOther;

            // Elements/Groups
            foreach(TrendType iTrend in m_TrendCol)
            {
                iTrendResponseType.m_TrendCol.Add((TrendType) (iTrend).Clone());
            }

            return iTrendResponseType;
        }

        #endregion

        // Should be overridden to return the target namespace of the class
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        [AttributeInfoPrimitiveAttribute("StopAllOther", "", "IsValidStopAllOther", Conversions.ConversionType.boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool StopAllOther
        {
            get
            {
                if(m_IsValidStopAllOther == false)
                {
                    throw new LtInvalidStateException("The Property StopAllOther is not valid. Set StopAllOtherValid = true");
                }

                return m_StopAllOther;
            }
            set
            {
                // Restriction index 0 matches StopAllOther being the only attribute. Assigning
                // either true or false marks it present.
                CheckAttributeRestriction(0, value);
                m_IsValidStopAllOther = true;


                m_StopAllOther = value;

                NotifyPropertyChanged("StopAllOther");
            }
        }

        public bool IsValidStopAllOther
        {
            get
            {
                return m_IsValidStopAllOther;
            }
            set
            {
                if(value != m_IsValidStopAllOther)
                {
                    // Changing the flag resets StopAllOther to false through the setter, then
                    // stores the requested flag.
                    StopAllOther = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);

                    m_IsValidStopAllOther = value;
                }
            }
        }

        /// <summary>
        /// Init creates this collection with a minimum of 0 and a maximum of -1, matching [0 -
        /// unbounded], so an empty collection already meets its minimum.
        /// </summary>
        [ElementInfoSeqClsColAttribute("Trend", "", XmlElementType.Normal)]
        public Zalrevel.ScenarioFile.XmlObjectCollection<TrendType> TrendCol { get { return m_TrendCol; } }

        public override string Namespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
            }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
