/*
 * Models three element types of a scenario XML schema as bindable objects: a drug-amount condition
 * with transition, timing, timer and route attributes and optional Description, Response, Amount
 * and Concentration children, plus the two child types holding a compared amount and a
 * concentration with its units. Each class resets its fields in Init, which both constructors
 * call, and Clone copies every field, cloning nested children so a copy shares no child object
 * with its source. Optional attributes pair a value field with an IsValid flag: the getter throws
 * LtInvalidStateException while the flag is false, the setter sets it true, and clearing the flag
 * resets the value to its default. Every setter ends by calling NotifyPropertyChanged with the
 * property name.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
  /// <summary>
  /// The XmlObjectInfo arguments give the element name and namespace for this type, and the same
  /// namespace is returned again by Namespace and TargetNamespace further down.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element, "DrugAmountConditionType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.Unknown, null, false)]
  public class DrugAmountConditionType : XmlCommonBase, IDrugConditionType, ISimpleConditionType, IConditionType
  {
    /// <summary>
    /// Transition is optional but starts valid with NONE, so reading it on a fresh object returns
    /// NONE rather than throwing.
    /// </summary>
    protected Enumerations.TransitionEnum m_Transition;
    protected bool m_IsValidTransition;

    /// <summary>
    /// The flag comes before its value here, unlike Transition, but the pairing is the same: the
    /// flag decides whether the getter of the matching property may return the value.
    /// </summary>
    protected bool m_IsValidNextExecutionElementStorageId;
    protected UInt32 m_NextExecutionElementStorageId;

    protected TranslatableStringType m_Description;

    protected ResponseGroupType m_Response;

    /// <summary>
    /// IdToTest has no validity flag, so its getter never throws; it starts as an empty string.
    /// </summary>
    protected string m_IdToTest;

    protected Enumerations.TrueWhenEnum m_TrueWhen;

    protected bool m_IsValidMustBeTrueFor_Seconds;
    protected UInt32 m_MustBeTrueFor_Seconds;

    protected bool m_IsValidTimeout_Seconds;
    protected UInt32 m_Timeout_Seconds;

    protected Enumerations.TimeoutEnum m_TypeOfTimeout;
    protected bool m_IsValidTypeOfTimeout;

    /// <summary>
    /// TimerId and RouteEnumId are the only attributes of this class that start invalid, so reading
    /// either one before it has been assigned throws.
    /// </summary>
    protected bool m_IsValidTimerId;
    protected string m_TimerId;

    protected bool m_IsValidRouteEnumId;
    protected string m_RouteEnumId;

    /// <summary>
    /// Amount and Concentration are optional child elements, and null means the element is absent.
    /// </summary>
    protected DrugAmountType m_Amount;

    protected DrugConcentrationType m_Concentration;

    public DrugAmountConditionType():base()
    {
      // The default element name is the type name; the other constructor takes a caller's name,
      // which is how Clone keeps the source's name on the copy.
      _elementName = "DrugAmountConditionType";

      Init();
    }

    public DrugAmountConditionType(String elementName):base()
    {
      _elementName = elementName;

      Init();
    }

    /// <summary>
    /// Puts every field back to its schema default. Both constructors call it, so Clone starts from
    /// these defaults and then overwrites every field.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;

      m_Transition = Enumerations.TransitionEnum.NONE;
      m_IsValidTransition = true;

      // The default comes from parsing the string "0" with the ui4 conversion that this
      // attribute's metadata also names, rather than from a numeric literal.
      m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
      m_IsValidNextExecutionElementStorageId = true;

      m_Description = null;

      m_Response = null;


      m_IdToTest = "";


      m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;

      m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
      m_IsValidMustBeTrueFor_Seconds = true;

      m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
      m_IsValidTimeout_Seconds = true;

      m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
      m_IsValidTypeOfTimeout = true;

      // Empty text together with a false flag means the attribute is absent, not that it is
      // present with an empty value.
      m_TimerId = "";
      m_IsValidTimerId = false;

      m_RouteEnumId = "";
      m_IsValidRouteEnumId = false;

      m_Amount = null;

      m_Concentration = null;

    }

    /// <summary>
    /// Value fields and strings are copied directly, because strings are immutable and sharing them
    /// is harmless. Each nested child is cloned, so editing the copy's Amount or Response never
    /// changes the source.
    /// </summary>
    public override Object Clone()
    {
      DrugAmountConditionType copy = new DrugAmountConditionType(_elementName);
      copy.m_Transition = this.m_Transition;
      copy.m_IsValidTransition = this.m_IsValidTransition;
      copy.m_NextExecutionElementStorageId = this.m_NextExecutionElementStorageId;
      copy.m_IsValidNextExecutionElementStorageId = this.m_IsValidNextExecutionElementStorageId;
      // A null child stays null on the copy, and calling Clone on it is skipped.
      if (this.m_Description != null)
        copy.m_Description = (TranslatableStringType)this.m_Description.Clone();
      else
        copy.m_Description = null;
      if (this.m_Response != null)
        copy.m_Response = (ResponseGroupType)this.m_Response.Clone();
      else
        copy.m_Response = null;
      copy.m_IdToTest = this.m_IdToTest;
      copy.m_TrueWhen = this.m_TrueWhen;
      copy.m_MustBeTrueFor_Seconds = this.m_MustBeTrueFor_Seconds;
      copy.m_IsValidMustBeTrueFor_Seconds = this.m_IsValidMustBeTrueFor_Seconds;
      copy.m_Timeout_Seconds = this.m_Timeout_Seconds;
      copy.m_IsValidTimeout_Seconds = this.m_IsValidTimeout_Seconds;
      copy.m_TypeOfTimeout = this.m_TypeOfTimeout;
      copy.m_IsValidTypeOfTimeout = this.m_IsValidTypeOfTimeout;
      copy.m_TimerId = this.m_TimerId;
      copy.m_IsValidTimerId = this.m_IsValidTimerId;
      copy.m_RouteEnumId = this.m_RouteEnumId;
      copy.m_IsValidRouteEnumId = this.m_IsValidRouteEnumId;
      if (this.m_Amount != null)
        copy.m_Amount = (DrugAmountType)this.m_Amount.Clone();
      else
        copy.m_Amount = null;
      if (this.m_Concentration != null)
        copy.m_Concentration = (DrugConcentrationType)this.m_Concentration.Clone();
      else
        copy.m_Concentration = null;
      return copy;
    }

    protected override String TargetNamespace
    {
      get{ return "http://www.zalrevel.com/Scenario";}
    }

    /// <summary>
    /// The arguments link this attribute to its IsValidTransition flag, to the Enumerations methods
    /// that convert it to and from text, and to the default NONE.
    /// </summary>
    [AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
    public Enumerations.TransitionEnum Transition
    {
      get
      {
        // Reading an optional attribute that has been cleared is an error here instead of
        // returning a stale value.
        if (m_IsValidTransition == false)
          throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");

        return m_Transition;
      }
      set
      {
         // Any assignment, including NONE, marks the attribute present.
         m_Transition = value;
         m_IsValidTransition = true;
         NotifyPropertyChanged("Transition");
      }
    }
    public bool IsValidTransition
    {
      get{ return m_IsValidTransition;}
      set
      {
        // Assigning the flag its current value does nothing, so setting IsValidTransition = true
        // on a valid attribute keeps the stored value.
        if (value != m_IsValidTransition)
        {
          // Assigning through the property resets the value to NONE but also sets the flag to true
          // and raises a notification, so the next line must overwrite the flag with the requested
          // value. Clearing gives NONE with a false flag; re-enabling gives NONE with a true flag.
          Transition = Enumerations.TransitionEnum.NONE;
          m_IsValidTransition = value;
        }
      }
    }
    [AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.CLS_PRIM_ui4, null, WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 NextExecutionElementStorageId
    {
      get
      {
        if (m_IsValidNextExecutionElementStorageId == false)
          throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");

        return m_NextExecutionElementStorageId;
      }
      set
      {
        // The restriction check runs before either field changes, so if it throws, the old value
        // and flag both stay as they were.
        CheckAttributeRestriction(1, value);
        m_IsValidNextExecutionElementStorageId = true;
        m_NextExecutionElementStorageId = value;
        NotifyPropertyChanged("NextExecutionElementStorageId");
      }
    }
    public bool IsValidNextExecutionElementStorageId
    {
      get{ return m_IsValidNextExecutionElementStorageId;}
      set
      {
        if (value != m_IsValidNextExecutionElementStorageId)
        {
          NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
          m_IsValidNextExecutionElementStorageId = value;
        }
      }
    }

    [ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.TranslatableStringType))]
    public TranslatableStringType Description
    {
      get{ return m_Description;}
      // Null clears the child. A non-null child is given the element name "Description" with
      // SetElementName before it is stored, which matches the name in the ElementInfoSeqClsOpt
      // attribute above.
      set
      {
        if (value == null)
          m_Description = null;
        else
        {
          SetElementName(value, "Description");
          m_Description = value;
        }
        NotifyPropertyChanged("Description");
      }
    }

    [ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.ResponseGroupType))]
    public ResponseGroupType Response
    {
      get{ return m_Response;}
      set
      {
        if (value == null)
          m_Response = null;
        else
        {
          SetElementName(value, "Response");
          m_Response = value;
        }
        NotifyPropertyChanged("Response");
      }
    }
    /// <summary>
    /// This attribute's metadata has no validity-property argument, which matches the missing
    /// IsValid flag: IdToTest is always treated as present.
    /// </summary>
    [AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.CLS_PRIM_token, null, WhitespaceUtils.WhitespaceRule.PROCESS_PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string IdToTest
    {
      get
      {
        return m_IdToTest;
      }
      set
      {
        // Whitespace handling runs before the restriction check, so the check sees the processed
        // string. TimerId and RouteEnumId do these two steps in the opposite order.
        value = WhitespaceUtils.Preserve(value);

        CheckAttributeRestriction(2, value);
        m_IdToTest = value;
        NotifyPropertyChanged("IdToTest");
      }
    }

    /// <summary>
    /// TrueWhen is required: there is no flag, and its getter always returns the stored enum, which
    /// starts as WHEN_TRUE.
    /// </summary>
    [AttributeInfoEnum("TrueWhen", "", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
    public Enumerations.TrueWhenEnum TrueWhen
    {
      get
      {
        return m_TrueWhen;
      }
      set
      {
         m_TrueWhen = value;
         NotifyPropertyChanged("TrueWhen");
      }
    }
    [AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.CLS_PRIM_ui4, null, WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 MustBeTrueFor_Seconds
    {
      get
      {
        if (m_IsValidMustBeTrueFor_Seconds == false)
          throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");

        return m_MustBeTrueFor_Seconds;
      }
      set
      {
        // The restriction indices vary from property to property in this class (1, 2, 4, 5, 7, 8),
        // so each setter passes its own index.
        CheckAttributeRestriction(4, value);
        m_IsValidMustBeTrueFor_Seconds = true;
        m_MustBeTrueFor_Seconds = value;
        NotifyPropertyChanged("MustBeTrueFor_Seconds");
      }
    }
    public bool IsValidMustBeTrueFor_Seconds
    {
      get{ return m_IsValidMustBeTrueFor_Seconds;}
      set
      {
        if (value != m_IsValidMustBeTrueFor_Seconds)
        {
          // Example: with MustBeTrueFor_Seconds set to 30, assigning IsValidMustBeTrueFor_Seconds
          // = false stores 0 and then clears the flag. Setting the flag back to true later yields
          // 0, not 30.
          MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
          m_IsValidMustBeTrueFor_Seconds = value;
        }
      }
    }
    [AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.CLS_PRIM_ui4, null, WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public UInt32 Timeout_Seconds
    {
      get
      {
        if (m_IsValidTimeout_Seconds == false)
          throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");

        return m_Timeout_Seconds;
      }
      set
      {
        // Same order as the other numeric setters: check, set the flag, store the value, notify.
        CheckAttributeRestriction(5, value);
        m_IsValidTimeout_Seconds = true;
        m_Timeout_Seconds = value;
        NotifyPropertyChanged("Timeout_Seconds");
      }
    }
    public bool IsValidTimeout_Seconds
    {
      get{ return m_IsValidTimeout_Seconds;}
      set
      {
        if (value != m_IsValidTimeout_Seconds)
        {
          Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
          m_IsValidTimeout_Seconds = value;
        }
      }
    }
    [AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Zalrevel.ScenarioFileLib.Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
    public Enumerations.TimeoutEnum TypeOfTimeout
    {
      get
      {
        if (m_IsValidTypeOfTimeout == false)
          throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");

        return m_TypeOfTimeout;
      }
      set
      {
         m_TypeOfTimeout = value;
         m_IsValidTypeOfTimeout = true;
         NotifyPropertyChanged("TypeOfTimeout");
      }
    }
    public bool IsValidTypeOfTimeout
    {
      get{ return m_IsValidTypeOfTimeout;}
      set
      {
        if (value != m_IsValidTypeOfTimeout)
        {
          // Resets the value to NONE before the flag is applied, as IsValidTransition does.
          TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
          m_IsValidTypeOfTimeout = value;
        }
      }
    }
    [AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.CLS_PRIM_token, null, WhitespaceUtils.WhitespaceRule.PROCESS_PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string TimerId
    {
      get
      {
        if (m_IsValidTimerId == false)
          throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");

        return m_TimerId;
      }
      set
      {
        // The check sees the raw argument, and Preserve is applied only to the value that gets
        // stored.
        CheckAttributeRestriction(7, value);
         value = WhitespaceUtils.Preserve(value);

        m_IsValidTimerId = true;
        m_TimerId = value;
        NotifyPropertyChanged("TimerId");
      }
    }
    public bool IsValidTimerId
    {
      get{ return m_IsValidTimerId;}
      set
      {
        if (value != m_IsValidTimerId)
        {
          // The empty string goes through the full setter, including the restriction check, before
          // the flag is set to the requested value.
          TimerId = "";
          m_IsValidTimerId = value;
        }
      }
    }
    [AttributeInfoPrimitive("RouteEnumId", "", "IsValidRouteEnumId", Conversions.ConversionType.CLS_PRIM_token, null, WhitespaceUtils.WhitespaceRule.PROCESS_PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string RouteEnumId
    {
      get
      {
        if (m_IsValidRouteEnumId == false)
          throw new LtInvalidStateException("The Property RouteEnumId is not valid. Set RouteEnumIdValid = true");

        return m_RouteEnumId;
      }
      set
      {
        // Same sequence as TimerId: check the raw value, apply Preserve, mark the attribute
        // present, store it and notify.
        CheckAttributeRestriction(8, value);
         value = WhitespaceUtils.Preserve(value);

        m_IsValidRouteEnumId = true;
        m_RouteEnumId = value;
        NotifyPropertyChanged("RouteEnumId");
      }
    }
    public bool IsValidRouteEnumId
    {
      get{ return m_IsValidRouteEnumId;}
      set
      {
        if (value != m_IsValidRouteEnumId)
        {
          RouteEnumId = "";
          m_IsValidRouteEnumId = value;
        }
      }
    }

    /// <summary>
    /// Same null-or-rename pattern as Description, using the element name "Amount".
    /// </summary>
    [ElementInfoSeqClsOpt("Amount", "", XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.DrugAmountType))]
    public DrugAmountType Amount
    {
      get{ return m_Amount;}
      set
      {
        if (value == null)
          m_Amount = null;
        else
        {
          SetElementName(value, "Amount");
          m_Amount = value;
        }
        NotifyPropertyChanged("Amount");
      }
    }

    /// <summary>
    /// A concentration can be attached next to an amount; this class does not require either one,
    /// and neither is cleared when the other is set.
    /// </summary>
    [ElementInfoSeqClsOpt("Concentration", "", XmlObjectBase.XmlElementType.Element, typeof(Zalrevel.ScenarioFileLib.DrugConcentrationType))]
    public DrugConcentrationType Concentration
    {
      get{ return m_Concentration;}
      set
      {
        if (value == null)
          m_Concentration = null;
        else
        {
          SetElementName(value, "Concentration");
          m_Concentration = value;
        }
        NotifyPropertyChanged("Concentration");
      }
    }
    /// <summary>
    /// Same namespace as in the class's XmlObjectInfo attribute.
    /// </summary>
    public override string Namespace
    {
      get{return "http://www.zalrevel.com/Scenario";}
    }
    /// <summary>
    /// Returns the object itself, so no separate base instance is involved.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  } // End of DrugAmountConditionType

  /// <summary>
  /// Holds the comparison part of the condition: an operator, a value, an optional
  /// relative-to-weight flag and an optional equality tolerance.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element, "DrugAmountType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.Unknown, null, false)]
  public class DrugAmountType : XmlCommonBase
  {
    /// <summary>
    /// TestOperator and DoubleValue are required: neither has a flag, and they start as EQUAL and
    /// 0.0.
    /// </summary>
    protected Enumerations.ConditionOperatorEnum m_TestOperator;

    protected Double m_DoubleValue;

    /// <summary>
    /// Optional, but starts valid with false, so its getter succeeds until the flag is cleared.
    /// </summary>
    protected bool m_IsValidIsRelativePatientWeight;
    protected bool m_IsRelativePatientWeight;

    /// <summary>
    /// Optional, but starts valid with a tolerance of 0.
    /// </summary>
    protected bool m_IsValidEqualTolerance;
    protected Double m_EqualTolerance;

    public DrugAmountType():base()
    {
      _elementName = "DrugAmountType";

      Init();
    }

    public DrugAmountType(String elementName):base()
    {
      _elementName = elementName;

      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;

      m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;

      m_DoubleValue = 0.0;

      // The default is parsed from the text "false" with the same boolean conversion named in the
      // attribute metadata.
      m_IsRelativePatientWeight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
      m_IsValidIsRelativePatientWeight = true;

      m_EqualTolerance = Conversions.r8FromString("0", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
      m_IsValidEqualTolerance = true;

    }

    public override Object Clone()
    {
      // The object initializer runs after the constructor's Init, so every default is overwritten
      // with the source's values, including both validity flags.
      return new DrugAmountType(_elementName) {m_TestOperator = this.m_TestOperator, m_DoubleValue = this.m_DoubleValue, m_IsRelativePatientWeight = this.m_IsRelativePatientWeight, m_IsValidIsRelativePatientWeight = this.m_IsValidIsRelativePatientWeight, m_EqualTolerance = this.m_EqualTolerance, m_IsValidEqualTolerance = this.m_IsValidEqualTolerance};
    }

    protected override String TargetNamespace
    {
      get{ return "http://www.zalrevel.com/Scenario";}
    }

    [AttributeInfoEnum("TestOperator", "", typeof(Zalrevel.ScenarioFileLib.Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", null)]
    public Enumerations.ConditionOperatorEnum TestOperator
    {
      get
      {
        return m_TestOperator;
      }
      set
      {
         m_TestOperator = value;
         NotifyPropertyChanged("TestOperator");
      }
    }
    /// <summary>
    /// Required double with no flag; the restriction check is the only gate before storing.
    /// </summary>
    [AttributeInfoPrimitive("DoubleValue", "", Conversions.ConversionType.CLS_PRIM_r8, null, WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public Double DoubleValue
    {
      get
      {
        return m_DoubleValue;
      }
      set
      {
        CheckAttributeRestriction(1, value);
        m_DoubleValue = value;
        NotifyPropertyChanged("DoubleValue");
      }
    }
    [AttributeInfoPrimitive("IsRelativePatientWeight", "", "IsValidIsRelativePatientWeight", Conversions.ConversionType.CLS_PRIM_b, null, WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool IsRelativePatientWeight
    {
      get
      {
        if (m_IsValidIsRelativePatientWeight == false)
          throw new LtInvalidStateException("The Property IsRelativePatientWeight is not valid. Set IsRelativePatientWeightValid = true");

        return m_IsRelativePatientWeight;
      }
      set
      {
        // Setting false still marks the attribute present; only the IsValid flag can remove it.
        CheckAttributeRestriction(2, value);
        m_IsValidIsRelativePatientWeight = true;
        m_IsRelativePatientWeight = value;
        NotifyPropertyChanged("IsRelativePatientWeight");
      }
    }
    public bool IsValidIsRelativePatientWeight
    {
      get{ return m_IsValidIsRelativePatientWeight;}
      set
      {
        if (value != m_IsValidIsRelativePatientWeight)
        {
          // Example: after IsRelativePatientWeight = true, clearing the flag stores false and then
          // sets the flag to false, so the getter throws until a value is assigned again.
          IsRelativePatientWeight = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
          m_IsValidIsRelativePatientWeight = value;
        }
      }
    }
    [AttributeInfoPrimitive("EqualTolerance", "", "IsValidEqualTolerance", Conversions.ConversionType.CLS_PRIM_r8, null, WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public Double EqualTolerance
    {
      get
      {
        if (m_IsValidEqualTolerance == false)
          throw new LtInvalidStateException("The Property EqualTolerance is not valid. Set EqualToleranceValid = true");

        return m_EqualTolerance;
      }
      set
      {
        // A rejected tolerance leaves both the old value and its flag unchanged.
        CheckAttributeRestriction(3, value);
        m_IsValidEqualTolerance = true;
        m_EqualTolerance = value;
        NotifyPropertyChanged("EqualTolerance");
      }
    }
    public bool IsValidEqualTolerance
    {
      get{ return m_IsValidEqualTolerance;}
      set
      {
        if (value != m_IsValidEqualTolerance)
        {
          // Clearing resets the tolerance to 0 through the setter, and the following line then
          // applies the requested flag.
          EqualTolerance = Conversions.r8FromString("0", WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE);
          m_IsValidEqualTolerance = value;
        }
      }
    }
    public override string Namespace
    {
      get{return "http://www.zalrevel.com/Scenario";}
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  } // End of DrugAmountType

  /// <summary>
  /// Holds a concentration value and the two unit tokens it is expressed in. All three attributes
  /// are required, so none of the getters here throws.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element, "DrugConcentrationType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.Unknown, null, false)]
  public class DrugConcentrationType : XmlCommonBase
  {
    protected Double m_ConcentrationValue;
    protected string m_DividendUnit;
    protected string m_DivisorUnit;

    public DrugConcentrationType():base()
    {
      _elementName = "DrugConcentrationType";

      Init();
    }

    public DrugConcentrationType(String elementName):base()
    {
      _elementName = elementName;

      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;

      // Starts at zero with both units empty.
      m_ConcentrationValue = 0.0;

      m_DividendUnit = "";


      m_DivisorUnit = "";


    }

    public override Object Clone()
    {
      // The copy takes the source's element name, and the initializer then overwrites the defaults
      // set by Init.
      return new DrugConcentrationType(_elementName) {m_ConcentrationValue = this.m_ConcentrationValue, m_DividendUnit = this.m_DividendUnit, m_DivisorUnit = this.m_DivisorUnit};
    }

    protected override String TargetNamespace
    {
      get{ return "http://www.zalrevel.com/Scenario";}
    }

    [AttributeInfoPrimitive("ConcentrationValue", "", Conversions.ConversionType.CLS_PRIM_r8, null, WhitespaceUtils.WhitespaceRule.PROCESS_COLLAPSE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public Double ConcentrationValue
    {
      get
      {
        return m_ConcentrationValue;
      }
      set
      {
        // The restriction index here starts at 0, while in DrugAmountType the first attribute uses
        // 1.
        CheckAttributeRestriction(0, value);
        m_ConcentrationValue = value;
        NotifyPropertyChanged("ConcentrationValue");
      }
    }
    [AttributeInfoPrimitive("DividendUnit", "", Conversions.ConversionType.CLS_PRIM_token, null, WhitespaceUtils.WhitespaceRule.PROCESS_PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string DividendUnit
    {
      get
      {
        return m_DividendUnit;
      }
      set
      {
        // Preserve runs before the check, the same order as IdToTest, so the check sees the
        // processed unit text.
        value = WhitespaceUtils.Preserve(value);

        CheckAttributeRestriction(1, value);
        m_DividendUnit = value;
        NotifyPropertyChanged("DividendUnit");
      }
    }
    [AttributeInfoPrimitive("DivisorUnit", "", Conversions.ConversionType.CLS_PRIM_token, null, WhitespaceUtils.WhitespaceRule.PROCESS_PRESERVE, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string DivisorUnit
    {
      get
      {
        return m_DivisorUnit;
      }
      set
      {
        // Same order for the divisor unit: apply Preserve, check, store, notify.
        value = WhitespaceUtils.Preserve(value);

        CheckAttributeRestriction(2, value);
        m_DivisorUnit = value;
        NotifyPropertyChanged("DivisorUnit");
      }
    }
    public override string Namespace
    {
      get{return "http://www.zalrevel.com/Scenario";}
    }
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  } // End of DrugConcentrationType
}
