/*
 * Pairs a score category tag with a percentage limit, as an XML-bound object with two attributes
 * and no child elements. The constructors set the element name and call Init, which sets an empty
 * tag and a limit of 0. Clone copies both fields into a new instance with the same element name.
 * Both setters run CheckAttributeRestriction with the attribute's position (0 for the tag, 1 for
 * the limit) before storing.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NOGROUP, XmlObjectBase.XmlElementType.CHOICE_COMPONENT, "PercentageLimitType", "", true, false)]
    public class PercentageLimitType : XmlCommonBase 
    {
        // attributes
        protected string m_ScoreCategoryTag;
        /// <summary>
        /// The setter adds no bounds of its own, so negative values or values above 100 are stored
        /// unless CheckAttributeRestriction rejects them.
        /// </summary>
        protected Double m_LimitPercent;

        // contained elements


        public PercentageLimitType() 
        {
            _elementName = "PercentageLimitType";
            Init();
        }

        public PercentageLimitType (string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            Registration.iRegistrationIndicator=0;

            // class attributes
            m_ScoreCategoryTag = "";
            m_LimitPercent = 0;

            // class elements
        }

        public override object Clone()
        {
            // Building the copy through the element-name constructor runs Init first; both fields
            // are then overwritten with the source's values.
            PercentageLimitType src = new PercentageLimitType(_elementName);

            // class attributes
            src.m_ScoreCategoryTag = m_ScoreCategoryTag;
            src.m_LimitPercent = m_LimitPercent;

            // class elements
            return src;
        }

#region attribute and element properties
        /// <summary>
        /// Returns an empty string, matching the namespace argument in the class and attribute
        /// metadata.
        /// </summary>
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        [AttributeInfoPrimitive("ScoreCategoryTag", "", Conversions.ConversionType.XS_STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public String ScoreCategoryTag
        {
            get
            {
                return m_ScoreCategoryTag;
            }
            set
            {
                // Whitespace is applied first, so the value that is checked is the one stored.
                value = WhitespaceUtils.Preserve(value);
                CheckAttributeRestriction(0, value);
                m_ScoreCategoryTag = value;
            }
        }

        [AttributeInfoPrimitive("LimitPercent", "", Conversions.ConversionType.XS_DOUBLE, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public Double LimitPercent
        {
            get
            {
                return m_LimitPercent;
            }
            set
            {
                // Index 1 is LimitPercent's position after ScoreCategoryTag.
                CheckAttributeRestriction(1, value);
                m_LimitPercent = value;
            }
        }
#endregion

#region XmlObjectInterface Implementation

        public override string Namespace
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the object itself as its XML base.
        /// </summary>
        public override XmlObjectBase  GetBase()
        {
            return this;
        }
#endregion
    }
}
