/*
 * Holds one RFID mapping read from or written to a scenario XML document. It carries a tag string,
 * a flow-meter flag and three second counts, plus three child elements: the antenna list, the
 * in-range event and the out-of-range event. Each scalar is paired with an m_IsValid flag. A
 * getter throws LtInvalidStateException while its flag is false, a setter sets the flag to true,
 * and an IsValid setter resets the value to its default before storing the new flag. Init, run by
 * both constructors, fills the defaults, and Clone builds a fresh instance through the constructor
 * and then overwrites every field, cloning the child objects.
 */
using System;

using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Utils;
using XmlBase = LiquidTechnologies.Runtime.Net40.XmlObjectBase;
using WhitespaceRule = LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;
namespace Zalrevel.ScenarioFileLib
{
    [XmlObjectInfoAttribute(XmlBase.XmlElementGroupType.Sequence, XmlBase.XmlElementType.Element, "RFIDMappingType", "http://www.zalrevel.com/Scenario", true, false, ConversionType.type_none, null, false)]
    public class RFIDMappingType : Zalrevel.ScenarioFile.XmlCommonBase 
    {
        /// <summary>
        /// Each m_IsValid flag decides whether the matching value counts as present; the getter of
        /// the value property throws while it is false, whatever the value field holds.
        /// </summary>
        protected bool m_IsValidTag = false;
        protected String m_Tag = "";
        protected bool m_IsValidUseFlowMeter = false;
        protected bool m_UseFlowMeter = false;
        protected bool m_IsValidReregisterAutomaticallyWithinSec = false;
        protected Int32 m_ReregisterAutomaticallyWithinSec = 0;
        protected bool m_IsValidInRangeDialogTimeoutSeconds = false;
        protected Int32 m_InRangeDialogTimeoutSeconds = 0;
        protected bool m_IsValidOutOfRangeDialogTimeoutSeconds = false;
        protected Int32 m_OutOfRangeDialogTimeoutSeconds = 0;
        /// <summary>
        /// ValidAntennas and InRangeEvent are created in Init and their setters pass through
        /// Throw_IfPropertyIsNull, while OutOfRangeEvent starts null and its setter stores null
        /// directly.
        /// </summary>
        protected ValidAntennasType m_ValidAntennas = null;
        protected AnyViewItemType m_InRangeEvent = null;
        protected AnyViewItemType m_OutOfRangeEvent = null;

        // CTOR

        public RFIDMappingType()
        {
            _elementName = "RFIDMappingType";
            Init();
        }

        /// <summary>
        /// Both constructors set _elementName and then call Init; Clone uses this one so the copy
        /// keeps the source's element name rather than the type's own name.
        /// </summary>
        public RFIDMappingType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // Every construction, including the one inside Clone, writes this shared static on
            // Registration.
            Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
            // Tag has no default, so it starts invalid and reading it throws until something
            // assigns it.
            m_Tag = "";
            m_IsValidTag = false;
            // The other four attributes start valid, with defaults parsed from text: false, 0, 5
            // and 5, the same strings the IsValid setters reuse when resetting.
            m_UseFlowMeter = Conversions.booleanFromString("false", WhitespaceRule.Collapse);
            m_IsValidUseFlowMeter = true;
            m_ReregisterAutomaticallyWithinSec = Conversions.i4FromString("0", WhitespaceRule.Collapse);
            m_IsValidReregisterAutomaticallyWithinSec = true;
            m_InRangeDialogTimeoutSeconds = Conversions.i4FromString("5", WhitespaceRule.Collapse);
            m_IsValidInRangeDialogTimeoutSeconds = true;
            m_OutOfRangeDialogTimeoutSeconds = Conversions.i4FromString("5", WhitespaceRule.Collapse);
            m_IsValidOutOfRangeDialogTimeoutSeconds = true;
            // The two child elements built here are new objects named after their slots; in a
            // clone they are replaced right away by copies of the source's children.
            m_ValidAntennas = new ValidAntennasType("ValidAntennas");
            m_InRangeEvent = new AnyViewItemType("InRangeEvent");
            m_OutOfRangeEvent = null;
        }

        public override object Clone()
        {
            // The constructor runs Init, so the copy first gets default values and children; each
            // field is then overwritten directly, which raises no NotifyPropertyChanged and skips
            // CheckAttributeRestriction.
            RFIDMappingType newRFIDMappingType = new RFIDMappingType(_elementName);
            newRFIDMappingType.m_Tag = this.m_Tag;
            newRFIDMappingType.m_IsValidTag = this.m_IsValidTag;
            newRFIDMappingType.m_UseFlowMeter = this.m_UseFlowMeter;
            newRFIDMappingType.m_IsValidUseFlowMeter = this.m_IsValidUseFlowMeter;
            newRFIDMappingType.m_ReregisterAutomaticallyWithinSec = this.m_ReregisterAutomaticallyWithinSec;
            newRFIDMappingType.m_IsValidReregisterAutomaticallyWithinSec = this.m_IsValidReregisterAutomaticallyWithinSec;
            newRFIDMappingType.m_InRangeDialogTimeoutSeconds = this.m_InRangeDialogTimeoutSeconds;
            newRFIDMappingType.m_IsValidInRangeDialogTimeoutSeconds = this.m_IsValidInRangeDialogTimeoutSeconds;
            newRFIDMappingType.m_OutOfRangeDialogTimeoutSeconds = this.m_OutOfRangeDialogTimeoutSeconds;
            newRFIDMappingType.m_IsValidOutOfRangeDialogTimeoutSeconds = this.m_IsValidOutOfRangeDialogTimeoutSeconds;
            // Each child is copied through its own Clone rather than shared by reference, and a
            // null child stays null in the copy.
            if (m_ValidAntennas == null)
            {
                newRFIDMappingType.m_ValidAntennas = null;
            }
            else
            {
                newRFIDMappingType.m_ValidAntennas = (ValidAntennasType)m_ValidAntennas.Clone();  
            }
            if (m_InRangeEvent == null)
            {
                newRFIDMappingType.m_InRangeEvent = null;
            }
            else
            {
                newRFIDMappingType.m_InRangeEvent = (AnyViewItemType)m_InRangeEvent.Clone();  
            }
            if (m_OutOfRangeEvent == null)
            {
                newRFIDMappingType.m_OutOfRangeEvent = null;
            }
            else
            {
                newRFIDMappingType.m_OutOfRangeEvent = (AnyViewItemType)m_OutOfRangeEvent.Clone();  
            }
            
            return newRFIDMappingType;

        }
        protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }


        //--------------------------
        // ATTRIBUTE PROPERTIES
		
        [AttributeInfoPrimitiveAttribute("Tag", "", "IsValidTag", ConversionType.type_string, null, WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public String Tag
        {
            get
            {
                // Reading an invalid Tag throws instead of returning the empty string kept in
                // m_Tag.
                if (!m_IsValidTag) { throw new LtInvalidStateException("The Property Tag is not valid. Set TagValid = true"); }
                return m_Tag;
            }
            set
            {
                // check all the attribute restrictions, i.e. string length, valid enum, primitive range, regex etc.
                CheckAttributeRestriction(0, value);
                // The restriction check sees the raw value and the Preserve whitespace rule is
                // applied only after it passes; index 0 is Tag's position among this class's
                // attribute properties, and the others use 1 to 4 in declaration order.
                value = WhitespaceUtils.Preserve(value);
                // Any accepted assignment, the empty string included, marks Tag valid.
                m_IsValidTag = true;
                m_Tag = value;
                NotifyPropertyChanged("Tag");
            }
        }
		
		public bool IsValidTag
        {
            get { return m_IsValidTag; }
            set
            {
                // Only a real change of the flag does anything. The default is first assigned
                // through the Tag setter, which marks Tag valid and raises a change for Tag, and
                // the requested flag is stored afterwards. Example: setting IsValidTag to false on
                // a tag holding "A12" leaves m_Tag as "" and the flag false, so the getter then
                // throws. No notification is raised for IsValidTag itself.
                if (value != m_IsValidTag)
                {
                    Tag = ""; // Set default value, if there is one.
                    m_IsValidTag = value;
                }
            }
        }
		
        [AttributeInfoPrimitiveAttribute("UseFlowMeter", "", "IsValidUseFlowMeter", ConversionType.type_boolean, null, WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool UseFlowMeter
        {
            get
            {
                if (!m_IsValidUseFlowMeter) { throw new LtInvalidStateException("The Property UseFlowMeter is not valid. Set UseFlowMeterValid = true"); }
                return m_UseFlowMeter;
            }
            set
            {
                // check all the attribute restrictions, i.e. string length, valid enum, primitive range, regex etc.
                CheckAttributeRestriction(1, value);
                m_IsValidUseFlowMeter = true;
                m_UseFlowMeter = value;
                NotifyPropertyChanged("UseFlowMeter");
            }
        }
		
		public bool IsValidUseFlowMeter
        {
            get { return m_IsValidUseFlowMeter; }
            set
            {
                // Same reset pattern as IsValidTag: UseFlowMeter goes back to false through its
                // setter, then the flag takes the requested value.
                if (value != m_IsValidUseFlowMeter)
                {
                    UseFlowMeter = Conversions.booleanFromString("false", WhitespaceRule.Collapse); // Set default value, if there is one.
                    m_IsValidUseFlowMeter = value;
                }
            }
        }
		
        [AttributeInfoPrimitiveAttribute("ReregisterAutomaticallyWithinSec", "", "IsValidReregisterAutomaticallyWithinSec", ConversionType.type_i4, null, WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public Int32 ReregisterAutomaticallyWithinSec
        {
            get
            {
                if (!m_IsValidReregisterAutomaticallyWithinSec) { throw new LtInvalidStateException("The Property ReregisterAutomaticallyWithinSec is not valid. Set ReregisterAutomaticallyWithinSecValid = true"); }
                return m_ReregisterAutomaticallyWithinSec;
            }
            set
            {
                // check all the attribute restrictions, i.e. string length, valid enum, primitive range, regex etc.
                CheckAttributeRestriction(2, value);
                m_IsValidReregisterAutomaticallyWithinSec = true;
                m_ReregisterAutomaticallyWithinSec = value;
                NotifyPropertyChanged("ReregisterAutomaticallyWithinSec");
            }
        }
		
		public bool IsValidReregisterAutomaticallyWithinSec
        {
            get { return m_IsValidReregisterAutomaticallyWithinSec; }
            set
            {
                // Turning the flag off and on again leaves 0 in place, not the value held before.
                if (value != m_IsValidReregisterAutomaticallyWithinSec)
                {
                    ReregisterAutomaticallyWithinSec = Conversions.i4FromString("0", WhitespaceRule.Collapse); // Set default value, if there is one.
                    m_IsValidReregisterAutomaticallyWithinSec = value;
                }
            }
        }
		
        [AttributeInfoPrimitiveAttribute("InRangeDialogTimeoutSeconds", "", "IsValidInRangeDialogTimeoutSeconds", ConversionType.type_i4, null, WhitespaceRule.Collapse, "5", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public Int32 InRangeDialogTimeoutSeconds
        {
            get
            {
                if (!m_IsValidInRangeDialogTimeoutSeconds) { throw new LtInvalidStateException("The Property InRangeDialogTimeoutSeconds is not valid. Set InRangeDialogTimeoutSecondsValid = true"); }
                return m_InRangeDialogTimeoutSeconds;
            }
            set
            {
                // check all the attribute restrictions, i.e. string length, valid enum, primitive range, regex etc.
                CheckAttributeRestriction(3, value);
                m_IsValidInRangeDialogTimeoutSeconds = true;
                m_InRangeDialogTimeoutSeconds = value;
                NotifyPropertyChanged("InRangeDialogTimeoutSeconds");
            }
        }
		
		public bool IsValidInRangeDialogTimeoutSeconds
        {
            get { return m_IsValidInRangeDialogTimeoutSeconds; }
            set
            {
                // Example: with InRangeDialogTimeoutSeconds at 30, setting the flag to false
                // stores 5 and then clears the flag; setting it to true later leaves 5, not 30.
                if (value != m_IsValidInRangeDialogTimeoutSeconds)
                {
                    InRangeDialogTimeoutSeconds = Conversions.i4FromString("5", WhitespaceRule.Collapse); // Set default value, if there is one.
                    m_IsValidInRangeDialogTimeoutSeconds = value;
                }
            }
        }
		
        [AttributeInfoPrimitiveAttribute("OutOfRangeDialogTimeoutSeconds", "", "IsValidOutOfRangeDialogTimeoutSeconds", ConversionType.type_i4, null, WhitespaceRule.Collapse, "5", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public Int32 OutOfRangeDialogTimeoutSeconds
        {
            get
            {
                if (!m_IsValidOutOfRangeDialogTimeoutSeconds) { throw new LtInvalidStateException("The Property OutOfRangeDialogTimeoutSeconds is not valid. Set OutOfRangeDialogTimeoutSecondsValid = true"); }
                return m_OutOfRangeDialogTimeoutSeconds;
            }
            set
            {
                // check all the attribute restrictions, i.e. string length, valid enum, primitive range, regex etc.
                CheckAttributeRestriction(4, value);
                m_IsValidOutOfRangeDialogTimeoutSeconds = true;
                m_OutOfRangeDialogTimeoutSeconds = value;
                NotifyPropertyChanged("OutOfRangeDialogTimeoutSeconds");
            }
        }
		
		public bool IsValidOutOfRangeDialogTimeoutSeconds
        {
            get { return m_IsValidOutOfRangeDialogTimeoutSeconds; }
            set
            {
                // Same as the in-range timeout: a flag change first restores 5 through the setter,
                // then stores the requested flag.
                if (value != m_IsValidOutOfRangeDialogTimeoutSeconds)
                {
                    OutOfRangeDialogTimeoutSeconds = Conversions.i4FromString("5", WhitespaceRule.Collapse); // Set default value, if there is one.
                    m_IsValidOutOfRangeDialogTimeoutSeconds = value;
                }
            }
        }
       
        //--------------------------
        // ELEMENT PROPERTIES

        [ElementInfoSeqClsMndAttribute("ValidAntennas", "", XmlBase.XmlElementType.Element, typeof(ValidAntennasType), true)]
        public ValidAntennasType ValidAntennas
        {
            get
            {
                return m_ValidAntennas;
            }
            set
            {
                // SetElementName gives the assigned object this slot's element name before it is
                // stored, so an object taken from another slot is written as ValidAntennas.
                Throw_IfPropertyIsNull(value, "ValidAntennas");
                if (value != null)
                {
                    SetElementName(value, "ValidAntennas"); // This code is used when adding a derived type to an element slot for serialization
                }
                m_ValidAntennas = value;
                NotifyPropertyChanged("ValidAntennas");
            }
        }
        [ElementInfoSeqClsMndAttribute("InRangeEvent", "", XmlBase.XmlElementType.Element, typeof(AnyViewItemType), false)]
        public AnyViewItemType InRangeEvent
        {
            get
            {
                return m_InRangeEvent;
            }
            set
            {
                // As with ValidAntennas, the object is given the InRangeEvent element name before
                // it is stored.
                Throw_IfPropertyIsNull(value, "InRangeEvent");
                if (value != null)
                {
                    SetElementName(value, "InRangeEvent"); // This code is used when adding a derived type to an element slot for serialization
                }
                m_InRangeEvent = value;
                NotifyPropertyChanged("InRangeEvent");
            }
        }
        [ElementInfoSeqClsOptAttribute("OutOfRangeEvent", "", XmlBase.XmlElementType.Element, typeof(AnyViewItemType))]
        public AnyViewItemType OutOfRangeEvent
        {
            get
            {
                return m_OutOfRangeEvent;
            }
            set
            {
                // Unlike the other two element slots, null is accepted here and clears the
                // optional event; a change notification is raised either way.
                if (value == null)
                {
                    m_OutOfRangeEvent = null;
                }
                else
                {
                    SetElementName(value, "OutOfRangeEvent"); // This code is used when adding a derived type to an element slot for serialization
                    m_OutOfRangeEvent = value;
                }
                NotifyPropertyChanged("OutOfRangeEvent");
            }
        }

        /// <summary>
        /// Returns the same namespace string as TargetNamespace above.
        /// </summary>
        public override string Namespace
        {
            get { return "http://www.zalrevel.com/Scenario"; }
        }

        /// <summary>
        /// Returns this object itself as its XmlObjectBase.
        /// </summary>
        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
