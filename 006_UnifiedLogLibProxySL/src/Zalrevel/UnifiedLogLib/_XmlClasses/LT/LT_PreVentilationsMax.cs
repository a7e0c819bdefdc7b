/*
 * Models an XML element with an optional string attribute value, an optional enumeration attribute
 * unit, and text content held in PrimitiveValue. Each optional attribute pairs a field with a
 * validity flag. Its setter stores the value and raises the flag, and its getter throws
 * LtInvalidStateException while the flag is down. The attribute metadata names the flag property,
 * so the runtime can tell whether the attribute is present. Init resets everything to "",
 * TYPEUnit.None and not valid.
 */
using System;
using LM = LiquidTechnologies.Runtime.Silverlight50.ErrorHandling.LicenseManager;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib {
    /// <summary>
    /// Summary description for class: PreVentilationsMax
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ElementBase, XmlObjectBase.XmlElementType.Normal, "PreVentilationsMax", "", true, false, Conversions.ConversionType.String, null, false)]
    public class PreVentilationsMax : XmlCommonBase {
        /// <summary>
        /// Validity flags for the two optional attributes. False means the attribute is absent, and
        /// reading it throws.
        /// </summary>
        protected bool m_IsValidValue;
        protected string m_Value;
        protected Enumerations.TYPEUnit m_Unit;
        protected bool m_IsValidUnit;

        /// <summary>
        /// Text content of the element, stored apart from the attributes. Clone copies it as well.
        /// </summary>
        protected String _primitiveValue;

        public PreVentilationsMax() {
            _elementName = "PreVentilationsMax";
            Init();
        }

        public PreVentilationsMax(string elementName) {
            _elementName = elementName;
            Init();
        }

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_Value = "";
            m_IsValidValue = false;
            m_Unit = Enumerations.TYPEUnit.None;
            m_IsValidUnit = false;
            _primitiveValue = "";
        }
        public override object Clone() {
            var b = new PreVentilationsMax(_elementName);
            b.m_Value = m_Value;
            b.m_IsValidValue = m_IsValidValue;
            b.m_Unit = m_Unit;
            b.m_IsValidUnit = m_IsValidUnit;
            b._primitiveValue = _primitiveValue;
            return b;
        }
        protected override string TargetNamespace {
            get { return "";}
        }

        [AttributeInfoPrimitive("value", "",
         "IsValidValue", Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "", 
         "", "-1", "-1","-1")]
        public string Value {
            get {
                if(!m_IsValidValue)
                    throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
                return m_Value;
            }
            set {
                // The restriction check runs on the incoming value before WhitespaceUtils.Preserve
                // is applied. The flag is raised only after the check returns, so a throwing check
                // leaves the old value and flag as they were.
                CheckAttributeRestriction(0, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidValue = true;
                m_Value = value;
            }
        }

        public bool IsValidValue { 
            get { return m_IsValidValue;}
            set {
                // Only an actual change has any effect. Assigning "" through the Value setter
                // raises the flag, so the next line is what leaves the flag as requested. Example:
                // with the flag false, setting it true gives value "" and valid. Setting it back
                // to false gives "" and invalid, and a later read of Value throws.
                if(value != m_IsValidValue){
                    Value = "";
                    m_IsValidValue = value;
                }
            }
        }

        [AttributeInfoEnum("unit", "",
         "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit {
            get {
                if(!m_IsValidUnit)
                    throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
                return m_Unit;
            }
            set {
                m_Unit = value;
                m_IsValidUnit = true;
            }
        }

        public bool IsValidUnit { 
            get { return m_IsValidUnit;}
            set {
                // The same toggle for unit: a change resets Unit to TYPEUnit.None through its
                // setter, then stores the requested flag.
                if(value != m_IsValidUnit){
                    Unit = Enumerations.TYPEUnit.None;
                    m_IsValidUnit = value;
                }
            }
        }

        public String PrimitiveValue {
            get { return _primitiveValue; }
            // Unlike the attribute setters, this setter has no restriction check and no validity
            // flag.
            set { _primitiveValue = WhitespaceUtils.Preserve(value); }
        }

        public override String Namespace { get { return "";}}

		public override XmlObjectBase GetBase() {
			return this;
		}
    }
}
