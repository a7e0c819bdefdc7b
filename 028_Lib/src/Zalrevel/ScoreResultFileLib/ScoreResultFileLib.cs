/*
 * Maps a ScoreResultFile XML element to a typed object through the LiquidTechnologies runtime,
 * holding several attributes, two optional child elements and a collection of ScoreResult
 * children. Both constructors set the element name and then call Init, which sets the defaults.
 * Most optional values pair a field with an IsValid flag: the getter throws
 * LtInvalidStateException while the flag is false, and assigning the value sets the flag true.
 * Each setter checks the value against a restriction index, and Clone copies the values, the flags
 * and the children into a new instance.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreResultFileLib
{
  /// <summary>
  /// The element is a sequence group named ScoreResultFile with an empty namespace, which matches
  /// the empty strings returned by TargetNamespace and Namespace.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ScoreResultFile", "", true, false, Conversions.ConversionType.type_none, null, false)]
  public class ScoreResultFile : XmlCommonBase 
  {
    /// <summary>
    /// Each m_IsValid field records whether its paired optional value is present; SessionId,
    /// GeneratedBy and ScoreDateTime_UTC have no such flag and are always readable.
    /// </summary>
    protected bool m_IsValidVersion;
    protected UInt32 m_Version;
    protected String m_SessionId;
    protected bool m_IsValidAssessmentRulesId;
    protected String m_AssessmentRulesId;
    protected String m_GeneratedBy;
    protected XmlDateTime m_ScoreDateTime_UTC;
    protected bool m_IsValidInstructors;
    protected String m_Instructors;
    protected bool m_IsValidSkillsToAssess;
    protected String m_SkillsToAssess;
    protected bool m_IsValidReasonForBeingInvalidScoring;
    protected String m_ReasonForBeingInvalidScoring;
    /// <summary>
    /// The null here is replaced in Init, which every constructor runs before the object is used.
    /// </summary>
    protected XmlObjectCollection<ScoreResultType> m_ScoreResultCol = null;
 
    public ScoreResultFile() 
    {
      _elementName = "ScoreResultFile";
      Init();
    }

    public ScoreResultFile(String elementName) 
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init() 
    {
      Registration.iRegistrationIndicator = 0;
      // Version starts at 1, parsed from text with Collapse whitespace, and is flagged valid; the
      // other optional values start as empty strings flagged invalid.
      m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidVersion = true;
      m_SessionId = "";
      m_AssessmentRulesId = "";
      m_IsValidAssessmentRulesId = false;
      m_GeneratedBy = "";
      // The timestamp starts as an empty XmlDateTime of DateTime type, and the ScoreDateTime_UTC
      // setter keeps this type.
      m_ScoreDateTime_UTC = new XmlDateTime(XmlDateTime.DateType.DateTime);
      m_Instructors = "";
      m_IsValidInstructors = false;
      m_SkillsToAssess = "";
      m_IsValidSkillsToAssess = false;
      m_ReasonForBeingInvalidScoring = "";
      m_IsValidReasonForBeingInvalidScoring = false;
      // A new collection of ScoreResult elements with an empty namespace is created on each Init,
      // so instances never share one list.
      m_ScoreResultCol = new XmlObjectCollection<ScoreResultType>("ScoreResult", "", 1, -1, false);
    }

    public override Object Clone() 
    {
      // Building the copy through this constructor runs Init first, so the copy gets its own empty
      // collection and a fresh date before the fields are overwritten.
      ScoreResultFile obj = new ScoreResultFile(_elementName);
      obj.m_Version = m_Version;
      obj.m_IsValidVersion = m_IsValidVersion;
      obj.m_SessionId = m_SessionId;
      obj.m_AssessmentRulesId = m_AssessmentRulesId;
      obj.m_IsValidAssessmentRulesId = m_IsValidAssessmentRulesId;
      obj.m_GeneratedBy = m_GeneratedBy;
      // The date is cloned rather than assigned, because the ScoreDateTime_UTC setter changes its
      // object in place and would otherwise affect both instances.
      obj.m_ScoreDateTime_UTC = (XmlDateTime)m_ScoreDateTime_UTC.Clone();
      obj.m_Instructors = m_Instructors;
      obj.m_IsValidInstructors = m_IsValidInstructors;
      obj.m_SkillsToAssess = m_SkillsToAssess;
      obj.m_IsValidSkillsToAssess = m_IsValidSkillsToAssess;
      obj.m_ReasonForBeingInvalidScoring = m_ReasonForBeingInvalidScoring;
      obj.m_IsValidReasonForBeingInvalidScoring = m_IsValidReasonForBeingInvalidScoring;

      // Each child is cloned as it is added, so changing a result in the copy leaves the source
      // unchanged.
      foreach (ScoreResultType subObj in m_ScoreResultCol) 
        obj.m_ScoreResultCol.Add((ScoreResultType)subObj.Clone());
       return obj;
    }

    protected override String TargetNamespace 
    {
      get { return "" ; }
    }
    [AttributeInfoPrimitive("Version", "", "IsValidVersion", Conversions.ConversionType.type_ui4, null, WhitespaceUtils.WhitespaceRule.Collapse, "1", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 Version 
    { 
      get
      {
        if (m_IsValidVersion == false)
          throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
        return m_Version;
      }
      set 
      { 
        // The restriction indexes follow attribute order: Version 0, SessionId 1,
        // AssessmentRulesId 2, GeneratedBy 3, ScoreDateTime_UTC 4, Instructors 5.
        CheckAttributeRestriction(0, value);
        m_IsValidVersion = true;
        m_Version = value;
      } 
    }

    public bool IsValidVersion 
    { 
      get { return m_IsValidVersion; }
      set
      {
        // The setter only acts when the flag changes, and it resets Version to 1 through the
        // property setter. For example, if the value is 7 and valid, setting the flag false and
        // then true again yields 1, not 7.
        if (value != m_IsValidVersion) {
		  Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidVersion = value;
        }
      }
    }
    [AttributeInfoPrimitive("SessionId", "", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String SessionId 
    { 
      get
      {
        return m_SessionId;
      }
      set 
      { 
        // Here Preserve runs before the restriction check. AssessmentRulesId, Instructors and the
        // element setters check the raw value first and apply Preserve afterwards.
        value = WhitespaceUtils.Preserve(value);
        CheckAttributeRestriction(1, value);
        m_SessionId = value;
      } 
    }
    [AttributeInfoPrimitive("AssessmentRulesId", "", "IsValidAssessmentRulesId", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String AssessmentRulesId 
    { 
      get
      {
        if (m_IsValidAssessmentRulesId == false)
          throw new LtInvalidStateException("The Property AssessmentRulesId is not valid. Set AssessmentRulesIdValid = true");
        return m_AssessmentRulesId;
      }
      set 
      { 
        CheckAttributeRestriction(2, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidAssessmentRulesId = true;
        m_AssessmentRulesId = value;
      } 
    }

    public bool IsValidAssessmentRulesId 
    { 
      get { return m_IsValidAssessmentRulesId; }
      set
      {
        if (value != m_IsValidAssessmentRulesId) {
		  // The flag is cleared by writing an empty string through the setter, which sets the flag
		  // true, and then storing the requested flag, so an earlier value is lost.
		  AssessmentRulesId = "";
          m_IsValidAssessmentRulesId = value;
        }
      }
    }
    [AttributeInfoPrimitive("GeneratedBy", "", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String GeneratedBy 
    { 
      get
      {
        return m_GeneratedBy;
      }
      set 
      { 
        value = WhitespaceUtils.Preserve(value);
        CheckAttributeRestriction(3, value);
        m_GeneratedBy = value;
      } 
    }
    [AttributeInfoPrimitive("ScoreDateTime_UTC", "", Conversions.ConversionType.type_dateTime, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public XmlDateTime ScoreDateTime_UTC 
    {
      get
      {
        return m_ScoreDateTime_UTC;
      }
       set 
      { 
        CheckAttributeRestriction(4, value);
        // The new date is written into the existing XmlDateTime rather than replacing it, so
        // references already obtained from the getter see the change.
        m_ScoreDateTime_UTC.SetDateTime(value, m_ScoreDateTime_UTC.Type);
      } 
    }
    [AttributeInfoPrimitive("Instructors", "", "IsValidInstructors", Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String Instructors 
    { 
      get
      {
        if (m_IsValidInstructors == false)
          throw new LtInvalidStateException("The Property Instructors is not valid. Set InstructorsValid = true");
        return m_Instructors;
      }
      set 
      { 
        CheckAttributeRestriction(5, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidInstructors = true;
        m_Instructors = value;
      } 
    }

    public bool IsValidInstructors 
    { 
      get { return m_IsValidInstructors; }
      set
      {
        if (value != m_IsValidInstructors) {
		  // As with AssessmentRulesId, toggling the flag empties Instructors before the new flag
		  // is stored.
		  Instructors = "";
          m_IsValidInstructors = value;
        }
      }
    }
    [ElementInfoSeqPrimOpt("SkillsToAssess", "", "IsValidSkillsToAssess", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String SkillsToAssess 
    { 
      get
      {
        if (m_IsValidSkillsToAssess == false)
          throw new LtInvalidStateException("The Property SkillsToAssess is not valid. Set SkillsToAssessValid = true");
        return m_SkillsToAssess;
      }
      set 
      { 
        // The element restriction indexes are separate from the attribute indexes: SkillsToAssess
        // is 0 and ReasonForBeingInvalidScoring is 1.
        CheckElementRestriction(0, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidSkillsToAssess = true;
        m_SkillsToAssess = value;
      } 
    }

    public bool IsValidSkillsToAssess 
    { 
      get { return m_IsValidSkillsToAssess; }
      set
      {
        if (value != m_IsValidSkillsToAssess) {
		  // Toggling the flag resets SkillsToAssess to an empty string, whichever way it changes.
		  SkillsToAssess = "";
          m_IsValidSkillsToAssess = value;
        }
      }
    }
    [ElementInfoSeqPrimOpt("ReasonForBeingInvalidScoring", "", "IsValidReasonForBeingInvalidScoring", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String ReasonForBeingInvalidScoring 
    { 
      get
      {
        if (m_IsValidReasonForBeingInvalidScoring == false)
          throw new LtInvalidStateException("The Property ReasonForBeingInvalidScoring is not valid. Set ReasonForBeingInvalidScoringValid = true");
        return m_ReasonForBeingInvalidScoring;
      }
      set 
      { 
        CheckElementRestriction(1, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidReasonForBeingInvalidScoring = true;
        m_ReasonForBeingInvalidScoring = value;
      } 
    }

    public bool IsValidReasonForBeingInvalidScoring 
    { 
      get { return m_IsValidReasonForBeingInvalidScoring; }
      set
      {
        if (value != m_IsValidReasonForBeingInvalidScoring) {
		  // Toggling the flag resets ReasonForBeingInvalidScoring to an empty string, whichever
		  // way it changes.
		  ReasonForBeingInvalidScoring = "";
          m_IsValidReasonForBeingInvalidScoring = value;
        }
      }
    }
    [ElementInfoSeqClsCol("ScoreResult", "", XmlObjectBase.XmlElementType.Element)]
    public XmlObjectCollection<ScoreResultType> ScoreResultCol
    {
      // There is no setter, so callers add ScoreResultType items to the returned collection
      // itself.
      get { return m_ScoreResultCol; }
    }

    public override String Namespace 
    { 
      get { return "" ; }
    }

    public override XmlObjectBase GetBase()
    {
      // The object is its own base, so GetBase hands back this instance.
      return this; 
    }
  }  
}
