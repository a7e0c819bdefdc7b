/*
 * Models the XML element "CompressionAcceptableReleaseDepth" with two optional attributes:
 * "value", a string, and "unit", an Enumerations.TYPEUnit. It also holds a string PrimitiveValue
 * outside the attribute metadata. Each attribute pairs with an IsValid flag. Both flags start
 * false after Init, the getters throw LtInvalidStateException until a setter raises the flag, and
 * any change to a flag resets its value. The class metadata declares a String conversion. Clone
 * copies all five fields into a new instance under the same element name.
 */
using LiquidTechnologies.Runtime.Silverlight50;
using Conversions = LiquidTechnologies.Runtime.Silverlight50.Conversions;
using WhitespaceUtils = LiquidTechnologies.Runtime.Silverlight50.WhitespaceUtils;
using ExtendedXmlSerializer = LiquidTechnologies.Runtime.Silverlight50.ExtendedXmlSerializer;
using ExtendedXmlDeserializer = LiquidTechnologies.Runtime.Silverlight50.ExtendedXmlDeserializer;
using LiquidTechnologies.Runtime.Silverlight50.Schema;
using LiquidTechnologies.Runtime.Silverlight50.XPath;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zalrevel.UnifiedLogLib {

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NoSubstitutionGroup, XmlObjectBase.XmlElementType.Class, "CompressionAcceptableReleaseDepth", "", true, false, Conversions.ConversionType.String, null, false)]
    public class CompressionAcceptableReleaseDepth : XmlCommonBase {

        /// <summary>
        /// False after Init, so Value throws until it is assigned or IsValidValue is set to true.
        /// </summary>
        protected bool m_IsValidValue;

        protected string m_Value;

        /// <summary>
        /// Starts at TYPEUnit.None with its flag down. The unit metadata declares no default.
        /// </summary>
        protected Enumerations.TYPEUnit m_Unit;

        protected bool m_IsValidUnit;

        /// <summary>
        /// Backing string for PrimitiveValue. It has no flag and no restriction check, and it
        /// starts empty.
        /// </summary>
        protected string _primitiveValue;
        public CompressionAcceptableReleaseDepth() {
            this._elementName = "CompressionAcceptableReleaseDepth";
            Init();
        }

        public CompressionAcceptableReleaseDepth(string elementName) {
            this._elementName = elementName;
            Init();
        }

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_Value = "";
            this.m_IsValidValue = false;
            this.m_Unit = Enumerations.TYPEUnit.None;
            this.m_IsValidUnit = false;
            this._primitiveValue = "";
        }

        public override object Clone() {
            // The constructor runs Init and every field is then overwritten, so the copy also
            // keeps which attributes are unset.
            CompressionAcceptableReleaseDepth result = new CompressionAcceptableReleaseDepth(_elementName);
            result.m_Value = this.m_Value;
            result.m_IsValidValue = this.m_IsValidValue;
            result.m_Unit = this.m_Unit;
            result.m_IsValidUnit = this.m_IsValidUnit;
            result._primitiveValue = this._primitiveValue;
            return result;
        }

        protected override string TargetNamespace {
            get {
                return "";
            }
        }

        [AttributeInfoPrimitive("value", "", "IsValidValue", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Value {
            get {
                if ((this.m_IsValidValue == false)) {
                    throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
                }
                return this.m_Value;
            }
            set {
                // The restriction check at index 0 sees the raw value, and Preserve runs after it.
                // If the check throws, neither the flag nor the string changes.
                CheckAttributeRestriction(0, ((object)(value)));
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidValue = true;
                this.m_Value = value;
            }
        }

        public bool IsValidValue {
            get {
                return this.m_IsValidValue;
            }
            set {
                // Any change of the flag stores "" through Value, which raises the flag, and then
                // sets the requested flag. For example, Value "5", then IsValidValue = false, then
                // true, reads back "". Setting the flag to its current value does nothing.
                if ((value != this.m_IsValidValue)) {
                    this.Value = "";
                    this.m_IsValidValue = value;
                }
            }
        }

        [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
        public Enumerations.TYPEUnit Unit {
            get {
                if ((this.m_IsValidUnit == false)) {
                    throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
                }
                return this.m_Unit;
            }
            set {
                // No restriction check is made here. Any TYPEUnit, including None, marks unit as
                // valid.
                this.m_Unit = value;
                this.m_IsValidUnit = true;
            }
        }

        public bool IsValidUnit {
            get {
                return this.m_IsValidUnit;
            }
            set {
                if ((value != this.m_IsValidUnit)) {
                    // Switching the flag either way resets unit to None before storing the
                    // requested flag.
                    this.Unit = Enumerations.TYPEUnit.None;
                    this.m_IsValidUnit = value;
                }
            }
        }

        public string PrimitiveValue {
            get {
                return this._primitiveValue;
            }
            set {
                // Preserve is applied on every assignment. With no flag, reading never throws.
                this._primitiveValue = WhitespaceUtils.Preserve(value);
            }
        }

        /// <summary>
        /// Namespace and TargetNamespace both report the empty string.
        /// </summary>
        public override string Namespace {
            get {
                return "";
            }
        }
        
        public override XmlObjectBase GetBase() {
            return this;
        }
    }
}
