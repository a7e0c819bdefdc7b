/*
 * Holds an ordered list of grade entries for one XML element, with attributes that map it to that
 * element. Both constructors store the element name and then call Init, which builds the empty
 * grade collection. Clone rebuilds the whole list from copies of each grade.
 */
namespace Zalrevel.ScoreFileLib {
    using LiquidTechnologies.Runtime.Net40;
    using System;

    /// <summary>
    /// Class representing the GradesType element within the Scenario.xsd document. A list of grades, e.g. A, B , C, D etc
    /// </summary>
    [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "GradesType", "", true, false, default(Conversions.ConversionType), null, false)]
    public class GradesType : XmlCommonBase {
        
        /// <summary>
        /// Created anew by Init, so each instance, including each clone, owns its own list.
        /// </summary>
        protected XmlObjectCollection<GradeType> m_GradeCol;
        
        public GradesType() : 
                base() {
            this._elementName = "GradesType";
            // Init must run here, or m_GradeCol stays null and GradeCol and Clone fail.
            this.Init();
        }
        
        public GradesType(string elementName) : 
                base() {
            this._elementName = elementName;
            this.Init();
        }
        
        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            this.m_GradeCol = new XmlObjectCollection<GradeType>(
                    "Grade",
                    "",
                    1,
                    -1,
                    false);
        }
        
        public override object Clone() {
            GradesType ret = new GradesType(this._elementName);
            // Clones every grade rather than adding the same objects, so the copy and the original
            // can be edited apart; grade order is kept.
            foreach (GradeType tempGradeCol in this.m_GradeCol) {
                ret.m_GradeCol.Add(((GradeType)(tempGradeCol.Clone())));
            }
            return ret;
        }
        
        protected override string TargetNamespace {
            get {
                return "";
            }
        }

        /// <summary>
        /// The list of Grad elements
        /// </summary>
        [ElementInfoSeqClsCol("Grade", "", XmlObjectBase.XmlElementType.Element)]
        public XmlObjectCollection<GradeType> GradeCol {
            get {
                // Returns the live collection, so callers add or remove grades directly.
                return this.m_GradeCol;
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
