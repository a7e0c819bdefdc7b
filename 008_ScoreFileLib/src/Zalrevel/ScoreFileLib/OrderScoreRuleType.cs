using System;
using System.ComponentModel;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScoreFileLib {
/// <summary>
/// Class OrderScoreRuleType to handle element &lt;OrderScoreRuleType&gt; of complexType OrderScoreRuleType
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "OrderScoreRuleType", "", true, true, Conversions.ConversionType.type_none, null, false)]
public  class OrderScoreRuleType : XmlCommonBase, IScoreType, XmlObjectInterface, ICloneable {
     #region Fields

     protected bool m_IsValidComment;
     protected string m_Comment;
     protected bool m_IsValidNotScoringComment;
     protected string m_NotScoringComment;
     protected bool m_IsValidCommentLevel;
     protected uint m_CommentLevel;
     protected bool m_IsValidDisplayName;
     protected string m_DisplayName;
     
     protected XmlObjectCollection<PointsType> m_ScoresCol;
     protected XmlObjectCollection<OrderItemType> m_OrderItemCol;
     
     // End of Fields
		#endregion

     #region Constructors/Destructors
    /// <summary>  
    /// Constructs a new OrderScoreRuleType with the default root element name "OrderScoreRuleType"
    /// </summary>
    public OrderScoreRuleType() {
        
          _elementName = "OrderScoreRuleType";
          Init();
    }
        
    /// <summary>  
    /// Constructs a new OrderScoreRuleType with the root element name as supplied in 
    /// parameter elementName
    /// </summary>
    /// <param name="elementName"> The root element name for this instance of OrderScoreRuleType</param>
    public OrderScoreRuleType(string elementName) {
          _elementName = elementName;
          Init();
    }

    /// <summary> 
    /// Initializes all data members. </summary>
    override protected void Init() {
        Registration.iRegistrationIndicator = 0;
        
        m_Comment = "";
        m_IsValidComment = false;
        m_NotScoringComment = "";
        m_IsValidNotScoringComment = false;
        m_CommentLevel = Conversions.ui4FromString("0",
                                        WhitespaceUtils.WhitespaceRule.Collapse);
        m_IsValidCommentLevel = true;
        m_DisplayName = "";
        m_IsValidDisplayName = false;
        m_ScoresCol = new XmlObjectCollection<PointsType>("Scores", "", 0, -1, false);
        m_OrderItemCol = new XmlObjectCollection<OrderItemType>("OrderItem", "", 1, -1, false);
    }
    // End of Constructors/Destructors
		#endregion

		 #region Methods

     /// <summary> 
     /// Clones this instance
     /// </summary>
     override public object Clone() {
         
         OrderScoreRuleType xmlobj = new OrderScoreRuleType(this._elementName);
         
         xmlobj.m_Comment = m_Comment;
         xmlobj.m_IsValidComment = m_IsValidComment;
         xmlobj.m_NotScoringComment = m_NotScoringComment;
         xmlobj.m_IsValidNotScoringComment = m_IsValidNotScoringComment;
         xmlobj.m_CommentLevel = m_CommentLevel;
         xmlobj.m_IsValidCommentLevel = m_IsValidCommentLevel;
         xmlobj.m_DisplayName = m_DisplayName;
         xmlobj.m_IsValidDisplayName = m_IsValidDisplayName;
         
         
         foreach (PointsType obj in this.m_ScoresCol) {
            xmlobj.m_ScoresCol.Add((PointsType)obj.Clone());
         }
         foreach (OrderItemType obj in this.m_OrderItemCol) {
            xmlobj.m_OrderItemCol.Add((OrderItemType)obj.Clone());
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
             CheckAttributeRestriction(0, value);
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
     /// Property accessor for NotScoringComment
     /// </summary>
     /// <value>A NotScoringComment of type string</value>
     [AttributeInfoPrimitive("NotScoringComment", "", "IsValidNotScoringComment", 
       Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public  string NotScoringComment {
         get {
             if (!m_IsValidNotScoringComment) {
                 throw new LtInvalidStateException("The Property NotScoringComment is not valid. Set NotScoringCommentValid = true");
             }
             
             return m_NotScoringComment;
         }
         set {
             CheckAttributeRestriction(1, value);
             value = WhitespaceUtils.Preserve(value);
             m_IsValidNotScoringComment = true;
             m_NotScoringComment = value;
         } 
     }
     
     /// <value>A IsValidNotScoringComment of type bool</value>
     public  bool IsValidNotScoringComment {
         get {
             return m_IsValidNotScoringComment;
         } 
         set {
             if (value != m_IsValidNotScoringComment) {
                 NotScoringComment = "";
                 m_IsValidNotScoringComment = value;
             }
         } 
     }
     
     /// <summary>
     /// Property accessor for CommentLevel
     /// </summary>
     /// <value>A CommentLevel of type uint</value>
     [AttributeInfoPrimitive("CommentLevel", "", "IsValidCommentLevel", 
       Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public  uint CommentLevel {
         get {
             if (!m_IsValidCommentLevel) {
                 throw new LtInvalidStateException("The Property CommentLevel is not valid. Set CommentLevelValid = true");
             }
             
             return m_CommentLevel;
         }
         set {
             CheckAttributeRestriction(2, value);
             m_IsValidCommentLevel = true;
             m_CommentLevel = value;
         } 
     }
     
     /// <value>A IsValidCommentLevel of type bool</value>
     public  bool IsValidCommentLevel {
         get {
             return m_IsValidCommentLevel;
         } 
         set {
             if (value != m_IsValidCommentLevel) {
                 CommentLevel = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
                 m_IsValidCommentLevel = value;
             }
         } 
     }
     
     /// <summary>
     /// Property accessor for DisplayName
     /// </summary>
     /// <value>A DisplayName of type string</value>
     [AttributeInfoPrimitive("DisplayName", "", "IsValidDisplayName", 
       Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "",
       "-1", "-1",
       "", "", "", "",
       "-1", "-1", "-1")]
     public  string DisplayName {
         get {
             if (!m_IsValidDisplayName) {
                 throw new LtInvalidStateException("The Property DisplayName is not valid. Set DisplayNameValid = true");
             }
             
             return m_DisplayName;
         }
         set {
             CheckAttributeRestriction(3, value);
             value = WhitespaceUtils.Preserve(value);
             m_IsValidDisplayName = true;
             m_DisplayName = value;
         } 
     }
     
     /// <value>A IsValidDisplayName of type bool</value>
     public  bool IsValidDisplayName {
         get {
             return m_IsValidDisplayName;
         } 
         set {
             if (value != m_IsValidDisplayName) {
                 DisplayName = "";
                 m_IsValidDisplayName = value;
             }
         } 
     }
     
     /// <summary>
     /// Property accessor for ScoresCol for collection
     /// </summary>
     /// <value>A ScoresCol of type XmlObjectCollection&lt;PointsType&gt;</value>
     [ElementInfoSeqClsCol("Scores", "", XmlObjectBase.XmlElementType.Element)]
     public  XmlObjectCollection<PointsType>  ScoresCol {
         get {
                return m_ScoresCol;
         }
     }
     /// <summary>
     /// Property accessor for OrderItemCol for collection
     /// </summary>
     /// <value>A OrderItemCol of type XmlObjectCollection&lt;OrderItemType&gt;</value>
     [ElementInfoSeqClsCol("OrderItem", "", XmlObjectBase.XmlElementType.Element)]
     public  XmlObjectCollection<OrderItemType>  OrderItemCol {
         get {
                return m_OrderItemCol;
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



/* End of class OrderScoreRuleType */
}
