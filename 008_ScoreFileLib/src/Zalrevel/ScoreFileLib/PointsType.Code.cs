/*
 * Describes points awarded under a score category: a required Points value and tag, plus optional
 * LessEqualTimePoints and VariableRef attributes guarded by IsValid flags. Init sets both flags to
 * false, so their getters throw until a value is assigned. Assigning either optional value sets
 * its flag. Changing a flag first resets the value through its setter, then stores the flag. Clone
 * copies every field directly, flags included, into a new instance with the same element name.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib
{

    [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NOGROUP, XmlObjectBase.XmlElementType.CHOICE_COMPONENT, "PointsType", "", true, false)]
    public class PointsType : XmlCommonBase 
    {
        // attributes
        protected Int32 m_Points;
        /// <summary>
        /// Set to true by the LessEqualTimePoints setter; while it is false, the getter throws.
        /// </summary>
        protected Boolean m_IsValidLessEqualTimePoints;
        protected Int32 m_LessEqualTimePoints;
        protected string m_ScoreCategoryTag;
        /// <summary>
        /// Set to true by the VariableRef setter; while it is false, the getter throws.
        /// </summary>
        protected Boolean m_IsValidVariableRef;
        protected string m_VariableRef;

        // contained elements


        public PointsType() 
        {
            _elementName = "PointsType";
            Init();
        }

        public PointsType (string elementName)
        {
            _elementName = elementName;
            Init();
        }

        protected override void Init()
        {
            // Init sets each flag together with its value, so a new object reports both optional
            // attributes as absent.
            Registration.iRegistrationIndicator=0;

            // class attributes
            m_Points = 0;
            m_LessEqualTimePoints = 0;
            m_IsValidLessEqualTimePoints = false;
            m_ScoreCategoryTag = "";
            m_VariableRef = "";
            m_IsValidVariableRef = false;

            // class elements
        }

        public override object Clone()
        {
            PointsType src = new PointsType(_elementName);

            // class attributes
            src.m_Points = m_Points;
            src.m_LessEqualTimePoints = m_LessEqualTimePoints;
            src.m_IsValidLessEqualTimePoints = m_IsValidLessEqualTimePoints;
            src.m_ScoreCategoryTag = m_ScoreCategoryTag;
            src.m_VariableRef = m_VariableRef;
            src.m_IsValidVariableRef = m_IsValidVariableRef;

            // class elements
            return src;
        }

#region attribute and element properties
        protected override string TargetNamespace
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// A signed int, so negative point values are accepted by the property itself.
        /// </summary>
        [AttributeInfoPrimitive("Points", "", Conversions.ConversionType.XS_INT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public Int32 Points
        {
            get
            {
                return m_Points;
            }
            set
            {
                // Index 0 is Points' position in the field list.
                CheckAttributeRestriction(0, value);
                m_Points = value;
            }
        }

        [AttributeInfoPrimitive("LessEqualTimePoints", "", "IsValidLessEqualTimePoints", Conversions.ConversionType.XS_INT, null, WhitespaceUtils.WhitespaceRule.COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public Int32 LessEqualTimePoints
        {
            get
            {
                // Reading an unset optional value throws LtInvalidStateException rather than
                // returning the stored 0.
                if (!m_IsValidLessEqualTimePoints)
                {
                    throw new LtInvalidStateException("The Property LessEqualTimePoints is not valid. Set LessEqualTimePointsValid = true");
                }
                return m_LessEqualTimePoints;
            }
            set
            {
                // Index 1. The value is checked before the flag is set, so a value the check
                // rejects does not mark the attribute present.
                CheckAttributeRestriction(1, value);
                m_IsValidLessEqualTimePoints=true;
                m_LessEqualTimePoints = value;
            }
        }

        public Boolean IsValidLessEqualTimePoints
        {
            get
            {
                return m_IsValidLessEqualTimePoints;
            }
            set
            {
                // Only a change of flag does anything. The reset runs the setter, which sets the
                // flag to true, and the next line then stores the requested flag. Turning it off
                // leaves 0 and false.
                if (value != m_IsValidLessEqualTimePoints)
                {
                    this.LessEqualTimePoints = 0;
                    m_IsValidLessEqualTimePoints = value;
                }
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
                value = WhitespaceUtils.Preserve(value);
                // Index 2 follows LessEqualTimePoints at 1.
                CheckAttributeRestriction(2, value);
                m_ScoreCategoryTag = value;
            }
        }

        [AttributeInfoPrimitive("VariableRef", "", "IsValidVariableRef", Conversions.ConversionType.XS_STRING, null, WhitespaceUtils.WhitespaceRule.PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public String VariableRef
        {
            get
            {
                if (!m_IsValidVariableRef)
                {
                    throw new LtInvalidStateException("The Property VariableRef is not valid. Set VariableRefValid = true");
                }
                return m_VariableRef;
            }
            set
            {
                // Unlike the other string setters in this document, the check at index 3 runs on
                // the value as passed in, before whitespace is applied.
                CheckAttributeRestriction(3, value);
                value = WhitespaceUtils.Preserve(value);
                m_IsValidVariableRef=true;
                m_VariableRef = value;
            }
        }

        public Boolean IsValidVariableRef
        {
            get
            {
                return m_IsValidVariableRef;
            }
            set
            {
                if (value != m_IsValidVariableRef)
                {
                    // The reset goes through the VariableRef setter, so the empty string passes
                    // the index-3 check and the flag is set true before the requested flag is
                    // written. Turning the flag off leaves an empty string stored.
                    this.VariableRef = "";
                    m_IsValidVariableRef = value;
                }
            }
        }
#endregion

#region XmlObjectInterface Implementation

        /// <summary>
        /// Returns an empty string, matching the namespace argument in the metadata.
        /// </summary>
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
