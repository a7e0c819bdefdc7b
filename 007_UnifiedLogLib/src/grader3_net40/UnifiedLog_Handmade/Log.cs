/*
 * Holds the root record of a session log and maps it to and from XML through the
 * LiquidTechnologies runtime, which reads the attributes on each property for XML names, types,
 * whitespace rules and defaults. Init sets every field to its default and creates the mandatory
 * child objects, and both constructors and Clone rely on it. Setters pass values through
 * restriction checks and whitespace handling, and optional values pair a field with an IsValid
 * flag. Clone copies the whole tree, cloning the child objects and the date instead of sharing
 * them.
 */
namespace Zalrevel.UnifiedLogLib
{
using System;

using LiquidTechnologies.Runtime.Net40;


/// <summary>A Log corresponds to the type "Log"
/// in namespace ""</summary>
[XmlObjectInfo(XmlObjectBase.XmlElementGroupType.SEQUENCE , XmlObjectBase.XmlElementType.Normal , "Log" , "" , true , false , Conversions.ConversionType.NONE , null , false)]
public class Log : XmlCommonBase
{
 /// <summary>
 /// An IsValid flag marks whether its optional value is present; the getters of Version,
 /// Description and SessionLanguage throw LtInvalidStateException while their flag is false.
 /// </summary>
 protected bool m_IsValidVersion;
 protected uint m_Version;
 protected string m_GeneratedBy;
 /// <summary>
 /// Made once in Init; the property setter writes into this instance instead of replacing it.
 /// </summary>
 protected XmlDateTime m_SessionDateTime_UTC;
 protected bool m_IsValidDescription;
 protected string m_Description;
 protected string m_ScenarioName;
 protected string m_ScenarioLanguage;
 protected bool m_IsValidSessionLanguage;
 protected string m_SessionLanguage;
 protected ParticipantsType m_Instructors;
 protected ParticipantsType m_Students;
 protected string m_ManikinUsed;
 protected string m_DeviceUsed;
 protected LogElementsType m_LogElements;

 #region Construction

 public Log()
 {
  _elementName = "Log";
  Init();
 }
 /// <summary>
 /// Clone calls this form with the current _elementName, so a copy keeps the name the original was
 /// given.
 /// </summary>
 public Log(string elementName)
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
  // Version starts at 1 and valid, the same default named on its attribute, while Description and
  // SessionLanguage start empty and invalid.
  m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.COLLAPSE);
  m_IsValidVersion = true;
  m_GeneratedBy = "";
  m_SessionDateTime_UTC = new XmlDateTime(XmlDateTime.DateType.UTCDATETIME_TYPE);
  m_Description = "";
  m_IsValidDescription = false;
  m_ScenarioName = "";
  m_ScenarioLanguage = "";
  m_SessionLanguage = "";
  m_IsValidSessionLanguage = false;
  // These names match the ones the setters pass to SetElementName, so a default child and a
  // replacement carry the same element name.
  m_Instructors = new ParticipantsType("Instructors");
  m_Students = new ParticipantsType("Students");
  m_ManikinUsed = "";
  m_DeviceUsed = "";
  m_LogElements = new LogElementsType("LogElements");
 }

 /// <summary>Deep-clone itself - include all child properties</summary>
 public override object Clone()
 {
        Log tcloned = new Log(_elementName);
        tcloned.m_Version = m_Version;
        tcloned.m_IsValidVersion = m_IsValidVersion;
        tcloned.m_GeneratedBy = m_GeneratedBy;
        // The date is cloned, not shared, because the SessionDateTime_UTC setter writes into its
        // existing object; with a shared object, a change on one Log would show up in the copy.
        tcloned.m_SessionDateTime_UTC = (XmlDateTime)m_SessionDateTime_UTC.Clone();
        tcloned.m_Description = m_Description;
        tcloned.m_IsValidDescription = m_IsValidDescription;
        tcloned.m_ScenarioName = m_ScenarioName;
        tcloned.m_ScenarioLanguage = m_ScenarioLanguage;
        tcloned.m_SessionLanguage = m_SessionLanguage;
        tcloned.m_IsValidSessionLanguage = m_IsValidSessionLanguage;

        // Each child is deep-copied through its own Clone; a null child stays null in the copy.
        tcloned.m_Instructors = null;
  if (m_Instructors != null)
      tcloned.m_Instructors = (ParticipantsType)((XmlObjectBase)m_Instructors).Clone();

        tcloned.m_Students = null;
  if (m_Students != null)
      tcloned.m_Students = (ParticipantsType)((XmlObjectBase)m_Students).Clone();
        tcloned.m_ManikinUsed = m_ManikinUsed;
        tcloned.m_DeviceUsed = m_DeviceUsed;

        tcloned.m_LogElements = null;
  if (m_LogElements != null)
      tcloned.m_LogElements = (LogElementsType)((XmlObjectBase)m_LogElements).Clone();
  return tcloned;
 }
 #endregion

 /// <summary>
 /// Both TargetNamespace and Namespace return an empty string, matching the empty namespace given
 /// in XmlObjectInfo.
 /// </summary>
 protected override string TargetNamespace
 {
  get
  {
   return "";
  }
 }


 #region Properties


 [AttributeInfoPrimitive("Version" , "" , "IsValidVersion" , Conversions.ConversionType.UI4 , null , WhitespaceUtils.WhitespaceRule.COLLAPSE , "1" , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public uint Version
 {
  get
  {
   if (!m_IsValidVersion)
     throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
   return m_Version;
  }
  set
  {
    // The check runs before the flag and field change, so if it throws, the old value and flag
    // stay as they were.
    base.CheckAttributeRestriction(0, value);
   m_IsValidVersion = true;
   m_Version = value;
  }
 }
 public bool IsValidVersion
 {
  get
  {
   return m_IsValidVersion;
  }
  set
  {
   if (value != m_IsValidVersion)
   {
    // Changing the flag first resets the value to 1 through the Version setter, which sets the
    // flag to true, and then stores the requested flag. Example: with Version 5, setting
    // IsValidVersion false leaves 1 and false, and setting it true again gives Version 1, not 5.
    Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.COLLAPSE);
    m_IsValidVersion = value;
   }
  }
 }

 [AttributeInfoPrimitive("GeneratedBy" , "" , Conversions.ConversionType.STRING , null , WhitespaceUtils.WhitespaceRule.PRESERVE , null , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public string GeneratedBy
 {
  get
  {
   return m_GeneratedBy;
  }
  set
  {
        // GeneratedBy has no IsValid flag, so its getter never throws and an unset value reads as
        // the empty string from Init.
        value = WhitespaceUtils.Preserve(value);
        CheckAttributeRestriction(1, value);
   m_GeneratedBy = value;
  }
 }

 [AttributeInfoPrimitive("SessionDateTime_UTC" , "" , Conversions.ConversionType.XMLDATETIME , null , WhitespaceUtils.WhitespaceRule.COLLAPSE , null , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public XmlDateTime SessionDateTime_UTC
 {
  get
  {
   return m_SessionDateTime_UTC;
  }
  set
  {
    base.CheckAttributeRestriction(2, value);
   // The value is copied into the existing object, keeping that object's Type, which Init fixed as
   // UTCDATETIME_TYPE.
   m_SessionDateTime_UTC.SetDateTime(value , m_SessionDateTime_UTC.Type);
  }
 }

 [ElementInfoSeqPrimOpt("Description" , "" , "IsValidDescription" , null , Conversions.ConversionType.STRING , null , WhitespaceUtils.WhitespaceRule.PRESERVE , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public string Description
 {
  get
  {
   if (!m_IsValidDescription)
    throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
   return m_Description;
  }
  set
  {
    // Here the restriction check sees the raw value and whitespace preservation comes after;
    // GeneratedBy, ScenarioName, ScenarioLanguage, ManikinUsed and DeviceUsed preserve first and
    // then check.
    base.CheckElementRestriction(0, value);
        value = WhitespaceUtils.Preserve(value);
   m_IsValidDescription = true;
   m_Description = value;
  }
 }
 public bool IsValidDescription
 {
  get
  {
   return m_IsValidDescription;
  }
  set
  {
   if (value != m_IsValidDescription)
   {
        // As with IsValidVersion, a change resets Description to the empty string before the flag
        // is stored, so turning the flag off and on again loses the old text.
        Description = "";
    m_IsValidDescription = value;
   }
  }
 }

 [ElementInfoSeqPrimMnd("ScenarioName" , "" , null , Conversions.ConversionType.STRING , null , WhitespaceUtils.WhitespaceRule.PRESERVE , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public string ScenarioName
 {
  get
  {
   return m_ScenarioName;
  }
  set
  {
        value = WhitespaceUtils.Preserve(value);
    base.CheckElementRestriction(1, value);
   m_ScenarioName = value;
  }
 }

 [ElementInfoSeqPrimMnd("ScenarioLanguage" , "" , null , Conversions.ConversionType.STRING , null , WhitespaceUtils.WhitespaceRule.PRESERVE , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public string ScenarioLanguage
 {
  get
  {
   return m_ScenarioLanguage;
  }
  set
  {
        value = WhitespaceUtils.Preserve(value);
    base.CheckElementRestriction(2, value);
   m_ScenarioLanguage = value;
  }
 }

 [ElementInfoSeqPrimOpt("SessionLanguage" , "" , "IsValidSessionLanguage" , null , Conversions.ConversionType.STRING , null , WhitespaceUtils.WhitespaceRule.PRESERVE , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public string SessionLanguage
 {
  get
  {
   if (!m_IsValidSessionLanguage)
    throw new LtInvalidStateException("The Property SessionLanguage is not valid. Set SessionLanguageValid = true");
   return m_SessionLanguage;
  }
  set
  {
    base.CheckElementRestriction(3, value);
        value = WhitespaceUtils.Preserve(value);
   m_IsValidSessionLanguage = true;
   m_SessionLanguage = value;
  }
 }
 public bool IsValidSessionLanguage
 {
  get
  {
   return m_IsValidSessionLanguage;
  }
  set
  {
   if (value != m_IsValidSessionLanguage)
   {
        SessionLanguage = "";
    m_IsValidSessionLanguage = value;
   }
  }
 }

 [ElementInfoSeqClsMnd("Instructors" , "" , XmlElementType.Normal , typeof(ParticipantsType) , false)]
 public ParticipantsType Instructors
 {
  get
  {
   return m_Instructors;
  }
  set
  {
   // Null is rejected before the rename; a non-null value takes the element name Instructors
   // whatever name it was built with.
   Throw_IfPropertyIsNull(value , "Instructors");
   if (value != null)
    SetElementName(value , "Instructors");
   m_Instructors = value;
  }
 }

 [ElementInfoSeqClsMnd("Students" , "" , XmlElementType.Normal , typeof(ParticipantsType) , false)]
 public ParticipantsType Students
 {
  get
  {
   return m_Students;
  }
  set
  {
   Throw_IfPropertyIsNull(value , "Students");
   if (value != null)
    SetElementName(value , "Students");
   m_Students = value;
  }
 }

 [ElementInfoSeqPrimMnd("ManikinUsed" , "" , null , Conversions.ConversionType.STRING , null , WhitespaceUtils.WhitespaceRule.PRESERVE , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public string ManikinUsed
 {
  get
  {
   return m_ManikinUsed;
  }
  set
  {
        value = WhitespaceUtils.Preserve(value);
    // ManikinUsed checks element index 6 and DeviceUsed 7; the child-object properties between
    // SessionLanguage (3) and these make no such call.
    base.CheckElementRestriction(6, value);
   m_ManikinUsed = value;
  }
 }

 [ElementInfoSeqPrimMnd("DeviceUsed" , "" , null , Conversions.ConversionType.STRING , null , WhitespaceUtils.WhitespaceRule.PRESERVE , "" , "-1" , "-1" , "" , "" , "" , "" , "-1" , "-1" , "-1")]
 public string DeviceUsed
 {
  get
  {
   return m_DeviceUsed;
  }
  set
  {
        value = WhitespaceUtils.Preserve(value);
    base.CheckElementRestriction(7, value);
   m_DeviceUsed = value;
  }
 }

 [ElementInfoSeqClsMnd("LogElements" , "" , XmlElementType.Normal , typeof(LogElementsType) , false)]
 public LogElementsType LogElements
 {
  get
  {
   return m_LogElements;
  }
  set
  {
   Throw_IfPropertyIsNull(value , "LogElements");
   if (value != null)
    SetElementName(value , "LogElements");
   m_LogElements = value;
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

 /// <summary>
 /// GetBase returns this object itself, which works because Log derives from XmlObjectBase through
 /// XmlCommonBase.
 /// </summary>
 public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
 {
  return this;
 }

}

}
