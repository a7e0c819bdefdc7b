/*
 * Models one graded parameter entry: an optional integer NumericGrade, an optional string
 * StringGrade, and the always-present string attributes ParamId and ParamValue. It implements
 * IGradeableLogItemType. The two grades each pair a field with a validity flag. Setting a grade
 * raises its flag, and reading it while the flag is down throws LtInvalidStateException. Attribute
 * restriction indices follow declaration order, from 0 for NumericGrade to 3 for ParamValue. Init
 * leaves both grades unset, at 0 and "", and both ids empty.
 */
using System;
using LM = LiquidTechnologies.Runtime.Silverlight50.ErrorHandling.LicenseManager;
using LiquidTechnologies.Runtime.Silverlight50;

using Zalrevel.UnifiedLogLib.Interfaces;

namespace Zalrevel.UnifiedLogLib {
    /// <summary>
    /// Summary description for class: ParameterValueType
    /// </summary>
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.ElementBase, XmlObjectBase.XmlElementType.Normal, "ParameterValueType", "", true, true, Conversions.ConversionType.Empty, null, false)]
    public class ParameterValueType : XmlCommonBase, IGradeableLogItemType 
    {
        /// <summary>
        /// Both grades are optional and independent, so an instance may carry one, both or neither.
        /// </summary>
        protected bool m_IsValidNumericGrade;
        protected int m_NumericGrade;
        protected bool m_IsValidStringGrade;
        protected string m_StringGrade;
        protected string m_ParamId;
        protected string m_ParamValue;

        public ParameterValueType() {
            _elementName = "ParameterValueType";
            Init();
        }

        public ParameterValueType(string elementName) {
            _elementName = elementName;
            Init();
        }

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            m_NumericGrade = 0;
            m_IsValidNumericGrade = false;
            m_StringGrade = "";
            m_IsValidStringGrade = false;
            m_ParamId = "";
            m_ParamValue = "";
        }

        /// <summary>
        /// Copies values and flags into a new instance with the same element name. Every field is a
        /// value type or a string, so nothing is shared that can change.
        /// </summary>
        public override object Clone() {
            var b = new ParameterValueType(_elementName);
            b.m_NumericGrade = m_NumericGrade;
            b.m_IsValidNumericGrade = m_IsValidNumericGrade;
            b.m_StringGrade = m_StringGrade;
            b.m_IsValidStringGrade = m_IsValidStringGrade;
            b.m_ParamId = m_ParamId;
            b.m_ParamValue = m_ParamValue;
            return b;
        }

        protected override string TargetNamespace
        {
            get { return ""; }
        }

        /// <summary>
        /// The metadata converts this attribute as Int32 with the Collapse whitespace rule, unlike
        /// the string attributes, which use Preserve.
        /// </summary>
        [AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade", Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse,
         null, "", "-1", "-1", "", "", "",
         "", "-1", "-1", "-1")]
        public int NumericGrade
        {
            get
            {
                if (!m_IsValidNumericGrade)
                    throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
                return m_NumericGrade;
            }
            set
            {
                // The integer itself is passed to the restriction check. The flag and value change
                // only if the check returns.
                CheckAttributeRestriction(0, value);
                m_IsValidNumericGrade = true;
                m_NumericGrade = value;
            }
        }

        public bool IsValidNumericGrade
        {
            get { return m_IsValidNumericGrade; }
            set
            {
                // Only an actual change acts. The reset assigns 0 through the NumericGrade setter,
                // so 0 also goes through restriction check 0 and raises the flag before the
                // requested flag is stored. Example: the flag is true with grade 7. Setting it
                // false leaves grade 0 and flag false, and a later read of NumericGrade throws.
                if (value != m_IsValidNumericGrade)
                {
                    NumericGrade = 0;
                    m_IsValidNumericGrade = value;
                }
            }
        }

        [AttributeInfoPrimitive("StringGrade", "", "IsValidStringGrade", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "",
         "", "-1", "-1", "-1")]
        public string StringGrade
        {
            get
            {
                if (!m_IsValidStringGrade)
                    throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
                return m_StringGrade;
            }
            set
            {
                // The restriction check (index 1) runs on the raw string before
                // WhitespaceUtils.Preserve is applied.
                CheckAttributeRestriction(1, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidStringGrade = true;
                m_StringGrade = value;
            }
        }

        public bool IsValidStringGrade
        {
            get { return m_IsValidStringGrade; }
            set
            {
                // Same toggle as for NumericGrade: the reset to "" goes through the setter, then
                // the requested flag is stored.
                if (value != m_IsValidStringGrade)
                {
                    StringGrade = "";
                    m_IsValidStringGrade = value;
                }
            }
        }

        [AttributeInfoPrimitive("ParamId", "",
         Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "",
         "", "-1", "-1", "-1")]
        public string ParamId
        {
            get { return m_ParamId; }
            set
            {
                // ParamId and ParamValue have no validity flag. Each is preserved first and then
                // checked, against index 2 and index 3 respectively.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(2, value);
                m_ParamId = value;
            }
        }

        [AttributeInfoPrimitive("ParamValue", "",
         Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve,
         null, "", "-1", "-1", "", "", "",
         "", "-1", "-1", "-1")]
        public string ParamValue
        {
            get { return m_ParamValue; }
            set
            {
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(3, value);
                m_ParamValue = value;
            }
        }

        public override String Namespace { get { return ""; } }

        public override XmlObjectBase GetBase()
        {
            return this;
        }
    }
}
