using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib {
/// <summary>
/// Class OverrideMaxPointType to handle element &lt;OverrideMaxPointType&gt; of complexType OverrideMaxPointType
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "OverrideMaxPointType", "", true, false, Conversions.ConversionType.type_none, null, false)]
public  class OverrideMaxPointType : XmlCommonBase {
     #region Fields

     protected string m_ScoreCategoryTag;
     protected int m_MaxPoints;
     
     // End of Fields
		#endregion

     #region Constructors/Destructors
    /// <summary>  
    /// Constructs a new OverrideMaxPointType with the default root element name "OverrideMaxPointType"
    /// </summary>
    public OverrideMaxPointType() {
        
          _elementName = "OverrideMaxPointType";
          Init();
    }
        
    /// <summary>  
    /// Constructs a new OverrideMaxPointType with the root element name as supplied in 
    /// parameter elementName
    /// </summary>
    /// <param name="elementName"> The root element name for this instance of OverrideMaxPointType</param>
    public OverrideMaxPointType(string elementName) {
          _elementName = elementName;
          Init();
    }

    /// <summary> 
    /// Initializes all data members. </summary>
    override protected void Init() {
        Registration.iRegistrationIndicator = 0;
        
        m_ScoreCategoryTag = "";
        m_MaxPoints = 0;
    }
    // End of Constructors/Destructors
		#endregion

		 #region Methods

     /// <summary> 
     /// Clones this instance
     /// </summary>
     override public object Clone() {
         
         OverrideMaxPointType xmlobj = new OverrideMaxPointType(this._elementName);
         
         xmlobj.m_ScoreCategoryTag = m_ScoreCategoryTag;
         xmlobj.m_MaxPoints = m_MaxPoints;
         
         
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
     /// Property accessor for ScoreCategoryTag
     /// </summary>
     /// <value>A ScoreCategoryTag of type string</value>
     [AttributeInfoPrimitive("ScoreCategoryTag", "", Conversions.ConversionType.type_string, 
       null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public string ScoreCategoryTag {
         get {
             return m_ScoreCategoryTag;
         } 
         set {
             value = WhitespaceUtils.Preserve(value);
             CheckAttributeRestriction(0, value);
             m_ScoreCategoryTag = value;
         } 
     }
     
     /// <summary>
     /// Property accessor for MaxPoints
     /// </summary>
     /// <value>A MaxPoints of type int</value>
     [AttributeInfoPrimitive("MaxPoints", "", Conversions.ConversionType.type_i4, 
       null, WhitespaceUtils.WhitespaceRule.Collapse, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public int MaxPoints {
         get {
             return m_MaxPoints;
         } 
         set {
             CheckAttributeRestriction(1, value);
             m_MaxPoints = value;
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



/* End of class OverrideMaxPointType */
}
