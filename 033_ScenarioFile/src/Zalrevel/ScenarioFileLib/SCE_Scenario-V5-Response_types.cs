/*
 * Models responses to scenario events. EventResponsesType holds a list of EventResponse elements.
 * Each EventResponseType carries an optional Delay_Seconds attribute starting at 0, an EventId
 * child element, and a list of EventValue text elements. Delay_Seconds uses the value-plus-flag
 * pattern: its getter throws while the flag is false, and changing the flag resets the value to 0.
 * Both classes set their defaults in Init, which each constructor calls, and Clone copies field by
 * field, cloning each response and adding each event value string to the new list.
 */
using Zalrevel.ScenarioFile;
using LiquidTechnologies.Runtime.Net40;
using System;
namespace Zalrevel.ScenarioFileLib
{
    /// <summary>
    /// Registered with the XML runtime as a sequence element named after this type, in the scenario
    /// schema namespace.
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,
                XmlObjectBase.XmlElementType.Default,
                "EventResponsesType",
                "http://www.zalrevel.com/Scenario",
                true,
                false,
                Conversions.ConversionType.Null,
                null,
                false)]
    public class EventResponsesType : XmlCommonBase
    {
        
        [ElementInfoSeqClsCol("EventResponse",
                    "",
                    XmlElementType.Default)]
        public XmlObjectCollection<EventResponseType> EventResponseCol
        {
            get
            {
                return m_EventResponseCol;
            }
        }

        /// <summary>
        /// Built in Init with 1 as its third argument, where the event library's Event collection
        /// passes 0; the first argument is the child tag, EventResponse.
        /// </summary>
        protected XmlObjectCollection<EventResponseType> m_EventResponseCol;
        
        public EventResponsesType()
        {
            _elementName = "EventResponsesType";
            Init();
        }

        public EventResponsesType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Runs from both constructors, so each response list starts with its own empty collection.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            m_EventResponseCol = new XmlObjectCollection<EventResponseType>("EventResponse", "", 1, -1, false);

        }

        /// <summary>
        /// Each response is cloned, so the copy and the original share no response objects, and the
        /// element name is carried over, so a list created under another tag keeps that tag.
        /// </summary>
        public override object Clone()
        {
            EventResponsesType retVal = new EventResponsesType(_elementName);

            foreach (EventResponseType elem in m_EventResponseCol)
                retVal.m_EventResponseCol.Add(elem.Clone() as EventResponseType);
            return retVal;
        }



        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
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
}


namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence,
                XmlObjectBase.XmlElementType.Default,
                "EventResponseType",
                "http://www.zalrevel.com/Scenario",
                true,
                true,
                Conversions.ConversionType.Null,
                null,
                false)]
    public class EventResponseType : XmlCommonBase, IResponseType
    {
        /// <summary>
        /// This flag starts true in Init, so Delay_Seconds reads 0 on a fresh response instead of
        /// throwing.
        /// </summary>
        protected bool m_IsValidDelay_Seconds;

        [AttributeInfoPrimitive("Delay_Seconds",
                    "",
                    "IsValidDelay_Seconds",
                    Conversions.ConversionType.UInt32,
                    null,
                    WhitespaceUtils.WhitespaceRule.Collapse,
                    "0",
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public UInt32 Delay_Seconds
        {
            get
            {
                if (m_IsValidDelay_Seconds == false)
                    throw new LtInvalidStateException("The Property Delay_Seconds is not valid. Set Delay_SecondsValid = true");

                return m_Delay_Seconds;
            }
            set
            {
                // Position 0 is checked before anything is stored; a throwing check leaves the
                // flag, the value and listeners untouched.
                CheckAttributeRestriction(0, value);
                m_IsValidDelay_Seconds = true;
                m_Delay_Seconds = value;
                NotifyPropertyChanged("Delay_Seconds");
            }

        }       

        protected UInt32 m_Delay_Seconds;

        public bool IsValidDelay_Seconds
        {
            set
            {
                // Only a changed flag triggers the reset: with delay 30 and the flag on, setting
                // the flag false stores 0 through the setter and then clears the flag, so a later
                // read throws; setting it true again gives 0, not 30.
                if (value != m_IsValidDelay_Seconds)
                {
                    Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidDelay_Seconds = value;
                }                        
            }
            get
            {
                return m_IsValidDelay_Seconds;
            }
        }

        
        /// <summary>
        /// EventId has no validity flag and is a child element rather than an attribute, so its
        /// setter uses the element check with position 0 in the element order, separate from the
        /// attribute positions.
        /// </summary>
        [ElementInfoSeqPrimMnd("EventId",
                    "",
                    null,
                    Conversions.ConversionType.String,
                    null,
                    WhitespaceUtils.WhitespaceRule.Preserve,
                    "",
                    "-1",
                    "-1",
                    "",
                    "",
                    "",
                    "",
                    "-1",
                    "-1",
                    "-1")]
        public string EventId
        {
            get
            {
                return m_EventId;
            }
            set
            {
                // Preserve is applied before the check, so the check sees the text that is stored.
                value = WhitespaceUtils.Preserve(value);
                CheckElementRestriction(0, value);
                m_EventId = value;
                NotifyPropertyChanged("EventId");
            }
        }

        protected string m_EventId;        

       

        /// <summary>
        /// Repeated EventValue text elements; the getter returns the list created in Init, and
        /// there is no setter to replace it.
        /// </summary>
        [ElementInfoSeqPrimCol("EventValue",
                    "")]
        public XmlSimpleTypeCollection<string> EventValue
        {
            get
            {
                return m_EventValue;
            }
        }

        protected XmlSimpleTypeCollection<string> m_EventValue;
        
        public EventResponseType()
        {
            _elementName = "EventResponseType";
            Init();
        }

        public EventResponseType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;
            m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidDelay_Seconds = true;
            m_EventId = "";
            // The string list gets the Preserve whitespace rule and the same restriction arguments
            // as EventId's element info.
            m_EventValue = new XmlSimpleTypeCollection<string>("EventValue", "", Conversions.ConversionType.String, 0, -1, null, WhitespaceUtils.WhitespaceRule.Preserve, 
			new PrimitiveRestrictions(	"",
										"-1",
										"-1",
										"",
										"",
										"",
										"",
										"-1",
										"-1",
										"-1"));

        }

        public override object Clone()
        {
            EventResponseType retVal = new EventResponseType(_elementName);

            retVal.m_Delay_Seconds = m_Delay_Seconds;
            retVal.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
            retVal.m_EventId = m_EventId;
            // Strings are added as they are because .NET strings are immutable; the copy still
            // owns a separate list.
            foreach (string elem in m_EventValue)
                retVal.m_EventValue.Add(elem);
            return retVal;
        }



        /// <summary>
        /// Both namespace properties return the schema namespace named in the class attribute.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "http://www.zalrevel.com/Scenario";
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
}
