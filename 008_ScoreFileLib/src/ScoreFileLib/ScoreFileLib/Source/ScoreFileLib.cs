/*
 * Holds the in-memory object model for rule and grade-mapping XML data. Each class mirrors one
 * schema type and keeps one field per attribute or child element. Its properties carry attributes
 * that tell the base XML runtime how to read and write each one. Optional attributes pair a value
 * with a validity flag, so reading an unset one throws instead of returning a default, while
 * required attributes are plain fields. Child collections are made once in Init and edited in
 * place. Clone rebuilds an object through its element-name constructor and deep-copies nested
 * objects, and the choice class keeps at most one of its two children set.
 */
namespace Zalrevel.ScoreFileLib
{
  using System;
  using LiquidTechnologies.Runtime.Net40;
  using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;

  /// <summary>
  /// CLASS GroupScoreRuleType_Choice : 
  /// 
  /// CROSS-NAMESPACE XMLSCHEMA METADATA
  ///
  /// CROSS-NAMESPACE XMLSCHEMA SOURCE
  ///    &lt;xs:choice minOccurs="0" maxOccurs="1"&gt;
  ///      &lt;xs:element name="ScoreRule" type="ScoreRuleType"/&gt;
  ///      &lt;xs:element name="OrderScoreRule" type="OrderScoreRuleType"/&gt;
  ///    &lt;/xs:choice&gt;
  ///  
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlELEMENT_CHOICE, XmlObjectBase.XmlElementType.XmlCLS_OPT, "GroupScoreRuleType_Choice", "", false, false, ConversionType.XmlNone, null, false)]
  public class GroupScoreRuleType_Choice : XmlCommonBase
  {
    #region Member Variables

    /// <summary>
    /// The setters keep at most one of this field and the next non-null, because each runs
    /// ClearChoice before storing; both null means nothing is chosen.
    /// </summary>
    protected ScoreRuleType      m_ScoreRule;
    protected OrderScoreRuleType m_OrderScoreRule;
    /// <summary>
    /// Names the child currently chosen, "ScoreRule" or "OrderScoreRule", or is empty when neither
    /// is set; ChoiceSelectedElement exposes it read-only.
    /// </summary>
    protected String             _validElement;

    #endregion

    /// <summary>
    /// Uses the type name as the element name; the second constructor lets a parent give the name
    /// the element appears under, and Clone uses it to keep that name.
    /// </summary>
    public GroupScoreRuleType_Choice()
        : base()
    {
      _elementName                  = "GroupScoreRuleType_Choice";
      Init();
    }

    public GroupScoreRuleType_Choice(string elementName)
        : base()
    {
      _elementName = elementName;
      Init();
    }

    #region Methods

    /// <summary>
    /// Both constructors call this to put the object in its empty state. It also writes zero into a
    /// static field on Registration, as every Init in this document does, so that value is shared
    /// by all instances rather than kept per object.
    /// </summary>
    protected override void Init()
    {
      Zalrevel.ScoreFileLib.Registration.iRegistrationIndicator = (int) 0x0;
      m_ScoreRule = null;
      m_OrderScoreRule = null;
      _validElement = "";
    }

    /// <summary>
    /// Drops both alternatives and records which one is about to be stored, so assigning one
    /// alternative always discards the other. Passing "" leaves nothing chosen: ScoreRule = null
    /// while an OrderScoreRule is set clears that one too.
    /// </summary>
    protected void ClearChoice(String selectedElement)
    {
      m_ScoreRule = null;
      m_OrderScoreRule = null;
      _validElement = selectedElement;
    }



    #region Cloning

    /// <summary>
    /// Builds the copy through the element-name constructor so it keeps this object's element name.
    /// It then deep-clones whichever alternative is set and copies the selected-element name, so
    /// the copy shares no child object with the original.
    /// </summary>
    public override Object Clone()
    {
      GroupScoreRuleType_Choice newObject = new GroupScoreRuleType_Choice(_elementName);
      newObject.m_ScoreRule = null;
      if (null != m_ScoreRule)
        newObject.m_ScoreRule = (ScoreRuleType)(((XmlObjectBase) m_ScoreRule).Clone());
      newObject.m_OrderScoreRule = null;
      if (null != m_OrderScoreRule)
        newObject.m_OrderScoreRule = (OrderScoreRuleType)(((XmlObjectBase) m_OrderScoreRule).Clone());
      newObject._validElement = _validElement;
      return newObject;
    }

    #endregion

    #endregion

    #region Properties

    /// <summary>
    /// Both namespace properties here return an empty string, so these elements carry no namespace.
    /// </summary>
    protected override string TargetNamespace
    {
      get { return(@"");}
    }

    /// <summary>
    /// A non-null value clears OrderScoreRule, renames the given object's element to "ScoreRule"
    /// and stores that same instance, so later changes made through the caller's reference show up
    /// here. Null leaves nothing chosen and ChoiceSelectedElement becomes empty.
    /// </summary>
    [ElementInfoChoiceClsOpt("ScoreRule", @"", XmlObjectBase.XmlElementType.XmlCLS_REQ, typeof (ScoreRuleType))]
    public ScoreRuleType ScoreRule
    {
      get { return m_ScoreRule; }
      set {
        ClearChoice((value == null) ? "" : "ScoreRule");
        if (value == null)
          m_ScoreRule = null;
        else
        {
          // SetElementName changes the name on the passed object itself, not on a copy held here.
          SetElementName(value, "ScoreRule");
          m_ScoreRule = value;
        }
      }
    }

    /// <summary>
    /// Mirror of ScoreRule: a non-null value evicts ScoreRule and sets ChoiceSelectedElement to
    /// "OrderScoreRule"; null clears both alternatives.
    /// </summary>
    [ElementInfoChoiceClsOpt("OrderScoreRule", @"", XmlObjectBase.XmlElementType.XmlCLS_REQ, typeof (OrderScoreRuleType))]
    public OrderScoreRuleType OrderScoreRule
    {
      get { return m_OrderScoreRule; }
      set {
        ClearChoice((value == null) ? "" : "OrderScoreRule");
        if (value == null)
          m_OrderScoreRule = null;
        else
        {
          SetElementName(value, "OrderScoreRule");
          m_OrderScoreRule = value;
        }
      }
    }

    /// <summary>
    /// Changes only through the two setters, Init and Clone. Example: after ScoreRule = r and then
    /// OrderScoreRule = o, this returns "OrderScoreRule" and ScoreRule is null.
    /// </summary>
    public String ChoiceSelectedElement
    {
      get { return _validElement; }
    }

    public override string Namespace
    {
      get { return @""; }
    }

    /// <summary>
    /// Returns this object itself as its base type; no wrapper is made.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase) this;
    }

    #endregion
  }



  /// <summary>
  /// CLASS ImportantTimeRuleType : 
  /// 
  /// CROSS-NAMESPACE XMLSCHEMA METADATA
  /// 
  /// DOCUMENTATION
  /// 
  /// Rule which is related to specific times within a performance. 
  ///
  /// CROSS-NAMESPACE XMLSCHEMA SOURCE
  ///    &lt;xs:complexType name="ImportantTimeRuleType"&gt;
  ///      &lt;xs:annotation&gt;
  ///        &lt;xs:documentation/&gt;
  ///      &lt;/xs:annotation&gt;
  ///      &lt;xs:sequence&gt;
  ///        &lt;xs:element name="Scores" type="PointsType" minOccurs="0" maxOccurs="unbounded"/&gt;
  ///      &lt;/xs:sequence&gt;
  ///      &lt;xs:attribute name="Comment" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="NotScoringComment" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="CommentLevel" type="xs:unsignedInt" default="0"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="DisplayName" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="ValidTimeTag" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="InvalidTimeTag" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="TimeLargerThan_Seconds" type="xs:int"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="TimeLessEqualThan_Seconds" type="xs:int"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///    &lt;/xs:complexType&gt;
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlELEMENT_LOCAL, XmlObjectBase.XmlElementType.XmlCLS_REQ, "ImportantTimeRuleType", "", true, true, ConversionType.XmlNone, null, false)]
  public class ImportantTimeRuleType : XmlCommonBase, IScoreType
  {
    #region Member Variables

    /// <summary>
    /// Each optional attribute is a pair: an m_IsValid flag saying whether it is present, plus the
    /// value field, and its getter throws while the flag is false. Required attributes such as
    /// ValidTimeTag have no flag.
    /// </summary>
    protected Boolean              m_IsValidComment;
    protected String               m_Comment;
    protected Boolean              m_IsValidNotScoringComment;
    protected String               m_NotScoringComment;
    protected Boolean              m_IsValidCommentLevel;
    /// <summary>
    /// Starts at 0 with its flag true (see Init), so CommentLevel is readable on a fresh object,
    /// unlike the other optional attributes.
    /// </summary>
    protected UInt32               m_CommentLevel;
    protected Boolean              m_IsValidDisplayName;
    protected String               m_DisplayName;
    /// <summary>
    /// Holds the repeated Scores children; assigned once in Init and never replaced, and ScoresCol
    /// hands out this same instance.
    /// </summary>
    protected XmlObjectCollection<PointsType> m_ScoresCol;
    /// <summary>
    /// No validity flag; it starts as an empty string, so its getter never throws.
    /// </summary>
    protected String               m_ValidTimeTag;
    protected Boolean              m_IsValidInvalidTimeTag;
    protected String               m_InvalidTimeTag;
    protected Boolean              m_IsValidTimeLargerThan_Seconds;
    protected Int32                m_TimeLargerThan_Seconds;
    protected Boolean              m_IsValidTimeLessEqualThan_Seconds;
    protected Int32                m_TimeLessEqualThan_Seconds;

    #endregion

    /// <summary>
    /// The no-argument form uses the type name as the element name; the other takes the name from
    /// the caller.
    /// </summary>
    public ImportantTimeRuleType()
        : base()
    {
      _elementName                  = "ImportantTimeRuleType";
      Init();
    }

    public ImportantTimeRuleType(string elementName)
        : base()
    {
      _elementName = elementName;
      Init();
    }

    #region Methods

    /// <summary>
    /// Resets every attribute to its default and makes a new empty Scores collection, so the
    /// constructors must call it before the object is used. CommentLevel is parsed from "0" with
    /// whitespace collapsing and marked valid. Every other optional attribute starts empty or zero
    /// with its flag false.
    /// </summary>
    protected override void Init()
    {
      Zalrevel.ScoreFileLib.Registration.iRegistrationIndicator = (int) 0x0;
      m_Comment = "";
      m_IsValidComment = false;
      m_NotScoringComment = "";
      m_IsValidNotScoringComment = false;
      // Parsing "0" gives the unsigned value 0, the same default the CommentLevel property
      // attribute declares.
      m_CommentLevel = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
      m_IsValidCommentLevel = true;
      m_DisplayName = "";
      m_IsValidDisplayName = false;
      m_ScoresCol = new XmlObjectCollection<PointsType>("Scores", "", 0x0, -1, false);
      m_ValidTimeTag = "";
      m_InvalidTimeTag = "";
      m_IsValidInvalidTimeTag = false;
      m_TimeLargerThan_Seconds = 0;
      m_IsValidTimeLargerThan_Seconds = false;
      m_TimeLessEqualThan_Seconds = 0;
      m_IsValidTimeLessEqualThan_Seconds = false;
    }



    #region Cloning

    /// <summary>
    /// Copies each value together with its validity flag, so an unset attribute stays unset in the
    /// copy. Each Scores child is cloned and appended to the copy's collection, which the
    /// constructor's Init has just made empty. A source holding three scores gives a copy holding
    /// three new PointsType objects.
    /// </summary>
    public override Object Clone()
    {
      ImportantTimeRuleType newObject = new ImportantTimeRuleType(_elementName);
      newObject.m_Comment = m_Comment;
      newObject.m_IsValidComment = m_IsValidComment;
      newObject.m_NotScoringComment = m_NotScoringComment;
      newObject.m_IsValidNotScoringComment = m_IsValidNotScoringComment;
      newObject.m_CommentLevel = m_CommentLevel;
      newObject.m_IsValidCommentLevel = m_IsValidCommentLevel;
      newObject.m_DisplayName = m_DisplayName;
      newObject.m_IsValidDisplayName = m_IsValidDisplayName;
      foreach(PointsType child_Scores in m_ScoresCol)
        newObject.m_ScoresCol.Add((PointsType)(((XmlObjectBase) child_Scores).Clone()));
      newObject.m_ValidTimeTag = m_ValidTimeTag;
      newObject.m_InvalidTimeTag = m_InvalidTimeTag;
      newObject.m_IsValidInvalidTimeTag = m_IsValidInvalidTimeTag;
      newObject.m_TimeLargerThan_Seconds = m_TimeLargerThan_Seconds;
      newObject.m_IsValidTimeLargerThan_Seconds = m_IsValidTimeLargerThan_Seconds;
      newObject.m_TimeLessEqualThan_Seconds = m_TimeLessEqualThan_Seconds;
      newObject.m_IsValidTimeLessEqualThan_Seconds = m_IsValidTimeLessEqualThan_Seconds;
      return newObject;
    }

    #endregion

    #endregion

    #region Properties

    protected override string TargetNamespace
    {
      get { return(@"");}
    }

    /// <summary>
    /// The getter throws LtInvalidStateException until a value is set or IsValidComment is made
    /// true. The setter checks the raw value, applies whitespace preservation, then marks the
    /// attribute valid; if the check throws, neither field changes.
    /// </summary>
    [AttributeInfoPrimitive("Comment", "", "IsValidComment", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String Comment
    {
      get {
        if (!m_IsValidComment)
          throw new LtInvalidStateException("The Property Comment is not valid. Set CommentValid = true");
        return m_Comment;
      }
      set {
        // The numbers passed to CheckAttributeRestriction in this class run 0 to 7 in the order
        // its attribute properties are declared, Comment being 0 and TimeLessEqualThan_Seconds 7.
        CheckAttributeRestriction(0, value);
        value = WhitespaceUtils.Preserve((String)(value));
        m_IsValidComment = true;
        m_Comment = value;
      }
    }

    /// <summary>
    /// Changing the flag first writes "" through the Comment setter, which runs the check and sets
    /// the flag true, and only then stores the requested flag. So false discards the old text and
    /// true gives an empty but readable Comment; assigning the current value does nothing and keeps
    /// the text.
    /// </summary>
    public Boolean IsValidComment
    {
      get { return m_IsValidComment; }
      set {
        if (value != m_IsValidComment)
        {
          // Must come before the flag is stored: the setter forces the flag to true, so storing
          // the flag first would lose a requested false.
          Comment = "";
          m_IsValidComment = value;
        }
      }
    }

    /// <summary>
    /// Same pattern as Comment, checked at index 1.
    /// </summary>
    [AttributeInfoPrimitive("NotScoringComment", "", "IsValidNotScoringComment", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String NotScoringComment
    {
      get {
        if (!m_IsValidNotScoringComment)
          throw new LtInvalidStateException("The Property NotScoringComment is not valid. Set NotScoringCommentValid = true");
        return m_NotScoringComment;
      }
      set {
        CheckAttributeRestriction(1, value);
        value = WhitespaceUtils.Preserve((String)(value));
        m_IsValidNotScoringComment = true;
        m_NotScoringComment = value;
      }
    }

    /// <summary>
    /// Toggling resets the text to "" before the flag is stored, as for IsValidComment.
    /// </summary>
    public Boolean IsValidNotScoringComment
    {
      get { return m_IsValidNotScoringComment; }
      set {
        if (value != m_IsValidNotScoringComment)
        {
          NotScoringComment = "";
          m_IsValidNotScoringComment = value;
        }
      }
    }

    /// <summary>
    /// Unsigned value read and written with whitespace collapsing. Since Init marks it valid with
    /// 0, the getter throws only after IsValidCommentLevel is set to false. The setter has no
    /// whitespace step because the value is already a number.
    /// </summary>
    [AttributeInfoPrimitive("CommentLevel", "", "IsValidCommentLevel", ConversionType.XmlUnsignedInt, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, "0", @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public UInt32 CommentLevel
    {
      get {
        if (!m_IsValidCommentLevel)
          throw new LtInvalidStateException("The Property CommentLevel is not valid. Set CommentLevelValid = true");
        return m_CommentLevel;
      }
      set {
        CheckAttributeRestriction(2, value);
        m_IsValidCommentLevel = true;
        m_CommentLevel = value;
      }
    }

    /// <summary>
    /// Toggling writes 0 through the setter first, so IsValidCommentLevel = false and then true
    /// gives 0, not the earlier level.
    /// </summary>
    public Boolean IsValidCommentLevel
    {
      get { return m_IsValidCommentLevel; }
      set {
        if (value != m_IsValidCommentLevel)
        {
          CommentLevel = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE);
          m_IsValidCommentLevel = value;
        }
      }
    }

    /// <summary>
    /// Optional string checked at index 3; same throw-until-set rule as Comment.
    /// </summary>
    [AttributeInfoPrimitive("DisplayName", "", "IsValidDisplayName", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String DisplayName
    {
      get {
        if (!m_IsValidDisplayName)
          throw new LtInvalidStateException("The Property DisplayName is not valid. Set DisplayNameValid = true");
        return m_DisplayName;
      }
      set {
        CheckAttributeRestriction(3, value);
        value = WhitespaceUtils.Preserve((String)(value));
        m_IsValidDisplayName = true;
        m_DisplayName = value;
      }
    }

    /// <summary>
    /// A flag change resets DisplayName to "" before storing the flag.
    /// </summary>
    public Boolean IsValidDisplayName
    {
      get { return m_IsValidDisplayName; }
      set {
        if (value != m_IsValidDisplayName)
        {
          DisplayName = "";
          m_IsValidDisplayName = value;
        }
      }
    }

    /// <summary>
    /// Getter only: callers add, remove or read PointsType children on the returned collection but
    /// cannot swap it, and it is empty rather than null when there are no scores.
    /// </summary>
    [ElementInfoSeqClsCol("Scores", @"", XmlObjectBase.XmlElementType.XmlCLS_REQ)]
    public XmlObjectCollection<PointsType> ScoresCol
    {
      get { return m_ScoresCol; }
    }

    /// <summary>
    /// Required attribute: the getter always returns the stored string. Here whitespace
    /// preservation runs before the check at index 4, so the check sees the processed value, the
    /// reverse of the optional string attributes.
    /// </summary>
    [AttributeInfoPrimitive("ValidTimeTag", "", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String ValidTimeTag
    {
      get { return m_ValidTimeTag; }
      set {
        value = WhitespaceUtils.Preserve((String)(value));
        CheckAttributeRestriction(4, value);
        m_ValidTimeTag = value;
      }
    }

    /// <summary>
    /// Optional, unlike ValidTimeTag: reading it before it is set throws; checked at index 5 before
    /// whitespace processing.
    /// </summary>
    [AttributeInfoPrimitive("InvalidTimeTag", "", "IsValidInvalidTimeTag", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String InvalidTimeTag
    {
      get {
        if (!m_IsValidInvalidTimeTag)
          throw new LtInvalidStateException("The Property InvalidTimeTag is not valid. Set InvalidTimeTagValid = true");
        return m_InvalidTimeTag;
      }
      set {
        CheckAttributeRestriction(5, value);
        value = WhitespaceUtils.Preserve((String)(value));
        m_IsValidInvalidTimeTag = true;
        m_InvalidTimeTag = value;
      }
    }

    /// <summary>
    /// Toggling resets InvalidTimeTag to "" before the flag is stored.
    /// </summary>
    public Boolean IsValidInvalidTimeTag
    {
      get { return m_IsValidInvalidTimeTag; }
      set {
        if (value != m_IsValidInvalidTimeTag)
        {
          InvalidTimeTag = "";
          m_IsValidInvalidTimeTag = value;
        }
      }
    }

    /// <summary>
    /// Optional signed int checked at index 6; a fresh object holds 0 with the flag false, so the
    /// getter throws until a value is assigned.
    /// </summary>
    [AttributeInfoPrimitive("TimeLargerThan_Seconds", "", "IsValidTimeLargerThan_Seconds", ConversionType.XmlInt, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public Int32 TimeLargerThan_Seconds
    {
      get {
        if (!m_IsValidTimeLargerThan_Seconds)
          throw new LtInvalidStateException("The Property TimeLargerThan_Seconds is not valid. Set TimeLargerThan_SecondsValid = true");
        return m_TimeLargerThan_Seconds;
      }
      set {
        CheckAttributeRestriction(6, value);
        m_IsValidTimeLargerThan_Seconds = true;
        m_TimeLargerThan_Seconds = value;
      }
    }

    /// <summary>
    /// Toggling writes 0 through the setter first, so setting the flag true on a fresh object
    /// exposes 0.
    /// </summary>
    public Boolean IsValidTimeLargerThan_Seconds
    {
      get { return m_IsValidTimeLargerThan_Seconds; }
      set {
        if (value != m_IsValidTimeLargerThan_Seconds)
        {
          TimeLargerThan_Seconds = 0;
          m_IsValidTimeLargerThan_Seconds = value;
        }
      }
    }

    /// <summary>
    /// Same pattern as TimeLargerThan_Seconds, checked at index 7.
    /// </summary>
    [AttributeInfoPrimitive("TimeLessEqualThan_Seconds", "", "IsValidTimeLessEqualThan_Seconds", ConversionType.XmlInt, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public Int32 TimeLessEqualThan_Seconds
    {
      get {
        if (!m_IsValidTimeLessEqualThan_Seconds)
          throw new LtInvalidStateException("The Property TimeLessEqualThan_Seconds is not valid. Set TimeLessEqualThan_SecondsValid = true");
        return m_TimeLessEqualThan_Seconds;
      }
      set {
        CheckAttributeRestriction(7, value);
        m_IsValidTimeLessEqualThan_Seconds = true;
        m_TimeLessEqualThan_Seconds = value;
      }
    }

    /// <summary>
    /// Toggling resets the value to 0 before storing the flag.
    /// </summary>
    public Boolean IsValidTimeLessEqualThan_Seconds
    {
      get { return m_IsValidTimeLessEqualThan_Seconds; }
      set {
        if (value != m_IsValidTimeLessEqualThan_Seconds)
        {
          TimeLessEqualThan_Seconds = 0;
          m_IsValidTimeLessEqualThan_Seconds = value;
        }
      }
    }

    public override string Namespace
    {
      get { return @""; }
    }

    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase) this;
    }

    #endregion
  }



  /// <summary>
  /// CLASS LegacyGradeMappingType : 
  /// 
  /// CROSS-NAMESPACE XMLSCHEMA METADATA
  /// 
  /// DOCUMENTATION
  /// 
  /// Gradeprofile that translates tags to a string from AnalyticsService to Grade as an Integer.
  ///
  /// CROSS-NAMESPACE XMLSCHEMA SOURCE
  ///    &lt;xs:complexType name="LegacyGradeMappingType"&gt;
  ///      &lt;xs:annotation&gt;
  ///        &lt;xs:documentation/&gt;
  ///      &lt;/xs:annotation&gt;
  ///      &lt;xs:sequence&gt;
  ///        &lt;xs:element name="GradeMap" type="LegacyGradeMapType" minOccurs="0" maxOccurs="unbounded"&gt;
  ///          &lt;xs:annotation&gt;
  ///            &lt;xs:documentation/&gt;
  ///          &lt;/xs:annotation&gt;
  ///        &lt;/xs:element&gt;
  ///      &lt;/xs:sequence&gt;
  ///      &lt;xs:attribute name="TagForCorrect" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="TagForWrong" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="TagForNeutral" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="PersonToAssess" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///    &lt;/xs:complexType&gt;
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlELEMENT_LOCAL, XmlObjectBase.XmlElementType.XmlCLS_REQ, "LegacyGradeMappingType", "", true, false, ConversionType.XmlNone, null, false)]
  public class LegacyGradeMappingType : XmlCommonBase
  {
    #region Member Variables

    /// <summary>
    /// The three TagFor attributes are required strings with no flag; only PersonToAssess is
    /// optional and paired with m_IsValidPersonToAssess.
    /// </summary>
    protected String               m_TagForCorrect;
    protected String               m_TagForWrong;
    protected String               m_TagForNeutral;
    protected Boolean              m_IsValidPersonToAssess;
    protected String               m_PersonToAssess;
    /// <summary>
    /// Repeated GradeMap entries, made in Init and exposed only through GradeMapCol.
    /// </summary>
    protected XmlObjectCollection<LegacyGradeMapType> m_GradeMapCol;

    #endregion

    public LegacyGradeMappingType()
        : base()
    {
      _elementName                  = "LegacyGradeMappingType";
      Init();
    }

    public LegacyGradeMappingType(string elementName)
        : base()
    {
      _elementName = elementName;
      Init();
    }

    #region Methods

    /// <summary>
    /// Sets the three tags and PersonToAssess to empty strings, marks PersonToAssess absent and
    /// makes an empty GradeMap collection.
    /// </summary>
    protected override void Init()
    {
      Zalrevel.ScoreFileLib.Registration.iRegistrationIndicator = (int) 0x0;
      m_TagForCorrect = "";
      m_TagForWrong = "";
      m_TagForNeutral = "";
      m_PersonToAssess = "";
      m_IsValidPersonToAssess = false;
      m_GradeMapCol = new XmlObjectCollection<LegacyGradeMapType>("GradeMap", "", 0x0, -1, false);
    }



    #region Cloning

    /// <summary>
    /// Copies the strings and the PersonToAssess flag as they are and clones each GradeMap entry
    /// into the copy's own collection, so editing a map in the copy leaves the original untouched.
    /// </summary>
    public override Object Clone()
    {
      LegacyGradeMappingType newObject = new LegacyGradeMappingType(_elementName);
      newObject.m_TagForCorrect = m_TagForCorrect;
      newObject.m_TagForWrong = m_TagForWrong;
      newObject.m_TagForNeutral = m_TagForNeutral;
      newObject.m_PersonToAssess = m_PersonToAssess;
      newObject.m_IsValidPersonToAssess = m_IsValidPersonToAssess;
      foreach(LegacyGradeMapType child_GradeMap in m_GradeMapCol)
        newObject.m_GradeMapCol.Add((LegacyGradeMapType)(((XmlObjectBase) child_GradeMap).Clone()));
      return newObject;
    }

    #endregion

    #endregion

    #region Properties

    protected override string TargetNamespace
    {
      get { return(@"");}
    }

    /// <summary>
    /// Whitespace preservation runs before the check at index 0; the getter never throws and
    /// returns "" until a value is set.
    /// </summary>
    [AttributeInfoPrimitive("TagForCorrect", "", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String TagForCorrect
    {
      get { return m_TagForCorrect; }
      set {
        value = WhitespaceUtils.Preserve((String)(value));
        CheckAttributeRestriction(0, value);
        m_TagForCorrect = value;
      }
    }

    /// <summary>
    /// Same as TagForCorrect, checked at index 1.
    /// </summary>
    [AttributeInfoPrimitive("TagForWrong", "", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String TagForWrong
    {
      get { return m_TagForWrong; }
      set {
        value = WhitespaceUtils.Preserve((String)(value));
        CheckAttributeRestriction(1, value);
        m_TagForWrong = value;
      }
    }

    /// <summary>
    /// Same as TagForCorrect, checked at index 2.
    /// </summary>
    [AttributeInfoPrimitive("TagForNeutral", "", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String TagForNeutral
    {
      get { return m_TagForNeutral; }
      set {
        value = WhitespaceUtils.Preserve((String)(value));
        CheckAttributeRestriction(2, value);
        m_TagForNeutral = value;
      }
    }

    /// <summary>
    /// Optional: reading throws until a value is set or IsValidPersonToAssess becomes true; checked
    /// at index 3 before whitespace processing.
    /// </summary>
    [AttributeInfoPrimitive("PersonToAssess", "", "IsValidPersonToAssess", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String PersonToAssess
    {
      get {
        if (!m_IsValidPersonToAssess)
          throw new LtInvalidStateException("The Property PersonToAssess is not valid. Set PersonToAssessValid = true");
        return m_PersonToAssess;
      }
      set {
        CheckAttributeRestriction(3, value);
        value = WhitespaceUtils.Preserve((String)(value));
        m_IsValidPersonToAssess = true;
        m_PersonToAssess = value;
      }
    }

    /// <summary>
    /// Toggling resets PersonToAssess to "" through its setter first, then stores the flag.
    /// </summary>
    public Boolean IsValidPersonToAssess
    {
      get { return m_IsValidPersonToAssess; }
      set {
        if (value != m_IsValidPersonToAssess)
        {
          PersonToAssess = "";
          m_IsValidPersonToAssess = value;
        }
      }
    }

    /// <summary>
    /// Returns the same collection on every call; empty, not null, when there are no GradeMap
    /// elements.
    /// </summary>
    [ElementInfoSeqClsCol("GradeMap", @"", XmlObjectBase.XmlElementType.XmlCLS_REQ)]
    public XmlObjectCollection<LegacyGradeMapType> GradeMapCol
    {
      get { return m_GradeMapCol; }
    }

    public override string Namespace
    {
      get { return @""; }
    }

    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase) this;
    }

    #endregion
  }



  /// <summary>
  /// CLASS LegacyGradeMapType : 
  /// 
  /// CROSS-NAMESPACE XMLSCHEMA METADATA
  /// 
  /// DOCUMENTATION
  /// 
  /// Table to translate tags from AnalyticsService to Grade as an Integer.
  ///
  /// CROSS-NAMESPACE XMLSCHEMA SOURCE
  ///    &lt;xs:complexType name="LegacyGradeMapType"&gt;
  ///      &lt;xs:annotation&gt;
  ///        &lt;xs:documentation/&gt;
  ///      &lt;/xs:annotation&gt;
  ///      &lt;xs:attribute name="GradeValue" type="xs:string"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///      &lt;xs:attribute name="Points" type="xs:int"&gt;
  ///        &lt;xs:annotation&gt;
  ///          &lt;xs:documentation/&gt;
  ///        &lt;/xs:annotation&gt;
  ///      &lt;/xs:attribute&gt;
  ///    &lt;/xs:complexType&gt;
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlELEMENT_LOCAL, XmlObjectBase.XmlElementType.XmlCLS_REQ, "LegacyGradeMapType", "", true, false, ConversionType.XmlNone, null, false)]
  public class LegacyGradeMapType : XmlCommonBase
  {
    #region Member Variables

    /// <summary>
    /// Two required attributes with no flags; they start as "" and 0 and are always readable.
    /// </summary>
    protected String               m_GradeValue;
    protected Int32                m_Points;

    #endregion

    public LegacyGradeMapType()
        : base()
    {
      _elementName                  = "LegacyGradeMapType";
      Init();
    }

    public LegacyGradeMapType(string elementName)
        : base()
    {
      _elementName = elementName;
      Init();
    }

    #region Methods

    /// <summary>
    /// Puts both attributes back to "" and 0.
    /// </summary>
    protected override void Init()
    {
      Zalrevel.ScoreFileLib.Registration.iRegistrationIndicator = (int) 0x0;
      m_GradeValue = "";
      m_Points = 0;
    }



    #region Cloning

    /// <summary>
    /// Both fields are a string and an int, so assigning them is the whole copy; there are no
    /// children to clone.
    /// </summary>
    public override Object Clone()
    {
      LegacyGradeMapType newObject = new LegacyGradeMapType(_elementName);
      newObject.m_GradeValue = m_GradeValue;
      newObject.m_Points = m_Points;
      return newObject;
    }

    #endregion

    #endregion

    #region Properties

    protected override string TargetNamespace
    {
      get { return(@"");}
    }

    /// <summary>
    /// The text is preserved, then checked at index 0, then stored.
    /// </summary>
    [AttributeInfoPrimitive("GradeValue", "", ConversionType.XmlSimpleType, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_PRESERVE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public String GradeValue
    {
      get { return m_GradeValue; }
      set {
        value = WhitespaceUtils.Preserve((String)(value));
        CheckAttributeRestriction(0, value);
        m_GradeValue = value;
      }
    }

    /// <summary>
    /// Signed int checked at index 1 and stored as given; read and written with whitespace
    /// collapsing.
    /// </summary>
    [AttributeInfoPrimitive("Points", "", ConversionType.XmlInt, null, WhitespaceUtils.WhitespaceRule.WHITESPACE_COLLAPSE, null, @"", "-1", "-1", @"", @"", @"", @"", "-1", "-1", "-1")]
    public Int32 Points
    {
      get { return m_Points; }
      set {
        CheckAttributeRestriction(1, value);
        m_Points = value;
      }
    }

    public override string Namespace
    {
      get { return @""; }
    }

    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase) this;
    }

    #endregion
  }



  /// <summary>
  /// CLASS LegacyMappingType :  Class representing LegacyMappingType XML type
  /// 
  /// CROSS-NAMESPACE XMLSCHEMA METADATA
  /// 
  /// DOCUMENTATION
  /// 
  /// Block used for translation from AnalyticsService tagging
  /// 
  /// CROSS-NAMESPACE XMLSCHEMA SOURCE
  ///    &lt;xs:complexType name="LegacyMappingType"&gt;
  ///      &lt;xs:annotation&gt;
  ///        &lt;xs:documentation/&gt;
  ///      &lt;/xs:annotation&gt;
  ///      &lt;xs:sequence&gt;
  ///        &lt;xs:element name="UserDefinedMapping" type="UserDefinedMapType" minOccurs="0" maxOccurs="unbounded"&gt;
  ///          &lt;xs:annotation&gt;
  ///            &lt;xs:documentation/&gt;
  ///          &lt;/xs:annotation&gt;
  ///        &lt;/xs:element&gt;
  ///        &lt;xs:element name="GradeMapping" type="LegacyGradeMappingType" minOccurs="0"&gt;
  ///          &lt;xs:annotation&gt;
  ///            &lt;xs:documentation/&gt;
  ///          &lt;/xs:annotation&gt;
  ///        &lt;/xs:element&gt;
  ///      &lt;/xs:sequence&gt;
  ///    &lt;/xs:complexType&gt;
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlELEMENT_LOCAL, XmlObjectBase.XmlElementType.XmlCLS_REQ, "LegacyMappingType", "", true, false, ConversionType.XmlNone, null, false)]
  public class LegacyMappingType : XmlCommonBase
  {
    #region Member Variables

    /// <summary>
    /// Repeated UserDefinedMapping children, made empty in Init.
    /// </summary>
    protected XmlObjectCollection<UserDefinedMapType> m_UserDefinedMappingCol;
    /// <summary>
    /// Optional single GradeMapping child; null means the element is absent.
    /// </summary>
    protected LegacyGradeMappingType m_GradeMapping;

    #endregion

    public LegacyMappingType()
        : base()
    {
      _elementName                  = "LegacyMappingType";
      Init();
    }

    public LegacyMappingType(string elementName)
        : base()
    {
      _elementName = elementName;
      Init();
    }

    #region Methods

    /// <summary>
    /// Makes an empty UserDefinedMapping collection and leaves GradeMapping unset.
    /// </summary>
    protected override void Init()
    {
      Zalrevel.ScoreFileLib.Registration.iRegistrationIndicator = (int) 0x0;
      m_UserDefinedMappingCol = new XmlObjectCollection<UserDefinedMapType>("UserDefinedMapping", "", 0x0, -1, false);
      m_GradeMapping = null;
    }



    #region Cloning

    /// <summary>
    /// Clones every UserDefinedMapping entry into the copy's fresh collection and clones
    /// GradeMapping only when it is set, leaving it null otherwise.
    /// </summary>
    public override Object Clone()
    {
      LegacyMappingType newObject = new LegacyMappingType(_elementName);
      foreach(UserDefinedMapType child_UserDefinedMapping in m_UserDefinedMappingCol)
        newObject.m_UserDefinedMappingCol.Add((UserDefinedMapType)(((XmlObjectBase) child_UserDefinedMapping).Clone()));
      newObject.m_GradeMapping = null;
      if (null != m_GradeMapping)
        newObject.m_GradeMapping = (LegacyGradeMappingType)(((XmlObjectBase) m_GradeMapping).Clone());
      return newObject;
    }

    #endregion

    #endregion

    #region Properties

    protected override string TargetNamespace
    {
      get { return(@"");}
    }

    /// <summary>
    /// Getter only; edit entries on the returned collection, which is never replaced.
    /// </summary>
    [ElementInfoSeqClsCol("UserDefinedMapping", @"", XmlObjectBase.XmlElementType.XmlCLS_REQ)]
    public XmlObjectCollection<UserDefinedMapType> UserDefinedMappingCol
    {
      get { return m_UserDefinedMappingCol; }
    }

    /// <summary>
    /// Unlike the choice class, assigning here touches no other field. A non-null value is renamed
    /// to "GradeMapping" on the object itself and stored by reference. An object made with
    /// LegacyGradeMappingType's default constructor, named "LegacyGradeMappingType", thus becomes
    /// "GradeMapping".
    /// </summary>
    [ElementInfoSeqClsOpt("GradeMapping", @"", XmlObjectBase.XmlElementType.XmlCLS_REQ, typeof (LegacyGradeMappingType))]
    public LegacyGradeMappingType GradeMapping
    {
      get { return m_GradeMapping; }
      set {
        if (value == null)
          m_GradeMapping = null;
        else
        {
          SetElementName(value, "GradeMapping");
          m_GradeMapping = value;
        }
      }
    }

    public override string Namespace
    {
      get { return @""; }
    }

    /// <summary>
    /// Returns this object itself as its base type.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return (XmlObjectBase) this;
    }

    #endregion
  }

}
