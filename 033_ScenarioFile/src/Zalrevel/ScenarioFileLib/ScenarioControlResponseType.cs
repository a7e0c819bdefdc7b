/*
 * Holds a response carrying a delay, a new state taken from ScenarioControlEnum, a duration and a
 * debrief flag, and implements IResponseType. The three primitive attributes follow the
 * validity-flag pattern. Their getters throw LtInvalidStateException while the flag is false,
 * their setters run CheckAttributeRestriction and mark the value valid, and their IsValid setters
 * reset to the default before storing the flag. NewState has no flag and no restriction check, so
 * it is always readable. Init sets defaults of 0, PAUSE, 0 and false, and Clone copies every field
 * into a fresh instance with the same element name.
 */
using System;

using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Utils;
using XmlBase = LiquidTechnologies.Runtime.Net40.XmlObjectBase;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfoAttribute(XmlBase.XmlElementGroupType.Sequence, XmlBase.XmlElementType.Element, "ScenarioControlResponseType", "http://www.zalrevel.com/Scenario", true, true, ConversionType.type_none, null, false)]
    public class ScenarioControlResponseType : Zalrevel.ScenarioFile.XmlCommonBase, IResponseType


    {
        protected bool m_IsValidDelay_Seconds = false;
        protected uint m_Delay_Seconds = 0;
        /// <summary>
        /// NewState is set to PAUSE both here and in Init and has no validity flag.
        /// </summary>
        protected Enumerations.ScenarioControlEnum m_NewState = Enumerations.ScenarioControlEnum.PAUSE;
        protected bool m_IsValidDuration_Seconds = false;
        protected uint m_Duration_Seconds = 0;
        protected bool m_IsValidDirectlyToDebriefAtEnd = false;
        protected bool m_DirectlyToDebriefAtEnd = false;

        // CTOR

        public ScenarioControlResponseType()
        {
            _elementName = "ScenarioControlResponseType";
            Init();
        }

        public ScenarioControlResponseType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // Each construction, including the one in Clone, writes this shared static on
            // Registration.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Defaults come from parsed text: 0 for both unsigned second counts and false for the
            // debrief flag, and every attribute starts valid.
            m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceRule.Collapse);
            m_IsValidDelay_Seconds = true;
            m_NewState = Enumerations.ScenarioControlEnum.PAUSE;
            m_Duration_Seconds = Conversions.ui4FromString("0", WhitespaceRule.Collapse);
            m_IsValidDuration_Seconds = true;
            m_DirectlyToDebriefAtEnd = Conversions.booleanFromString("false", WhitespaceRule.Collapse);
            m_IsValidDirectlyToDebriefAtEnd = true;
        }

        public override object Clone()
        {
            // The constructor runs Init first, then every value and flag is copied directly,
            // without change notifications or restriction checks.
            ScenarioControlResponseType abScenarioControlResponseType = new ScenarioControlResponseType(_elementName);
            abScenarioControlResponseType.m_Delay_Seconds = m_Delay_Seconds;
            abScenarioControlResponseType.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
            abScenarioControlResponseType.m_NewState = m_NewState;
            abScenarioControlResponseType.m_Duration_Seconds = m_Duration_Seconds;
            abScenarioControlResponseType.m_IsValidDuration_Seconds = m_IsValidDuration_Seconds;
            abScenarioControlResponseType.m_DirectlyToDebriefAtEnd = m_DirectlyToDebriefAtEnd;
            abScenarioControlResponseType.m_IsValidDirectlyToDebriefAtEnd = m_IsValidDirectlyToDebriefAtEnd;
            return abScenarioControlResponseType;

        }
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }


        //--------------------------
        // ATTRIBUTE PROPERTIES
		
        [AttributeInfoPrimitiveAttribute("Delay_Seconds", "", "IsValidDelay_Seconds", ConversionType.type_ui4, null, WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 Delay_Seconds
        {
            get
            {
                if (!m_IsValidDelay_Seconds) { throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true"); }
                return m_Delay_Seconds;
            }
            set
            {
                // check all the attribute restrictions, i.e. string length, valid enum, primitive range, regex etc.
                CheckAttributeRestriction(0, value);
                m_IsValidDelay_Seconds = true;
                m_Delay_Seconds = value;
                NotifyPropertyChanged("Delay_Seconds");
            }
        }
		
		public bool IsValidDelay_Seconds
        {
            get { return m_IsValidDelay_Seconds; }
            set
            {
                // Only a change of the flag acts; the reset writes 0 through the setter, so a
                // restriction check and a Delay_Seconds notification happen even when the flag is
                // being cleared.
                if (value != m_IsValidDelay_Seconds)
                {
                    Delay_Seconds = Conversions.ui4FromString("0", WhitespaceRule.Collapse); // Set default value, if there is one.
                    m_IsValidDelay_Seconds = value;
                }
            }
        }
		
		/// <summary>
		/// The attribute names the Enumerations methods used to convert NewState from and to
		/// strings.
		/// </summary>
		[AttributeInfoEnumAttribute("NewState", "", typeof(Enumerations), "ScenarioControlEnumFromString", "ScenarioControlEnumToString", null)]
        public Enumerations.ScenarioControlEnum NewState
        {
            get
            {
                
                // The getter never throws, since there is no validity state to check.
                return m_NewState;
            }
            set
            {
                // Any enum value is stored as given; unlike the other setters there is no
                // CheckAttributeRestriction call.
                m_NewState = value;
                NotifyPropertyChanged("NewState");

            }
        }
		
        /// <summary>
        /// Index 2 here and 3 for DirectlyToDebriefAtEnd follow the order of the attribute
        /// properties, with NewState taking position 1 though it is never checked.
        /// </summary>
        [AttributeInfoPrimitiveAttribute("Duration_Seconds", "", "IsValidDuration_Seconds", ConversionType.type_ui4, null, WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public UInt32 Duration_Seconds
        {
            get
            {
                if (!m_IsValidDuration_Seconds) { throw new LtInvalidStateException("The Property Duration_Seconds is not valid. Set Duration_SecondsValid = true"); }
                return m_Duration_Seconds;
            }
            set
            {
                // check all the attribute restrictions, i.e. string length, valid enum, primitive range, regex etc.
                CheckAttributeRestriction(2, value);
                m_IsValidDuration_Seconds = true;
                m_Duration_Seconds = value;
                NotifyPropertyChanged("Duration_Seconds");
            }
        }
		
		public bool IsValidDuration_Seconds
        {
            get { return m_IsValidDuration_Seconds; }
            set
            {
                // Example: with Duration_Seconds at 60, setting the flag to false stores 0 through
                // the setter and then clears the flag, so reading the property throws; setting it
                // back to true leaves 0.
                if (value != m_IsValidDuration_Seconds)
                {
                    Duration_Seconds = Conversions.ui4FromString("0", WhitespaceRule.Collapse); // Set default value, if there is one.
                    m_IsValidDuration_Seconds = value;
                }
            }
        }
		
        [AttributeInfoPrimitiveAttribute("DirectlyToDebriefAtEnd", "", "IsValidDirectlyToDebriefAtEnd", ConversionType.type_boolean, null, WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool DirectlyToDebriefAtEnd
        {
            get
            {
                if (!m_IsValidDirectlyToDebriefAtEnd) { throw new LtInvalidStateException("The Property DirectlyToDebriefAtEnd is not valid. Set DirectlyToDebriefAtEndValid = true"); }
                return m_DirectlyToDebriefAtEnd;
            }
            set
            {
                // check all the attribute restrictions, i.e. string length, valid enum, primitive range, regex etc.
                CheckAttributeRestriction(3, value);
                m_IsValidDirectlyToDebriefAtEnd = true;
                m_DirectlyToDebriefAtEnd = value;
                NotifyPropertyChanged("DirectlyToDebriefAtEnd");
            }
        }
		
		public bool IsValidDirectlyToDebriefAtEnd
        {
            get { return m_IsValidDirectlyToDebriefAtEnd; }
            set
            {
                // Same reset pattern: the property is set to false, raising its change
                // notification, before the flag takes the requested value.
                if (value != m_IsValidDirectlyToDebriefAtEnd)
                {
                    DirectlyToDebriefAtEnd = Conversions.booleanFromString("false", WhitespaceRule.Collapse); // Set default value, if there is one.
                    m_IsValidDirectlyToDebriefAtEnd = value;
                }
            }
        }

        public override string Namespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        /// <summary>
        /// Returns the instance itself as its XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
