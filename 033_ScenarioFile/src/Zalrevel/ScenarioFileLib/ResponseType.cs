/*
 * Holds a response with a single unsigned Delay_Seconds attribute and implements IResponseType.
 * The value starts valid at 0. Its getter throws LtInvalidStateException while
 * m_IsValidDelay_Seconds is false, and its setter runs CheckAttributeRestriction and marks it
 * valid. The IsValid setter resets the value to 0 before storing the requested flag. Clone copies
 * both the value and its flag into a new instance built with the same element name.
 */
using System;

using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Utils;
using XmlBase = LiquidTechnologies.Runtime.Net40.XmlObjectBase;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfoAttribute(XmlBase.XmlElementGroupType.Sequence, XmlBase.XmlElementType.Element, "ResponseType", "http://www.zalrevel.com/Scenario", true, true, ConversionType.type_none, null, false)]
    public class ResponseType : Zalrevel.ScenarioFile.XmlCommonBase, IResponseType


    {
        /// <summary>
        /// Validity flag for Delay_Seconds; while it is false the getter throws.
        /// </summary>
        protected bool m_IsValidDelay_Seconds = false;
        protected uint m_Delay_Seconds = 0;

        // CTOR

        public ResponseType()
        {
            _elementName = "ResponseType";
            Init();
        }

        public ResponseType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // Each construction, including the one in Clone, writes this shared static on
            // Registration.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // The default comes from the text "0" parsed as an unsigned 32-bit value, the same
            // text the IsValid setter uses when resetting.
            m_Delay_Seconds = Conversions.ui4FromString("0", WhitespaceRule.Collapse);
            m_IsValidDelay_Seconds = true; 
        }

        public override object Clone()
        {
            ResponseType abResponseType = new ResponseType(_elementName);
            // Fields are copied directly after Init has run, so the copy raises no change
            // notification and skips the restriction check.
            abResponseType.m_Delay_Seconds = m_Delay_Seconds;
            abResponseType.m_IsValidDelay_Seconds = m_IsValidDelay_Seconds;
            return abResponseType;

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
                // Only a change of the flag acts: Delay_Seconds is set to 0 through its setter,
                // which marks it valid and notifies, and then the flag is overwritten. Example:
                // with delay 12, setting the flag to false gives value 0 and flag false, so
                // reading Delay_Seconds throws.
                if (value != m_IsValidDelay_Seconds)
                {
                    Delay_Seconds = Conversions.ui4FromString("0", WhitespaceRule.Collapse); // Set default value, if there is one.
                    m_IsValidDelay_Seconds = value;
                }
            }
        }

        public override string Namespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
