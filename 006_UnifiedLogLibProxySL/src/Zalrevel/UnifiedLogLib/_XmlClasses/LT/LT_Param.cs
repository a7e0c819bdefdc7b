/*
 * Models the XML element param, which has a plain string attribute type plus an optional string
 * attribute value and an optional enumeration attribute units. Each optional attribute pairs a
 * field with a validity flag. Setting the property raises the flag, and reading it while the flag
 * is down throws LtInvalidStateException. Init resets type and value to "", units to
 * TYPEUnit.None, and both flags to false. This class carries no XmlObjectInfo attribute.
 */
using System;
using LM = LiquidTechnologies.Runtime.Silverlight50.ErrorHandling.LicenseManager;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib {
    /// <summary>
    /// Summary description for class: Param
    /// </summary>
    public class Param : XmlCommonBase {
        protected string m_Type;
        /// <summary>
        /// Validity flags for value and units. False means the attribute is absent.
        /// </summary>
        protected bool m_IsValidValue;
        protected string m_Value;
        protected Enumerations.TYPEUnit m_Units;
        protected bool m_IsValidUnits;

        public Param() {
            _elementName = "param";
            Init();
        }

        public Param(string elementName) {
            _elementName = elementName;
            Init();
        }

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_Type = "";
            m_Value = "";
            m_IsValidValue = false;
            m_Units = Enumerations.TYPEUnit.None;
            m_IsValidUnits = false;
        }
        /// <summary>
        /// Copies every field, flags included, into a new instance with the same element name, so
        /// an absent attribute stays absent in the copy.
        /// </summary>
        public override object Clone() {
            var b = new Param(_elementName);
            b.m_Type = m_Type;
            b.m_Value = m_Value;
            b.m_IsValidValue = m_IsValidValue;
            b.m_Units = m_Units;
            b.m_IsValidUnits = m_IsValidUnits;
            return b;
        }
        protected override string TargetNamespace {
            get { return "";}
        }

        [AttributeInfoPrimitive("type", "",
         Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "", 
         "", "-1", "-1","-1")]
        public string Type {
            get { return m_Type;}
            set {
                // Type is always present. Its value is passed through WhitespaceUtils.Preserve and
                // then checked against restriction 0.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Type = value;
            }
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
                // The order here differs from Type. The restriction check (index 1) runs first on
                // the raw value, then WhitespaceUtils.Preserve. The flag is raised only after the
                // check returns.
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidValue = true;
                m_Value = value;
            }
        }

        public bool IsValidValue { 
            get { return m_IsValidValue;}
            set {
                // Only an actual change acts. The reset to "" goes through the Value setter, which
                // raises the flag, so the following line sets the final state. Example: with the
                // flag true and value "5", setting false leaves value "" and the flag false.
                if(value != m_IsValidValue){
                    Value = "";
                    m_IsValidValue = value;
                }
            }
        }

        [AttributeInfoEnum("units", "",
         "IsValidUnits", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Units {
            get {
                if(!m_IsValidUnits)
                    throw new LtInvalidStateException("The Property units is not valid. Set unitsValid = true"); 
                return m_Units;
            }
            set {
                m_Units = value;
                m_IsValidUnits = true;
            }
        }

        public bool IsValidUnits { 
            get { return m_IsValidUnits;}
            set {
                // A change resets Units to TYPEUnit.None through its setter, then stores the
                // requested flag. Setting the flag to true this way therefore means units=None is
                // present.
                if(value != m_IsValidUnits){
                    Units = Enumerations.TYPEUnit.None;
                    m_IsValidUnits = value;
                }
            }
        }

        public override String Namespace { get { return "";}}

		public override XmlObjectBase GetBase() {
			return this;
		}
    }
}
