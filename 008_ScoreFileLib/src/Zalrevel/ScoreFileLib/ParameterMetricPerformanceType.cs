using System;
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib {
/// <summary>
/// Class ParameterMetricPerformanceType to handle element &lt;ParameterMetricPerformanceType&gt; of complexType ParameterMetricPerformanceType
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ParameterMetricPerformanceType", "", true, true, Conversions.ConversionType.type_none, null, false)]
public  class ParameterMetricPerformanceType : XmlCommonBase, IMetricPerformanceType, XmlObjectInterface, ICloneable {
     #region Fields

     protected string m_Tag;
     protected string m_DisplayName;
     protected bool m_IsValidInvalidValue;
     protected string m_InvalidValue;
     protected string m_Unit;
     protected bool m_IsValidComment;
     protected string m_Comment;
     protected string m_VariableName;
     // End of Fields
		#endregion

     #region Constructors/Destructors
    /// <summary>  
    /// Constructs a new ParameterMetricPerformanceType with the default root element name "ParameterMetricPerformanceType"
    /// </summary>
    public ParameterMetricPerformanceType() {
        
          _elementName = "ParameterMetricPerformanceType";
          Init();
    }
        
    /// <summary>  
    /// Constructs a new ParameterMetricPerformanceType with the root element name as supplied in 
    /// parameter elementName
    /// </summary>
    /// <param name="elementName"> The root element name for this instance of ParameterMetricPerformanceType</param>
    public ParameterMetricPerformanceType(string elementName) {
          _elementName = elementName;
          Init();
    }

    /// <summary> 
    /// Initializes all data members. </summary>
    override protected void Init() {
        Registration.iRegistrationIndicator = 0;
        
        m_Tag = "";
        m_DisplayName = "";
        m_InvalidValue = "";
        m_IsValidInvalidValue = false;
        m_Unit = "";
        m_Comment = "";
        m_IsValidComment = false;
        m_VariableName = "";
    }
    // End of Constructors/Destructors
		#endregion

		 #region Methods

     /// <summary> 
     /// Clones this instance
     /// </summary>
     override public object Clone() {
         
         ParameterMetricPerformanceType xmlobj = new ParameterMetricPerformanceType(this._elementName);
         
         xmlobj.m_Tag = m_Tag;
         xmlobj.m_DisplayName = m_DisplayName;
         xmlobj.m_InvalidValue = m_InvalidValue;
         xmlobj.m_IsValidInvalidValue = m_IsValidInvalidValue;
         xmlobj.m_Unit = m_Unit;
         xmlobj.m_Comment = m_Comment;
         xmlobj.m_IsValidComment = m_IsValidComment;
         xmlobj.m_VariableName = m_VariableName;
         
         
         return xmlobj;
     }
     
     /// <summary>
     /// Gets a string containing the targetNamespace of this type
     /// </summary>  
     override protected string TargetNamespace {
         get {
             return "";
         }
     }
     
		#endregion
		
		 
     #region Property accessors
     
     /// <summary>
     /// Property accessor for Tag
     /// </summary>
     /// <value>A Tag of type string</value>
     [AttributeInfoPrimitive("Tag", "", Conversions.ConversionType.type_string, 
       null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public string Tag {
         get {
             return m_Tag;
         } 
         set {
             value = WhitespaceUtils.Preserve(value);
             CheckAttributeRestriction(0, value);
             m_Tag = value;
         } 
     }
     
     /// <summary>
     /// Property accessor for DisplayName
     /// </summary>
     /// <value>A DisplayName of type string</value>
     [AttributeInfoPrimitive("DisplayName", "", Conversions.ConversionType.type_string, 
       null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public string DisplayName {
         get {
             return m_DisplayName;
         } 
         set {
             value = WhitespaceUtils.Preserve(value);
             CheckAttributeRestriction(1, value);
             m_DisplayName = value;
         } 
     }
     
     /// <summary>
     /// Property accessor for InvalidValue
     /// </summary>
     /// <value>A InvalidValue of type string</value>
     [AttributeInfoPrimitive("InvalidValue", "", "IsValidInvalidValue", 
       Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public string InvalidValue {
         get {
             if (!m_IsValidInvalidValue) {
                 throw new LtInvalidStateException("The Property InvalidValue is not valid. Set InvalidValueValid = true");
             }
             
             return m_InvalidValue;
         }
         set {
             CheckAttributeRestriction(2, value);
             value = WhitespaceUtils.Preserve(value);
             m_IsValidInvalidValue = true;
             m_InvalidValue = value;
         } 
     }
     
     /// <value>A IsValidInvalidValue of type bool</value>
     public  bool IsValidInvalidValue {
         get {
             return m_IsValidInvalidValue;
         } 
         set {
             if (value != m_IsValidInvalidValue) {
                 InvalidValue = "";
                 m_IsValidInvalidValue = value;
             }
         } 
     }
     
     /// <summary>
     /// Property accessor for Unit
     /// </summary>
     /// <value>A Unit of type string</value>
     [AttributeInfoPrimitive("Unit", "", Conversions.ConversionType.type_string, 
       null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public string Unit {
         get {
             return m_Unit;
         } 
         set {
             value = WhitespaceUtils.Preserve(value);
             CheckAttributeRestriction(3, value);
             m_Unit = value;
         } 
     }
     
     /// <summary>
     /// Property accessor for Comment
     /// </summary>
     /// <value>A Comment of type string</value>
     [AttributeInfoPrimitive("Comment", "", "IsValidComment", 
       Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public  string Comment {
         get {
             if (!m_IsValidComment) {
                 throw new LtInvalidStateException("The Property Comment is not valid. Set CommentValid = true");
             }
             
             return m_Comment;
         }
         set {
             CheckAttributeRestriction(4, value);
             value = WhitespaceUtils.Preserve(value);
             m_IsValidComment = true;
             m_Comment = value;
         } 
     }
     
     /// <value>A IsValidComment of type bool</value>
     public  bool IsValidComment {
         get {
             return m_IsValidComment;
         } 
         set {
             if (value != m_IsValidComment) {
                 Comment = "";
                 m_IsValidComment = value;
             }
         } 
     }
     
     /// <summary>
     /// Property accessor for VariableName
     /// </summary>
     /// <value>A VariableName of type string</value>
     [AttributeInfoPrimitive("VariableName", "", Conversions.ConversionType.type_string, 
       null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public string VariableName {
         get {
             return m_VariableName;
         } 
         set {
             value = WhitespaceUtils.Preserve(value);
             CheckAttributeRestriction(5, value);
             m_VariableName = value;
         } 
     }
     
     #region XmlObjectInterface Accessors
     /// <summary> 
     /// Property accessor for Namespace
     /// </summary>
     public override string Namespace { 
             get { return ""; }
     }
     
     /// <summary> 
     /// Returns the underlying XmlObjectBase
     /// </summary>
     public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase() {
            return this;
     }
     
     
     #endregion
     
     
     
     // End of Property Accessors
		#endregion
}



/* End of class ParameterMetricPerformanceType */
}
