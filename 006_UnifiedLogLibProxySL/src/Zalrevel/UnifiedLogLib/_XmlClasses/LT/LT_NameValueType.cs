/*
 * Holds one XML element with two string attributes, Name and Value, which the LiquidTechnologies
 * runtime reads and writes through the attribute metadata on each property. Both constructors call
 * Init, so every instance starts with both strings empty. The second constructor lets the same
 * shape be written under a different element name.
 */
using System;
using LM = LiquidTechnologies.Runtime.Silverlight50.ErrorHandling.LicenseManager;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib {
    /// <summary>
    /// Summary description for class: NameValueType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ElementBase, XmlObjectBase.XmlElementType.Normal, "NameValueType", "", true, false, Conversions.ConversionType.Empty, null, false)]
    public class NameValueType : XmlCommonBase {
        protected string m_Name;
        protected string m_Value;

        public NameValueType() {
            _elementName = "NameValueType";
            Init();
        }

        public NameValueType(string elementName) {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// Resets both attributes to empty strings. Both constructors depend on this, so a new
        /// instance has "" rather than null in each field.
        /// </summary>
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_Name = "";
            m_Value = "";
        }
        /// <summary>
        /// Builds a new instance with the same element name and copies both strings. Strings are
        /// immutable, so the copy shares nothing that can change.
        /// </summary>
        public override object Clone() {
            var b = new NameValueType(_elementName);
            b.m_Name = m_Name;
            b.m_Value = m_Value;
            return b;
        }
        protected override string TargetNamespace {
            get { return "";}
        }

        [AttributeInfoPrimitive("Name", "",
         Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "", 
         "", "-1", "-1","-1")]
        public string Name {
            get { return m_Name;}
            set {
                // The value goes through WhitespaceUtils.Preserve and is then checked against
                // attribute restriction 0, which matches Name's position. Value uses index 1.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_Name = value;
            }
        }

        [AttributeInfoPrimitive("Value", "",
         Conversions.ConversionType.String, null,  WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "", 
         "", "-1", "-1","-1")]
        public string Value {
            get { return m_Value;}
            set {
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(1, value);
                m_Value = value;
            }
        }

        public override String Namespace { get { return "";}}

		public override XmlObjectBase GetBase() {
			return this;
		}
    }
}
