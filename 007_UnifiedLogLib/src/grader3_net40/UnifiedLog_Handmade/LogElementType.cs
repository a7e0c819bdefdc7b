/*
 * Holds one entry of a session log for XML mapping through the LiquidTechnologies runtime, which
 * reads the attributes on each property for names, types and defaults. Integer attributes have
 * restriction-checked setters, and two of them are optional with IsValid flags. Child objects are
 * either mandatory, created in Init and never null, or optional and null until set. Since
 * OriginalLogElement is of this same type, entries can nest, and Clone copies that nesting deeply.
 */
namespace Zalrevel.UnifiedLogLib
{
using LiquidTechnologies.Runtime.Net40;


/// <summary>A LogElementType corresponds to the XML object
/// named "LogElementType"
/// </summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE , XmlObjectBase.XmlElementType.Normal , "LogElementType" , "" , true , false , Conversions.ConversionType.NONE , null , false)]
public class LogElementType : XmlCommonBase
{
 protected int m_Id;
 protected int m_When_msec;
 /// <summary>
 /// Timestamp starts invalid and Level starts valid at 1; the getters of both throw
 /// LtInvalidStateException while their flag is false.
 /// </summary>
 protected bool m_IsValidTimestamp;
 protected long m_Timestamp;
 protected Enumerations.EditStatusEnum m_EditStatus;
 protected bool m_IsValidLevel;
 protected int m_Level;
 protected TranslatableStringType m_DebriefComment;
 /// <summary>
 /// LogItem is mandatory and always created by Init, while DebriefComment and OriginalLogElement
 /// start null and stay optional.
 /// </summary>
 protected AnyLogItemType m_LogItem;
 protected LogElementType m_OriginalLogElement;

 #region Construction

 public LogElementType()
 {
  _elementName = "LogElementType";
  Init();
 }
 /// <summary>
 /// Clone uses this form with the current _elementName, so a copy keeps the element name of its
 /// source.
 /// </summary>
 public LogElementType(string elementName)
 {
  _elementName = elementName;
  Init();
 }

 /// <summary>Resets the object.
 /// (Can replace the constructor as an initialisation routine)
 /// </summary>
 protected override void Init()
 {
  Registration.iRegistrationIndicator = 0;
  m_Id = 0;
  m_When_msec = 0;
  m_Timestamp = 0;
  m_IsValidTimestamp = false;
  m_EditStatus = Enumerations.EditStatusEnum.ORIGINAL;
  m_Level = Conversions.i4FromString("1" , WhitespaceUtils.WhitespaceRule.COLLAPSE);
  m_IsValidLevel = true;
  m_DebriefComment = null;
  m_LogItem = new AnyLogItemType("LogItem");
  m_OriginalLogElement = null;
 }

 /// <summary>Deep-clone itself - include all child properties</summary>
 public override object Clone()
 {
        LogElementType tcloned = new LogElementType(_elementName);
        tcloned.m_Id = m_Id;
        tcloned.m_When_msec = m_When_msec;
        tcloned.m_Timestamp = m_Timestamp;
        tcloned.m_IsValidTimestamp = m_IsValidTimestamp;
        tcloned.m_EditStatus = m_EditStatus;
        tcloned.m_Level = m_Level;
        tcloned.m_IsValidLevel = m_IsValidLevel;

        tcloned.m_DebriefComment = null;
  if (m_DebriefComment != null)
      tcloned.m_DebriefComment = (TranslatableStringType)((XmlObjectBase)m_DebriefComment).Clone();

        tcloned.m_LogItem = null;
  if (m_LogItem != null)
      tcloned.m_LogItem = (AnyLogItemType)((XmlObjectBase)m_LogItem).Clone();

        // Because OriginalLogElement has this same type, cloning it recurses, so an entry whose
        // original has its own original yields three new objects.
        tcloned.m_OriginalLogElement = null;
  if (m_OriginalLogElement != null)
      tcloned.m_OriginalLogElement = (LogElementType)((XmlObjectBase)m_OriginalLogElement).Clone();
  return tcloned;
 }
 #endregion

 protected override string TargetNamespace
 {
  get
  {
   return "";
  }
 }


 #region Properties


 [AttributeInfoPrimitive("Id" , "" , Conversions.ConversionType.I4 , null , WhitespaceUtils.WhitespaceRule.COLLAPSE , null , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public int Id
 {
  get
  {
   return m_Id;
  }
  set
  {
    // Id and When_msec have no IsValid flag: they read as 0 until set, and their getters never
    // throw.
    base.CheckAttributeRestriction(0, value);
   m_Id = value;
  }
 }

 [AttributeInfoPrimitive("When_msec" , "" , Conversions.ConversionType.I4 , null , WhitespaceUtils.WhitespaceRule.COLLAPSE , null , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public int When_msec
 {
  get
  {
   return m_When_msec;
  }
  set
  {
    base.CheckAttributeRestriction(1, value);
   m_When_msec = value;
  }
 }

 [AttributeInfoPrimitive("Timestamp" , "" , "IsValidTimestamp" , Conversions.ConversionType.I8 , null , WhitespaceUtils.WhitespaceRule.COLLAPSE , null , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public long Timestamp
 {
  get
  {
   if (!m_IsValidTimestamp)
    throw new LtInvalidStateException("The Property Timestamp is not valid. Set TimestampValid = true");
   return m_Timestamp;
  }
  set
  {
    // The check runs before the flag and field change, so if it throws, Timestamp keeps its
    // previous value and flag.
    base.CheckAttributeRestriction(2, value);
   m_IsValidTimestamp = true;
   m_Timestamp = value;
  }
 }
 public bool IsValidTimestamp
 {
  get
  {
   return m_IsValidTimestamp;
  }
  set
  {
   if (value != m_IsValidTimestamp)
   {
        // A change of flag first sets Timestamp to 0 through its setter, which makes it valid, and
        // then stores the requested flag. Setting false leaves 0 and false, and setting true again
        // gives 0, not the earlier value.
        Timestamp = 0;
    m_IsValidTimestamp = value;
   }
  }
 }

 /// <summary>
 /// The attribute names the Enumerations methods used to convert this value from and to text; the
 /// setter stores any value without a restriction check, so attribute index 3, between Timestamp
 /// (2) and Level (4), is never checked.
 /// </summary>
 [AttributeInfoEnum("EditStatus" , "" , typeof(Enumerations) , "EditStatusEnumFromString" , "EditStatusEnumToString" , null)]
 public Enumerations.EditStatusEnum EditStatus
 {
  get
  {
   return m_EditStatus;
  }
  set
  {
   m_EditStatus = value;
  }
 }

 [AttributeInfoPrimitive("Level" , "" , "IsValidLevel" , Conversions.ConversionType.I4 , null , WhitespaceUtils.WhitespaceRule.COLLAPSE , "1" , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public int Level
 {
  get
  {
   if (!m_IsValidLevel)
     throw new LtInvalidStateException("The Property Level is not valid. Set LevelValid = true");
   return m_Level;
  }
  set
  {
    base.CheckAttributeRestriction(4, value);
   m_IsValidLevel = true;
   m_Level = value;
  }
 }
 public bool IsValidLevel
 {
  get
  {
   return m_IsValidLevel;
  }
  set
  {
   if (value != m_IsValidLevel)
   {
    // As with Timestamp, a flag change resets Level to its default of 1 before storing the flag.
    Level = Conversions.i4FromString("1", WhitespaceUtils.WhitespaceRule.COLLAPSE);
    m_IsValidLevel = value;
   }
  }
 }

 [ElementInfoSeqClsOpt("DebriefComment" , "" , XmlElementType.Normal , typeof(TranslatableStringType))]
 public TranslatableStringType DebriefComment
 {
  get
  {
   return m_DebriefComment;
  }
  set
  {
   // Assigning null removes the optional comment; any other value is renamed DebriefComment before
   // it is stored.
   if (value == null)
    m_DebriefComment = null;
   else
   {
    SetElementName(value , "DebriefComment");
    m_DebriefComment = value;
   }
  }
 }

 [ElementInfoSeqClsMnd("LogItem" , "" , XmlElementType.Normal , typeof(AnyLogItemType) , false)]
 public AnyLogItemType LogItem
 {
  get
  {
   return m_LogItem;
  }
  set
  {
   // Null throws; a non-null item takes the element name LogItem whatever name it was built with.
   Throw_IfPropertyIsNull(value , "LogItem");
   if (value != null)
    SetElementName(value , "LogItem");
   m_LogItem = value;
  }
 }

 [ElementInfoSeqClsOpt("OriginalLogElement" , "" , XmlElementType.Normal , typeof(LogElementType))]
 public LogElementType OriginalLogElement
 {
  get
  {
   return m_OriginalLogElement;
  }
  set
  {
   if (value == null)
    m_OriginalLogElement = null;
   else
   {
    // The nested entry is renamed OriginalLogElement, replacing whatever name it was built with,
    // such as LogElementType from the parameterless constructor.
    SetElementName(value , "OriginalLogElement");
    m_OriginalLogElement = value;
   }
  }
 }
 #endregion

 /// <summary>Holds the namespace of the class - [Required by the IXmlBase interface]</summary>
 public override string Namespace
 {
  get
  {
   return "";
  }
 }

 public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
 {
  return this;
 }

}

}
