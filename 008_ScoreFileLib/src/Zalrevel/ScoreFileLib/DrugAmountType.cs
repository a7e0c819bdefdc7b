/*
 * Holds the amount test for a drug-amount condition: a comparison operator, a double value, and
 * two optional attributes, IsRelativePatientWeight and EqualTolerance. DrugAmountConditionType
 * stores an instance as its optional Amount child and deep-copies it through this Clone. Init
 * gives every field a default when the constructor runs. Both optional attributes start present,
 * at false and 0, and follow the flag rules: the getter throws while the flag is false, any
 * assignment raises the flag, and changing the flag resets the value.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib
{
    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Normal, "DrugAmountType", "", true, false, default(Conversions.ConversionType), null, false)]
    public class DrugAmountType : XmlCommonBase
    {

        public DrugAmountType(): this("DrugAmountType")
        { 
        }

        public DrugAmountType(string elementName)
        {
            _elementName = elementName;
            Init();
        }

        /// <summary>
        /// TestOperator starts at EQUAL and DoubleValue at 0. Both are required attributes, so
        /// neither has a validity flag.
        /// </summary>
        protected override void Init()
        {
            Registration.iRegistrationIndicator = 0;

            m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
            m_DoubleValue = 0;
            m_IsRelativePatientWeight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidIsRelativePatientWeight = true;
            // The metadata default "0" is parsed into the double 0.0, the same default the
            // EqualTolerance attribute declares.
            m_EqualTolerance = Conversions.r8FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
            m_IsValidEqualTolerance = true;
        }

        /// <summary>
        /// The object initializer runs after the constructor's Init, so the six copied fields
        /// replace the defaults. There is no child object, so this field-by-field copy gives an
        /// independent instance.
        /// </summary>
        public override object Clone()
        {
            return new DrugAmountType(_elementName) {m_TestOperator = m_TestOperator, m_DoubleValue = m_DoubleValue, m_IsRelativePatientWeight = m_IsRelativePatientWeight, m_IsValidIsRelativePatientWeight = m_IsValidIsRelativePatientWeight, m_EqualTolerance = m_EqualTolerance, m_IsValidEqualTolerance = m_IsValidEqualTolerance};
        }

        protected Enumerations.ConditionOperatorEnum m_TestOperator;
        protected double m_DoubleValue;
        protected bool m_IsValidIsRelativePatientWeight;
        protected bool m_IsRelativePatientWeight;
        protected bool m_IsValidEqualTolerance;
        protected double m_EqualTolerance;

        [AttributeInfoEnum("TestOperator", "", typeof(Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", null)]
        public Enumerations.ConditionOperatorEnum TestOperator{
            get
            { 
                return m_TestOperator; 
            }
            set
            {
                m_TestOperator = value; 
            }
        }

        [AttributeInfoPrimitive("DoubleValue", "", Conversions.ConversionType.Real64, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public double DoubleValue{
            get
            { 
                return m_DoubleValue; 
            }
            set
            {
                // Index 1 is DoubleValue's position among the attribute properties, with
                // TestOperator at 0. The enum TestOperator calls no check.
                CheckAttributeRestriction(1, value);
                m_DoubleValue = value; 
            }
        }

        [AttributeInfoPrimitive("IsRelativePatientWeight", "", "IsValidIsRelativePatientWeight", Conversions.ConversionType.Bool, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public bool IsRelativePatientWeight{
            get
            {
                // This attribute starts valid, so the getter throws only after the flag has been
                // cleared.
                if (!m_IsValidIsRelativePatientWeight) 
                {
                    throw new LtInvalidStateException("The Property IsRelativePatientWeight is not valid. Set IsRelativePatientWeightValid = true");
                }
                return m_IsRelativePatientWeight; 
            }
            set
            {
                CheckAttributeRestriction(2, value);
                m_IsValidIsRelativePatientWeight = true;
                m_IsRelativePatientWeight = value; 
            }
        }
        public bool IsValidIsRelativePatientWeight { get {return m_IsValidIsRelativePatientWeight;} 
            set {
                // A real change first writes false through the setter, which marks the value
                // valid, and then stores the requested flag. Clearing the flag therefore leaves
                // false stored and the flag down.
                if(value != m_IsValidIsRelativePatientWeight)
                {
                    IsRelativePatientWeight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidIsRelativePatientWeight = value;
                }
            }}


        [AttributeInfoPrimitive("EqualTolerance", "", "IsValidEqualTolerance", Conversions.ConversionType.Real64, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public double EqualTolerance{
            get
            {
                if (!m_IsValidEqualTolerance) 
                {
                    throw new LtInvalidStateException("The Property EqualTolerance is not valid. Set EqualToleranceValid = true");
                }
                return m_EqualTolerance; 
            }
            set
            {
                CheckAttributeRestriction(3, value);
                m_IsValidEqualTolerance = true;
                m_EqualTolerance = value; 
            }
        }
        public bool IsValidEqualTolerance { get {return m_IsValidEqualTolerance;} 
            set {
                // The same pattern applies: switching the flag off and back on leaves
                // EqualTolerance valid at 0 whatever it held before, so 0.5 becomes 0.
                if(value != m_IsValidEqualTolerance)
                {
                    EqualTolerance = Conversions.r8FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                    m_IsValidEqualTolerance = value;
                }
            }}

        /// <summary>
        /// With an empty namespace, the element and its attributes are unqualified.
        /// </summary>
        public override String Namespace { get { return "";}}     

        protected override String TargetNamespace { get { return "";}}

        public override XmlObjectBase GetBase()
        {
            return this;
        }

    }
} // namespace Zalrevel.ScoreFileLib
