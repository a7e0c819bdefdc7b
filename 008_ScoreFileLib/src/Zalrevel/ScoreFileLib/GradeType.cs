namespace Zalrevel.ScoreFileLib {
    using LiquidTechnologies.Runtime.Net40;
    using System;

    /// <summary>
    /// Class representing the GradeType element within the Scenario.xsd document. Grades returned by Score.
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "GradeType", "", true, false, Conversions.ConversionType.type_none, null, false)]
    public class GradeType : XmlCommonBase {
    
        protected string m_Grade;
    
        protected double m_PassLimit;

        protected bool m_IsValidGradeComment = false;

        protected string m_GradeComment;
    
        public GradeType() : 
                base() {
            this._elementName = "GradeType";
            this.Init();
        }
    
        public GradeType(string elementName) : 
                base() {
            this._elementName = elementName;
            this.Init();
        }
    
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_Grade = "";
            this.m_PassLimit = 0;
            this.m_GradeComment = "";
            this.m_IsValidGradeComment = false;
        }
    
        public override object Clone() {
            GradeType ret = new GradeType(this._elementName);
            ret.m_Grade = this.m_Grade;
            ret.m_PassLimit = this.m_PassLimit;
            ret.m_GradeComment = this.m_GradeComment;
            ret.m_IsValidGradeComment = this.m_IsValidGradeComment;
            return ret;
        }
    
        protected override string TargetNamespace {
            get {
                return "";
            }
        }

        /// <summary>
        /// Property referencing the Grade attribute of the GradeType element within the Scenario.xsd document. The grade, this could e.g. be A, B, C,D or F, etc
        /// </summary>
        [AttributeInfoPrimitive("Grade", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string Grade {
            get {
                return this.m_Grade;
            }
            set {
                value = WhitespaceUtils.Preserve(value);
                this.CheckAttributeRestriction(0, value);
                this.m_Grade = value;
            }
        }
    
        /// <summary>
        /// Property referencing the PassLimit attribute of the GradeType element within the Scenario.xsd document. Pass limit for the grade, e.g. returned from Score
        /// </summary>
        [AttributeInfoPrimitive("PassLimit", "", Conversions.ConversionType.Double, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public double PassLimit {
            get {
                return this.m_PassLimit;
            }
            set {
                this.CheckAttributeRestriction(1, value);
                this.m_PassLimit = value;
            }
        }
    
        /// <summary>
        /// Property referencing the GradeComment attribute of the GradeType element within the Scenario.xsd document. Comment on the assigned grade, e.g. Excellent for A or Need for improvement if failed.
        /// </summary>
        [AttributeInfoPrimitive("GradeComment", "", "IsValidGradeComment", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
        public string GradeComment {
            get {
                if ((this.m_IsValidGradeComment == false)) {
                    throw new LtInvalidStateException("The Property GradeComment is not valid. Set GradeCommentValid = true");
                }
                return this.m_GradeComment;
            }
            set {
                this.CheckAttributeRestriction(2, value);
                value = WhitespaceUtils.Preserve(value);
                this.m_IsValidGradeComment = true;
                this.m_GradeComment = value;
            }
        }
    
        /// <summary>
        /// Property referencing if the GradeComment attribute of the GradeType element within the Scenario.xsd document is valid. Comment on the assigned grade, e.g. Excellent for A or Need for improvement if failed.
        /// </summary>
        public bool IsValidGradeComment {
            get {
                return this.m_IsValidGradeComment;
            }
            set {
                if ((value != this.m_IsValidGradeComment)) {
                    this.GradeComment = "";
                    this.m_IsValidGradeComment = value;
                }
            }
        }
    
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
