using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib {
/// <summary>
/// Class OverrideMaxPointsType to handle element &lt;OverrideMaxPointsType&gt; of complexType OverrideMaxPointsType
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "OverrideMaxPointsType", "", true, false, Conversions.ConversionType.type_none, null, false)]
public  class OverrideMaxPointsType : XmlCommonBase {
     #region Fields

     protected XmlObjectCollection<OverrideMaxPointType> m_OverrideMaxPointCol;
     
     // End of Fields
		#endregion

     #region Constructors/Destructors
    /// <summary>  
    /// Constructs a new OverrideMaxPointsType with the default root element name "OverrideMaxPointsType"
    /// </summary>
    public OverrideMaxPointsType() {
        
          _elementName = "OverrideMaxPointsType";
          Init();
    }
        
    /// <summary>  
    /// Constructs a new OverrideMaxPointsType with the root element name as supplied in 
    /// parameter elementName
    /// </summary>
    /// <param name="elementName"> The root element name for this instance of OverrideMaxPointsType</param>
    public OverrideMaxPointsType(string elementName) {
          _elementName = elementName;
          Init();
    }

    /// <summary> 
    /// Initializes all data members. </summary>
    override protected void Init() {
        Registration.iRegistrationIndicator = 0;
        
        m_OverrideMaxPointCol = new XmlObjectCollection<OverrideMaxPointType>("OverrideMaxPoint", "", 1, -1, false);
    }
    // End of Constructors/Destructors
		#endregion

		 #region Methods

     /// <summary> 
     /// Clones this instance
     /// </summary>
     override public object Clone() {
         
         OverrideMaxPointsType xmlobj = new OverrideMaxPointsType(this._elementName);
         
         
         foreach (OverrideMaxPointType obj in this.m_OverrideMaxPointCol) {
            xmlobj.m_OverrideMaxPointCol.Add((OverrideMaxPointType)obj.Clone());
         }
         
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
     /// Property accessor for OverrideMaxPointCol for collection
     /// </summary>
     /// <value>A OverrideMaxPointCol of type XmlObjectCollection&lt;OverrideMaxPointType&gt;</value>
     [ElementInfoSeqClsCol("OverrideMaxPoint", "", XmlObjectBase.XmlElementType.Element)]
     public  XmlObjectCollection<OverrideMaxPointType>  OverrideMaxPointCol {
         get {
                return m_OverrideMaxPointCol;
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



/* End of class OverrideMaxPointsType */
}
