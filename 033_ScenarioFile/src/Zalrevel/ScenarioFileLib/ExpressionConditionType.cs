/*
 * Holds one expression-based condition as an object bound to an XML element, with attribute-mapped
 * properties and two optional child elements, Description and Response. Init gives every field a
 * starting value. Each optional attribute pairs a value field with an m_IsValid flag, and its
 * getter throws LtInvalidStateException while that flag is false. Setters store the value, mark it
 * valid and raise NotifyPropertyChanged with the property name. Clone copies fields directly and
 * deep-copies the two child elements.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "ExpressionConditionType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
  public class ExpressionConditionType : XmlCommonBase, ISimpleConditionType
  {
    /// <summary>
    /// Transition and the other flagged attributes pair a value field with an m_IsValid flag; a
    /// false flag means the attribute is absent and its getter throws rather than returning the
    /// stored value.
    /// </summary>
    protected Enumerations.TransitionEnum m_Transition;
    protected bool m_IsValidTransition;

    protected bool m_IsValidNextExecutionElementStorageId;
    protected UInt32 m_NextExecutionElementStorageId;

    /// <summary>
    /// Description and Response are optional children: null means absent, and their getters return
    /// null rather than throwing.
    /// </summary>
    protected TranslatableStringType m_Description;

    protected ResponseGroupType m_Response;

    /// <summary>
    /// IdToTest, TrueWhen and Expression have no validity flag, so their getters never throw.
    /// </summary>
    protected String m_IdToTest;

    protected Enumerations.TrueWhenEnum m_TrueWhen;

    protected bool m_IsValidMustBeTrueFor_Seconds;
    protected UInt32 m_MustBeTrueFor_Seconds;

    protected bool m_IsValidTimeout_Seconds;
    protected UInt32 m_Timeout_Seconds;

    protected Enumerations.TimeoutEnum m_TypeOfTimeout;
    protected bool m_IsValidTypeOfTimeout;

    protected bool m_IsValidTimerId;
    protected String m_TimerId;

    protected String m_Expression;

    public ExpressionConditionType()
    {
      _elementName = "ExpressionConditionType";
      Init();
    }

    /// <summary>
    /// Lets a parent hold this type under a different element name; Clone uses this constructor to
    /// keep the source's element name on the copy.
    /// </summary>
    public ExpressionConditionType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    /// <summary>
    /// Runs from both constructors. Every flag is set true here except m_IsValidTimerId, so a new
    /// object can read every property except TimerId, which throws until it is assigned.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_Transition = Enumerations.TransitionEnum.NONE;
      m_IsValidTransition = true;
      // Parses the text "0" into 0 as UInt32; the IsValid setters use the same call, so a cleared
      // attribute falls back to the same 0 as a new object.
      m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidNextExecutionElementStorageId = true;
      m_Description = null;
      m_Response = null;
      m_IdToTest = @"";
      m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
      m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidMustBeTrueFor_Seconds = true;
      m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidTimeout_Seconds = true;
      m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
      m_IsValidTypeOfTimeout = true;
      m_TimerId = @"";
      m_IsValidTimerId = false;
      m_Expression = @"";
    }

    /// <summary>
    /// Builds a fresh object and overwrites its Init values by assigning fields directly, bypassing
    /// the setters, so the copy raises no change notifications and CheckAttributeRestriction is not
    /// run. Value fields and strings are assigned as they are; Description and Response are cloned,
    /// so editing the copy's children leaves the source's untouched.
    /// </summary>
    public override Object Clone()
    {
      ExpressionConditionType e = new ExpressionConditionType(_elementName);
      e.m_Transition = m_Transition;
      e.m_IsValidTransition = m_IsValidTransition;
      e.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
      e.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
      e.m_Description = null;
      if (m_Description != null)
      {
        e.m_Description = (TranslatableStringType)((m_Description)).Clone();
      }
      e.m_Response = null;
      if (m_Response != null)
      {
        e.m_Response = (ResponseGroupType)((m_Response)).Clone();
      }
      e.m_IdToTest = m_IdToTest;
      e.m_TrueWhen = m_TrueWhen;
      e.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
      e.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
      e.m_Timeout_Seconds = m_Timeout_Seconds;
      e.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
      e.m_TypeOfTimeout = m_TypeOfTimeout;
      e.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
      e.m_TimerId = m_TimerId;
      e.m_IsValidTimerId = m_IsValidTimerId;
      e.m_Expression = m_Expression;
      return e;
    }

    protected override String TargetNamespace
    {
      get {return "http://www.zalrevel.com/Scenario";  }
    }

    [AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
    public Enumerations.TransitionEnum Transition
    {
      get
      {
        // Reading an attribute marked absent throws instead of returning the leftover default;
        // check IsValidTransition first when the attribute may be missing.
        if (!m_IsValidTransition)
        {throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");}
        return m_Transition;
      }
      set
      {
        // Assigning any value, including NONE, marks the attribute present.
        m_Transition = value;
        m_IsValidTransition = true;
        NotifyPropertyChanged("Transition");
      }
    }
    public bool IsValidTransition
    {
      get
      { return m_IsValidTransition; }
      set
      {
        // Acts only on a real change. The property setter runs first: it resets the value to NONE,
        // sets the flag to true and raises a notification. The flag is then overwritten with the
        // requested value. Example: setting IsValidTransition = false on a valid object leaves
        // m_Transition at NONE and the flag false, so the getter then throws. Swapping the two
        // lines would leave the flag true.
        if (value != m_IsValidTransition)
        {
          Transition = Enumerations.TransitionEnum.NONE;
          m_IsValidTransition = value;
        }
      }
    }

    [AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 NextExecutionElementStorageId
    {
      get
        {
          if(!m_IsValidNextExecutionElementStorageId)
          {throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");}
          return m_NextExecutionElementStorageId;
        }
      set
        {
              // The check runs before the flag or field changes, so if CheckAttributeRestriction
              // throws, the previous value and its validity stay as they were.
              CheckAttributeRestriction(1, value);
              m_IsValidNextExecutionElementStorageId = true;
          m_NextExecutionElementStorageId = value;
          NotifyPropertyChanged("NextExecutionElementStorageId");
        }
    }
    public bool IsValidNextExecutionElementStorageId
    {
      get
      { return m_IsValidNextExecutionElementStorageId; }
      set
      {
        if(value != m_IsValidNextExecutionElementStorageId)
        {
          // Same reset pattern as IsValidTransition: the default 0 goes through the public setter,
          // which forces the flag to true, and then the flag takes the requested value.
          NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidNextExecutionElementStorageId = value;
        }
      }
    }

    [ElementInfoSeqClsOpt("Description", "", XmlElementType.None, typeof(TranslatableStringType))]
    public TranslatableStringType Description
    {
      get{ return m_Description; }
      set
        {
          // Null clears the optional child. A non-null child first has its element name set to
          // "Description" by SetElementName, whatever name it was built with, and is then stored.
          if (value == null)
          {
            m_Description = null;
          }
          else
          {
             SetElementName((XmlObjectBase)value, "Description");
             m_Description = value;
          }
          NotifyPropertyChanged("Description");
        }
    }

    [ElementInfoSeqClsOpt("Response", "", XmlElementType.None, typeof(ResponseGroupType))]
    public ResponseGroupType Response
    {
      get{ return m_Response; }
      set
        {
          if (value == null)
          {
            m_Response = null;
          }
          else
          {
             // Same as Description but with the name "Response". The object passed in is stored
             // itself, not a copy, so later edits to it show through this property.
             SetElementName((XmlObjectBase)value, "Response");
             m_Response = value;
          }
          NotifyPropertyChanged("Response");
        }
    }

    [AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String IdToTest
    {
      get { return m_IdToTest; }
      set
        {
          // The whitespace rule is applied before the restriction check, so the check sees the
          // value in the form that will be stored.
          value = WhitespaceUtils.Preserve(value);
              CheckAttributeRestriction(2, value);
          m_IdToTest = value;
          NotifyPropertyChanged("IdToTest");
        }
    }

    [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
    public Enumerations.TrueWhenEnum TrueWhen
    {
      // There is no validity flag, so the getter never throws; the value starts as WHEN_TRUE from
      // Init.
      get { return m_TrueWhen; }
      set
        {
          m_TrueWhen = value;
          NotifyPropertyChanged("TrueWhen");
        }
    }

    [AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 MustBeTrueFor_Seconds
    {
      get
        {
          if(!m_IsValidMustBeTrueFor_Seconds)
          {throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");}
          return m_MustBeTrueFor_Seconds;
        }
      set
        {
              CheckAttributeRestriction(4, value);
              m_IsValidMustBeTrueFor_Seconds = true;
          m_MustBeTrueFor_Seconds = value;
          NotifyPropertyChanged("MustBeTrueFor_Seconds");
        }
    }
    public bool IsValidMustBeTrueFor_Seconds
    {
      get
      { return m_IsValidMustBeTrueFor_Seconds; }
      set
      {
        if(value != m_IsValidMustBeTrueFor_Seconds)
        {
          // Resets the value to 0 through the setter, which forces the flag to true, and then
          // stores the requested flag; clearing it leaves 0 stored but unreadable.
          MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidMustBeTrueFor_Seconds = value;
        }
      }
    }

    [AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 Timeout_Seconds
    {
      get
        {
          if(!m_IsValidTimeout_Seconds)
          {throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");}
          return m_Timeout_Seconds;
        }
      set
        {
              CheckAttributeRestriction(5, value);
              m_IsValidTimeout_Seconds = true;
          m_Timeout_Seconds = value;
          NotifyPropertyChanged("Timeout_Seconds");
        }
    }
    public bool IsValidTimeout_Seconds
    {
      get
      { return m_IsValidTimeout_Seconds; }
      set
      {
        if(value != m_IsValidTimeout_Seconds)
        {
          // Same ordered reset: 0 goes through the Timeout_Seconds setter first, then the flag
          // takes the requested value.
          Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidTimeout_Seconds = value;
        }
      }
    }

    [AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
    public Enumerations.TimeoutEnum TypeOfTimeout
    {
      get
      {
        if (!m_IsValidTypeOfTimeout)
        {throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");}
        return m_TypeOfTimeout;
      }
      set
      {
        // As with Transition, assigning any value marks TypeOfTimeout present. The reset in
        // IsValidTypeOfTimeout also comes through here, with NONE.
        m_TypeOfTimeout = value;
        m_IsValidTypeOfTimeout = true;
        NotifyPropertyChanged("TypeOfTimeout");
      }
    }
    public bool IsValidTypeOfTimeout
    {
      get
      { return m_IsValidTypeOfTimeout; }
      set
      {
        if (value != m_IsValidTypeOfTimeout)
        {
          TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
          m_IsValidTypeOfTimeout = value;
        }
      }
    }

    [AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String TimerId
    {
      get
        {
          // Throws on a new object because Init leaves m_IsValidTimerId false. Setting
          // IsValidTimerId = true goes through the setter with an empty string, so TimerId then
          // reads as empty.
          if(!m_IsValidTimerId)
          {throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");}
          return m_TimerId;
        }
      set
        {
              CheckAttributeRestriction(7, value);
              value = WhitespaceUtils.Preserve(value);
              m_IsValidTimerId = true;
          m_TimerId = value;
          NotifyPropertyChanged("TimerId");
        }
    }
    public bool IsValidTimerId
    {
      get
      { return m_IsValidTimerId; }
      set
      {
        if(value != m_IsValidTimerId)
        {
          TimerId = @"";
          m_IsValidTimerId = value;
        }
      }
    }

    [AttributeInfoPrimitive("Expression", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public String Expression
    {
      get { return m_Expression; }
      set
        {
          // Preserve runs before the check and the store, as in IdToTest. The getter never throws,
          // and the value starts as an empty string.
          value = WhitespaceUtils.Preserve(value);
              CheckAttributeRestriction(8, value);
          m_Expression = value;
          NotifyPropertyChanged("Expression");
        }
    }

    public override string Namespace
    {
      get {return "http://www.zalrevel.com/Scenario";}
    }

    public override XmlObjectBase GetBase() {return this;}

    }
  }
