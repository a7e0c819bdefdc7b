using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreResultFileLib {
    [XmlObjectInfo( XmlObjectBase.XmlElementGroupType.ctSEQUENCE, XmlObjectBase.XmlElementType.ctELEMENT, "ScoreResultType", "", true, false, 
    Conversions.ConversionType.eObject, (string)null, false)]
    public class ScoreResultType : XmlCommonBase {
        protected bool           m_IsValidNoGrading;                          // For each optional attribute 'xyz' we have a property 'IsValidxyz' and a variable to store this value
        protected bool           m_NoGrading;                                 // The actual attribute is stored here (denoted by m_)
        protected bool           m_Passed ;
        protected string         m_Grade ;
        protected bool           m_IsValidGradeComment;
        protected string         m_GradeComment ;
        protected bool           m_IsValidGradeColor_RGB;
        protected string         m_GradeColor_RGB ;
        protected bool           m_IsValidSumTitle;
        protected string         m_SumTitle ;
        protected double         m_Sum ;
        protected double         m_MaxSum ;
        protected double         m_SumGradeLimitPercent ;
        protected int            m_NrErrors ;
        protected bool           m_IsValidShowSumInPercent;
        protected bool           m_ShowSumInPercent;
        protected bool           m_IsValidPerson;
        protected string         m_Person;
        protected bool           m_IsValidRoles;
        protected string         m_Roles;
        protected bool           m_IsValidMetricDisplayNameTitle;
        protected string         m_MetricDisplayNameTitle;
        protected bool           m_IsValidMetricValueAndUnitTitle;
        protected string         m_MetricValueAndUnitTitle;
        protected bool           m_IsValidMetricCommentTitle;
        protected string         m_MetricCommentTitle;
    
        protected InstructorOverrideType  m_InstructorOverride;         // For each sequenced element we have just a single variable 
        protected XmlObjectCollection<ScoreCategoryResultType> m_ScoreCategoryResultCol;      // For each maxOccurs > 1 we have an XmlObjectCollection
        protected XmlObjectCollection<CommentGroupType>  m_CommentGroupCol;

        public ScoreResultType() : base(){
            _elementName = "ScoreResultType";
            Init();
        } 

        public ScoreResultType(string elementName) : base(){
            _elementName = elementName;
            Init();
        }

        protected override void Init() {
            Registration.iRegistrationIndicator = 0;
            // set up the attribute defaults
            m_NoGrading                     = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.eCollapse); 
            m_IsValidNoGrading              = true;
            m_Passed                        = false;
            m_Grade                         = ("");
            m_GradeComment                  = ("");
            m_IsValidGradeComment           = false ;
            m_GradeColor_RGB                = ("");
            m_IsValidGradeColor_RGB         = false ;
            m_SumTitle                      = ("");
            m_IsValidSumTitle               = false ;
            m_Sum                           = Conversions.r8FromString("0",WhitespaceUtils.WhitespaceRule.eCollapse);
            m_MaxSum                        = Conversions.r8FromString("0",WhitespaceUtils.WhitespaceRule.eCollapse);
            m_SumGradeLimitPercent          = 0;
            m_NrErrors                      = 0;
            m_ShowSumInPercent              = Conversions.booleanFromString("true",WhitespaceUtils.WhitespaceRule.eCollapse); 
            m_IsValidShowSumInPercent       = true;
            m_Person                        = ("");
            m_IsValidPerson                 = false ;
            m_Roles                         = ("");
            m_IsValidRoles                  = false ;
            m_MetricDisplayNameTitle        = ("");
            m_IsValidMetricDisplayNameTitle = false ;
            m_MetricValueAndUnitTitle       = ("");
            m_IsValidMetricValueAndUnitTitle= false ;
            m_MetricCommentTitle            = ("");
            m_IsValidMetricCommentTitle     = false ;
            
            // Set up the sequenced objects (optional)
            m_InstructorOverride = null;

            // Set up default values for collection elements. 
            m_ScoreCategoryResultCol = new XmlObjectCollection<ScoreCategoryResultType>("ScoreCategoryResult", "", 0, -1, false); 
            m_CommentGroupCol = new XmlObjectCollection<CommentGroupType>("CommentGroup", "", 0, -1, false); 
        
        }

        public override System.Object Clone() {
            ScoreResultType thisClone            = new ScoreResultType(_elementName);
            thisClone.m_NoGrading                = m_NoGrading;  
            thisClone.m_IsValidNoGrading         = m_IsValidNoGrading;
            thisClone.m_Passed                   = m_Passed;
            thisClone.m_Grade                    = m_Grade;
            thisClone.m_GradeComment             = m_GradeComment;
            thisClone.m_IsValidGradeComment      = m_IsValidGradeComment;
            thisClone.m_GradeColor_RGB           = m_GradeColor_RGB;
            thisClone.m_IsValidGradeColor_RGB    = m_IsValidGradeColor_RGB;
            thisClone.m_SumTitle                 = m_SumTitle;
            thisClone.m_IsValidSumTitle          = m_IsValidSumTitle;
            thisClone.m_Sum                      = m_Sum;
            thisClone.m_MaxSum                   = m_MaxSum;  
            thisClone.m_SumGradeLimitPercent     = m_SumGradeLimitPercent;
            thisClone.m_NrErrors                 = m_NrErrors;
            thisClone.m_ShowSumInPercent         = m_ShowSumInPercent;
            thisClone.m_IsValidShowSumInPercent  = m_IsValidShowSumInPercent;
            thisClone.m_Person                   = m_Person;
            thisClone.m_IsValidPerson            = m_IsValidPerson;
            thisClone.m_Roles                    = m_Roles;
            thisClone.m_IsValidRoles             = m_IsValidRoles;
            thisClone.m_MetricDisplayNameTitle   = m_MetricDisplayNameTitle;
            thisClone.m_IsValidMetricDisplayNameTitle = m_IsValidMetricDisplayNameTitle;
            thisClone.m_MetricValueAndUnitTitle  = m_MetricValueAndUnitTitle;
            thisClone.m_IsValidMetricValueAndUnitTitle = m_IsValidMetricValueAndUnitTitle;
            thisClone.m_MetricCommentTitle       = m_MetricCommentTitle;  
            thisClone.m_IsValidMetricCommentTitle= m_IsValidMetricCommentTitle;
           

            // We clone each of its child sequenced elements
            thisClone.m_InstructorOverride = null ;
            if (m_InstructorOverride != null) {
                thisClone.m_InstructorOverride = (InstructorOverrideType)m_InstructorOverride.Clone();
            }
            // We deep clone the child collection of ScoreCategoryResult
            foreach (ScoreCategoryResultType item in m_ScoreCategoryResultCol )
            {
                thisClone.m_ScoreCategoryResultCol.Add((ScoreCategoryResultType)item.Clone()); 
            }   // We deep clone the child collection of CommentGroup
            foreach (CommentGroupType item in m_CommentGroupCol )
            {
                thisClone.m_CommentGroupCol.Add((CommentGroupType)item.Clone()); 
            }
            return thisClone;
        }


        //
        // Common method to all generated classes
        //
        protected override string TargetNamespace { get { return "";}}

        //
        // Accessors for attribute: NoGrading
        //
        /// <summary>
        /// Gets or sets a value indicating whether No grading was applicable for this training/game
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "NoGrading", "", "IsValidNoGrading", Conversions.ConversionType.eBoolean, (string)null, WhitespaceUtils.WhitespaceRule.eCollapse, "false","", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public bool         NoGrading { 
            get {
                if ( ! m_IsValidNoGrading ) throw new LtInvalidStateException("The Property NoGrading is not valid. Set NoGradingValid = true");
                return m_NoGrading; }
            set {
                CheckAttributeRestriction(0, value);
                m_IsValidNoGrading = true;
                m_NoGrading = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidNoGrading { 
            get  {
                return m_IsValidNoGrading ; 
            }
            set  {
                if ( value != this.m_IsValidNoGrading ) {
                    this.NoGrading = Conversions.booleanFromString( "false", WhitespaceUtils.WhitespaceRule.eCollapse);
                    m_IsValidNoGrading = value ;
                }
            }
        }

        //
        // Accessors for attribute: Passed
        //
        /// <summary>
        /// Gets or sets a value indicating whether the player passed this training/game
        /// </summary>
        [AttributeInfoPrimitive( "Passed", "", Conversions.ConversionType.eBoolean, (string)null, WhitespaceUtils.WhitespaceRule.eCollapse, (string)null, "","-1", "-1","","", "", "", "-1", "-1", "-1")]
        public bool         Passed { 
            get  {
                return m_Passed;
            }
            set  {
                CheckAttributeRestriction(1, value);
                m_Passed = value ;
            }
        }   
    
        //
        // Accessors for attribute: Grade
        //
        /// <summary>
        /// Gets or sets the letter grade that the instructor gave the player for this training. (A, B, C, D, E, F or No Grading) 
        /// </summary>
        [AttributeInfoPrimitive( "Grade", "", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null, "","-1", "-1","","", "", "", "-1", "-1", "-1")]
        public string       Grade { 
            get  {
                return m_Grade;
            }
            set  {
                value = WhitespaceUtils.Preserve(value); 
                CheckAttributeRestriction(2, value);
                m_Grade = value ;
            }
        }   
    
        //
        // Accessors for attribute: GradeComment
        //
        /// <summary>
        /// Gets or sets a textual comment as to why the player recieved the grade that he/she did. 
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "GradeComment", "", "IsValidGradeComment", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null,"", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public string       GradeComment { 
            get {
                if ( ! m_IsValidGradeComment ) throw new LtInvalidStateException("The Property GradeComment is not valid. Set GradeCommentValid = true");
                return m_GradeComment; }
            set {
                CheckAttributeRestriction(3, value);
                value = WhitespaceUtils.Preserve(value); 
                m_IsValidGradeComment = true;
                m_GradeComment = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidGradeComment { 
            get  {
                return m_IsValidGradeComment ; 
            }
            set  {
                if ( value != this.m_IsValidGradeComment ) {
                    this.GradeComment =("");
                    m_IsValidGradeComment = value ;
                }
            }
        }

        //
        // Accessors for attribute: GradeColor_RGB
        //
        /// <summary>
        /// Gets or sets the color of the grade text. It's stored (in hexidecimal) as the RGB components (alpha not supported.) For example: "FFFF00" is the encoded version of each part of the pixel: Red=255 Green=255 Blue=0. <p></p>
        ///This attribute will not get used if <b>DesignatedColoringEvaluations.xml</b> file is present in the results file archive or hard drive directory.  That file is created by the instructor. 
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "GradeColor_RGB", "", "IsValidGradeColor_RGB", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null,"", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public string       GradeColor_RGB { 
            get {
                if ( ! m_IsValidGradeColor_RGB ) throw new LtInvalidStateException("The Property GradeColor_RGB is not valid. Set GradeColor_RGBValid = true");
                return m_GradeColor_RGB; }
            set {
                CheckAttributeRestriction(4, value);
                value = WhitespaceUtils.Preserve(value); 
                m_IsValidGradeColor_RGB = true;
                m_GradeColor_RGB = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidGradeColor_RGB { 
            get  {
                return m_IsValidGradeColor_RGB ; 
            }
            set  {
                if ( value != this.m_IsValidGradeColor_RGB ) {
                    this.GradeColor_RGB =("");
                    m_IsValidGradeColor_RGB = value ;
                }
            }
        }

        //
        // Accessors for attribute: SumTitle
        //
        /// <summary>
        /// Gets or sets the label that is present in the field that (normally) displays the sum score. For example if CPR, then it's 'Cycle Summary'. If Intubation, then it's 'Breath Summary'.
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "SumTitle", "", "IsValidSumTitle", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null, "","-1", "-1","","", "","", "-1", "-1", "-1")]
        public string       SumTitle { 
            get {
                if ( ! m_IsValidSumTitle ) throw new LtInvalidStateException("The Property SumTitle is not valid. Set SumTitleValid = true");
                return m_SumTitle; }
            set {
                CheckAttributeRestriction(5, value);
                value = WhitespaceUtils.Preserve(value); 
                m_IsValidSumTitle = true;
                m_SumTitle = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidSumTitle { 
            get  {
                return m_IsValidSumTitle ; 
            }
            set  {
                if ( value != this.m_IsValidSumTitle ) {
                    this.SumTitle =("");
                    m_IsValidSumTitle = value ;
                }
            }
        }

        //
        // Accessors for attribute: Sum
        //
        /// <summary>
        /// Gets or sets the sum of all Rating scores (or equivalent). If (for some reason) there are zero Rating scores, then we show a checkmark=90% or X=45%.  This would be the value of the sum of all percent scores converted to score points. 
        /// </summary>
        [AttributeInfoPrimitive( "Sum", "", Conversions.ConversionType.eDouble, (string)null, WhitespaceUtils.WhitespaceRule.eCollapse, (string)null, "","-1", "-1","","", "","", "-1", "-1", "-1")]
        public double       Sum { 
            get  {
                return m_Sum;
            }
            set  {
                CheckAttributeRestriction(6, value);
                m_Sum = value ;
            }
        }   
    
        //
        // Accessors for attribute: MaxSum
        //
        /// <summary>
        /// Gets or sets the maximum possible value for the sum of the Rating scores.
        /// </summary>
        [AttributeInfoPrimitive( "MaxSum", "", Conversions.ConversionType.eDouble, (string)null, WhitespaceUtils.WhitespaceRule.eCollapse, (string)null, "","-1", "-1","","", "","", "-1", "-1", "-1")]
        public double       MaxSum { 
            get  {
                return m_MaxSum;
            }
            set  {
                CheckAttributeRestriction(7, value);
                m_MaxSum = value ;
            }
        }   
    
        //
        // Accessors for attribute: SumGradeLimitPercent
        //
        /// <summary>
        /// Gets or sets the minimum limit for the sum of Rating scores to get either a 'Pass' or 'A' grade. 
        /// </summary>
        [AttributeInfoPrimitive( "SumGradeLimitPercent", "", Conversions.ConversionType.eDouble, (string)null, WhitespaceUtils.WhitespaceRule.eCollapse, (string)null, "","-1", "-1","","", "","", "-1", "-1", "-1")]
        public double       SumGradeLimitPercent { 
            get  {
                return m_SumGradeLimitPercent;
            }
            set  {
                CheckAttributeRestriction(8, value);
                m_SumGradeLimitPercent = value ;
            }
        }   
    
        //
        // Accessors for attribute: NrErrors
        //
        /// <summary>
        /// Gets or sets the number of errors reflected in the score result comments.
        /// </summary>
        [AttributeInfoPrimitive( "NrErrors", "", Conversions.ConversionType.eInt32, (string)null, WhitespaceUtils.WhitespaceRule.eCollapse, (string)null, "","-1", "-1","","", "","", "-1", "-1", "-1")]
        public int          NrErrors { 
            get  {
                return m_NrErrors;
            }
            set  {
                CheckAttributeRestriction(9, value);
                m_NrErrors = value ;
            }
        }   
    
        //
        // Accessors for attribute: ShowSumInPercent
        //
        /// <summary>
        /// Gets or sets a value indicating whether to display overall score as a number between 0-100 (%) or as 0-MaximumSum.  (Obsolete) This makes no difference when most scores are graded as Percentages.  
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "ShowSumInPercent", "", "IsValidShowSumInPercent", Conversions.ConversionType.eBoolean, (string)null, WhitespaceUtils.WhitespaceRule.eCollapse, "true","", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public bool         ShowSumInPercent { 
            get {
                if ( ! m_IsValidShowSumInPercent ) throw new LtInvalidStateException("The Property ShowSumInPercent is not valid. Set ShowSumInPercentValid = true");
                return m_ShowSumInPercent; }
            set {
                CheckAttributeRestriction(10, value);
                m_IsValidShowSumInPercent = true;
                m_ShowSumInPercent = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidShowSumInPercent { 
            get  {
                return m_IsValidShowSumInPercent ; 
            }
            set  {
                if ( value != this.m_IsValidShowSumInPercent ) {
                    this.ShowSumInPercent = Conversions.booleanFromString( "true", WhitespaceUtils.WhitespaceRule.eCollapse);
                    m_IsValidShowSumInPercent = value ;
                }
            }
        }

        //
        // Accessors for attribute: Person
        //
        /// <summary>
        /// Gets or sets the name of the person being graded. 
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "Person", "", "IsValidPerson", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null,"", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public string       Person { 
            get {
                if ( ! m_IsValidPerson ) throw new LtInvalidStateException("The Property Person is not valid. Set PersonValid = true");
                return m_Person; }
            set {
                CheckAttributeRestriction(11, value);
                value = WhitespaceUtils.Preserve(value); 
                m_IsValidPerson = true;
                m_Person = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidPerson { 
            get  {
                return m_IsValidPerson ; 
            }
            set  {
                if ( value != this.m_IsValidPerson ) {
                    this.Person =("");
                    m_IsValidPerson = value ;
                }
            }
        }

        //
        // Accessors for attribute: Roles
        //
        /// <summary>
        /// Gets or sets the role that this person performed in the simulation. 
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "Roles", "", "IsValidRoles", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null,"", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public string       Roles { 
            get {
                if ( ! m_IsValidRoles ) throw new LtInvalidStateException("The Property Roles is not valid. Set RolesValid = true");
                return m_Roles; }
            set {
                CheckAttributeRestriction(12, value);
                value = WhitespaceUtils.Preserve(value); 
                m_IsValidRoles = true;
                m_Roles = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidRoles { 
            get  {
                return m_IsValidRoles ; 
            }
            set  {
                if ( value != this.m_IsValidRoles ) {
                    this.Roles =("");
                    m_IsValidRoles = value ;
                }
            }
        }

        //
        // Accessors for attribute: MetricDisplayNameTitle
        //
        /// <summary>
        /// Gets or sets the optional heading label for the metric's display name column. 
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "MetricDisplayNameTitle", "", "IsValidMetricDisplayNameTitle", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null,"", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public string       MetricDisplayNameTitle { 
            get {
                if ( ! m_IsValidMetricDisplayNameTitle ) throw new LtInvalidStateException("The Property MetricDisplayNameTitle is not valid. Set MetricDisplayNameTitleValid = true");
                return m_MetricDisplayNameTitle; }
            set {
                CheckAttributeRestriction(13, value);
                value = WhitespaceUtils.Preserve(value); 
                m_IsValidMetricDisplayNameTitle = true;
                m_MetricDisplayNameTitle = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidMetricDisplayNameTitle { 
            get  {
                return m_IsValidMetricDisplayNameTitle ; 
            }
            set  {
                if ( value != this.m_IsValidMetricDisplayNameTitle ) {
                    this.MetricDisplayNameTitle =("");
                    m_IsValidMetricDisplayNameTitle = value ;
                }
            }
        }

        //
        // Accessors for attribute: MetricValueAndUnitTitle
        //
        /// <summary>
        /// Gets or sets the optional heading label for the metric's value and unit column. 
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "MetricValueAndUnitTitle", "", "IsValidMetricValueAndUnitTitle", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null,"", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public string       MetricValueAndUnitTitle { 
            get {
                if ( ! m_IsValidMetricValueAndUnitTitle ) throw new LtInvalidStateException("The Property MetricValueAndUnitTitle is not valid. Set MetricValueAndUnitTitleValid = true");
                return m_MetricValueAndUnitTitle; }
            set {
                CheckAttributeRestriction(14, value);
                value = WhitespaceUtils.Preserve(value); 
                m_IsValidMetricValueAndUnitTitle = true;
                m_MetricValueAndUnitTitle = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidMetricValueAndUnitTitle { 
            get  {
                return m_IsValidMetricValueAndUnitTitle ; 
            }
            set  {
                if ( value != this.m_IsValidMetricValueAndUnitTitle ) {
                    this.MetricValueAndUnitTitle =("");
                    m_IsValidMetricValueAndUnitTitle = value ;
                }
            }
        }

        //
        // Accessors for attribute: MetricCommentTitle
        //
        /// <summary>
        /// Gets or sets the optional heading label for the metric's comment column. 
        /// </summary>
        /// <remarks>
        /// If you read the value and receive a System.InvalidOperationException, you should set the IsValidXXX property to true before reading the attribute. 
        /// For example, object.IsValidXXX = true; 
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// if the IsValidXXX method returns false when setting/getting the value
        /// </exception>
        [AttributeInfoPrimitive( "MetricCommentTitle", "", "IsValidMetricCommentTitle", Conversions.ConversionType.eString, (string)null, WhitespaceUtils.WhitespaceRule.ePreserve, (string)null,"", "-1", "-1","","", "", "", "-1", "-1", "-1")]
        public string       MetricCommentTitle { 
            get {
                if ( ! m_IsValidMetricCommentTitle ) throw new LtInvalidStateException("The Property MetricCommentTitle is not valid. Set MetricCommentTitleValid = true");
                return m_MetricCommentTitle; }
            set {
                CheckAttributeRestriction(15, value);
                value = WhitespaceUtils.Preserve(value); 
                m_IsValidMetricCommentTitle = true;
                m_MetricCommentTitle = value; }
        }
    
        // MethodHeader:  <summary>
        //  This method indicates whether or not we have a valid value.       
        // MethodHeader:  </summary>
        // <returns> true or false</returns> 
        public bool         IsValidMetricCommentTitle { 
            get  {
                return m_IsValidMetricCommentTitle ; 
            }
            set  {
                if ( value != this.m_IsValidMetricCommentTitle ) {
                    this.MetricCommentTitle =("");
                    m_IsValidMetricCommentTitle = value ;
                }
            }
        }

        //
        // Accessors for element: InstructorOverride
        //
        /// <summary>
        /// Gets or sets an override to the default internal logic. With this element the instructor may be able to override the whole grade or it may just be to do the numeric grading instead. It's a way to either override a violation of a harsh grading rule (thought too harsh) or deal with a situation that the game didn't take into account. 
        /// </summary>
        [ElementInfoSeqClsOpt( "InstructorOverride", "", XmlObjectBase.XmlElementType.ctELEMENT, typeof(Zalrevel.ScoreResultFileLib.InstructorOverrideType))]
        public InstructorOverrideType         InstructorOverride  { 
            get {
                return m_InstructorOverride ; }
            set  {
                if ( value == null  ) {
                    m_InstructorOverride = null;
                    return;
                }
                SetElementName( value, "InstructorOverride");
                m_InstructorOverride = value ; 
            }
        }   
    
        //
        // Accessors for collection: ScoreCategoryResult
        //
        /// <summary>
        /// Gets the collection containing the score results for each Category within the training scenario (eg.: General Course Goals, Quality of Thoracic Compressions, ..). 
        /// Category is the 2nd grouping of rules which organize the rules overall. 
        /// Category is really just a label that the further nested rules are categorized into. 
        /// </summary>
        [ElementInfoSeqClsCol( "ScoreCategoryResult", "", XmlObjectBase.XmlElementType.ctELEMENT)]
        public XmlObjectCollection<ScoreCategoryResultType>  ScoreCategoryResultCol { 
            get { return m_ScoreCategoryResultCol; }
        }   
    
        //
        // Accessors for collection: CommentGroup
        //
        /// <summary>
        /// Gets the collection containing the comments is each group for the nested rules in all Categories at all levels. 
        /// </summary>
        [ElementInfoSeqClsCol( "CommentGroup", "", XmlObjectBase.XmlElementType.ctELEMENT)]
        public XmlObjectCollection<CommentGroupType>  CommentGroupCol { 
            get { return m_CommentGroupCol; }
        }

        public override string Namespace {get{ return "";}}        
        public override XmlObjectBase GetBase() { return this; }
    }   // End of ScoreResultType 

}
