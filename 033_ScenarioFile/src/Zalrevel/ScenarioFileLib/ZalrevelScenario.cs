/*
 * Defines four data classes for the scenario XML namespace. Each one maps a schema type onto
 * properties through the XmlObjectInfo, AttributeInfo and ElementInfo metadata. Both constructors
 * set the element name and then call Init, which writes the schema defaults. Optional values are
 * paired with an IsValid flag: their getters throw while the flag is false, their setters set it
 * true, and changing the flag first resets the value to its default. Clone builds a new instance
 * under the same element name, copies the scalars and clones child objects, so the copy and the
 * source share nothing that can be changed.
 */
using System;
using System.Resources;
using System.ComponentModel;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScenarioFileLib
{
  #region EnumValueType
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElementGroupType_Sequence, XmlObjectBase.XmlElementType.XmlElementType_Role, "EnumValueType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.String, null, false)]
	public partial class EnumValueType : XmlCommonBase
	{
    /// <summary>
    /// Validity flag for m_IncludeInView. While it is false the IncludeInView getter throws. Init
    /// sets it true, so a new object reads the default value true.
    /// </summary>
    protected bool m_IsValidIncludeInView;
    protected bool m_IncludeInView;
    protected bool m_IsValidPreselectInView;
    protected bool m_PreselectInView;
    /// <summary>
    /// Text content of the element. Init sets it to "", and it has no validity flag.
    /// </summary>
    protected string _primitiveValue;

    #region Constructors

    public EnumValueType()
    {
      _elementName = "EnumValueType";
      Init();
    }

    /// <summary>
    /// Lets a parent give the object the element name it appears under. Clone uses this constructor
    /// so the copy keeps the source's name.
    /// </summary>
    public EnumValueType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    #endregion // Constructors

    /// <summary>
    /// Runs from both constructors. The defaults are parsed from the same text, "true" and "false",
    /// that the AttributeInfoPrimitive metadata below gives as the attribute defaults.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_IncludeInView = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
      m_IsValidIncludeInView = true;
      m_PreselectInView = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
      m_IsValidPreselectInView = true;
      _primitiveValue = "";
    }

    /// <summary>
    /// The element-name constructor runs Init first, and then every field is overwritten from the
    /// source. All fields here are bools or strings, and strings are immutable, so the copy is
    /// fully independent.
    /// </summary>
    public override Object Clone()
    {
      EnumValueType newObj = new EnumValueType(_elementName);
      newObj.m_IncludeInView = m_IncludeInView;
      newObj.m_IsValidIncludeInView = m_IsValidIncludeInView;
      newObj.m_PreselectInView = m_PreselectInView;
      newObj.m_IsValidPreselectInView = m_IsValidPreselectInView;
      newObj._primitiveValue = _primitiveValue;
      return newObj;
    }

    protected override String TargetNamespace
    {
      get { return "http://www.zalrevel.com/Scenario"; }
    }

    #region IncludeInView


    [AttributeInfoPrimitive("IncludeInView", "", "IsValidIncludeInView", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool IncludeInView
    {
      get
      {
        if (!m_IsValidIncludeInView) 
        {
          throw new LtInvalidStateException("The Property IncludeInView is not valid. Set IncludeInViewValid = true");
        }
        return m_IncludeInView;
      }
      set
      {
        // This runs before any field changes. If the restriction check throws, the old value and
        // its flag are left as they were. IncludeInView uses index 0 and PreselectInView uses
        // index 1.
        CheckAttributeRestriction(0, value);
        m_IsValidIncludeInView = true;
        m_IncludeInView = value;
        NotifyPropertyChanged("IncludeInView");
      }
    }

    public bool IsValidIncludeInView
    {
      get { return m_IsValidIncludeInView; }
      set
      {
        // Only a real change does anything. In both directions the value is first reset to its
        // default true through the property setter, which raises a notification and sets the flag
        // true, and then the flag takes the requested value. Example: with IncludeInView false,
        // setting this to false stores true and marks it invalid, so the getter throws. Setting it
        // back to true leaves IncludeInView true and valid.
        if (value != m_IsValidIncludeInView)
        {
          IncludeInView = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
          m_IsValidIncludeInView = value;
        }
      }
    }

    #endregion // IncludeInView

    #region PreselectInView


    [AttributeInfoPrimitive("PreselectInView", "", "IsValidPreselectInView", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool PreselectInView
    {
      get
      {
        if (!m_IsValidPreselectInView) 
        {
          throw new LtInvalidStateException("The Property PreselectInView is not valid. Set PreselectInViewValid = true");
        }
        return m_PreselectInView;
      }
      set
      {
        CheckAttributeRestriction(1, value);
        m_IsValidPreselectInView = true;
        m_PreselectInView = value;
        NotifyPropertyChanged("PreselectInView");
      }
    }

    public bool IsValidPreselectInView
    {
      get { return m_IsValidPreselectInView; }
      set
      {
        if (value != m_IsValidPreselectInView)
        {
          // Uses the same reset as IsValidIncludeInView, but to the default false. Clearing and
          // then restoring validity yields false, whatever was stored before.
          PreselectInView = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
          m_IsValidPreselectInView = value;
        }
      }
    }

    #endregion // PreselectInView

    public string PrimitiveValue 
    { 
      get { return _primitiveValue;  }
      set 
      { 
        // Whitespace handling goes through WhitespaceUtils.Preserve. Unlike the attributes, this
        // value gets no restriction check and has no validity flag, so the getter never throws.
        _primitiveValue = WhitespaceUtils.Preserve(value); 
        NotifyPropertyChanged("PrimitiveValue");
      }
    }

    public override string Namespace 
    { 
      get { return "http://www.zalrevel.com/Scenario"; } 
    }

    public override XmlObjectBase GetBase()
    { 
      return this; 
    }
	}
  #endregion //EnumValueType
}

namespace Zalrevel.ScenarioFileLib
{
  #region EquipmentCheckListType
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElementGroupType_Sequence, XmlObjectBase.XmlElementType.XmlElementType_Role, "EquipmentCheckListType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
	public partial class EquipmentCheckListType : XmlCommonBase
	{
    /// <summary>
    /// Holds the EquipmentNeeded child elements. Init creates it empty, with the element name
    /// EquipmentNeeded and the count arguments 0 and -1.
    /// </summary>
    protected XmlObjectCollection<TranslatableStringType> m_EquipmentNeededCol;

    #region Constructors

    public EquipmentCheckListType()
    {
      _elementName = "EquipmentCheckListType";
      Init();
    }

    public EquipmentCheckListType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    #endregion // Constructors

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_EquipmentNeededCol = new XmlObjectCollection<TranslatableStringType>("EquipmentNeeded", "http://www.zalrevel.com/Scenario", 0, -1, false);
    }

    /// <summary>
    /// The copy's Init has already built an empty collection. Each source item is cloned and
    /// appended in the same order, so edits to the copy's items do not reach the source.
    /// </summary>
    public override Object Clone()
    {
      EquipmentCheckListType newObj = new EquipmentCheckListType(_elementName);
      foreach (TranslatableStringType i in m_EquipmentNeededCol)
      {
          newObj.m_EquipmentNeededCol.Add((TranslatableStringType)((XmlObjectBase)i).Clone());
      }
      return newObj;
    }

    protected override String TargetNamespace
    {
      get { return "http://www.zalrevel.com/Scenario"; }
    }

    /// <summary>
    /// This property has no setter. Callers change the returned collection in place, which keeps
    /// Init as the only place that creates it.
    /// </summary>
    [ElementInfoSeqClsCol("EquipmentNeeded", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.XmlElementType_Role)]
    public XmlObjectCollection<TranslatableStringType> EquipmentNeededCol
    { 
      get 
      {
        return m_EquipmentNeededCol; 
      }
    }

    public override string Namespace 
    { 
      get { return "http://www.zalrevel.com/Scenario"; } 
    }

    public override XmlObjectBase GetBase()
    { 
      return this; 
    }
	}
  #endregion //EquipmentCheckListType
}

namespace Zalrevel.ScenarioFileLib
{
  #region EventAliasType
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElementGroupType_Sequence, XmlObjectBase.XmlElementType.XmlElementType_Role, "EventAliasType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
	public partial class EventAliasType : XmlCommonBase
	{
    /// <summary>
    /// Mandatory element with no validity flag. It starts as "" and its getter never throws.
    /// </summary>
    protected string m_ZalrevelEventId;
    /// <summary>
    /// Alias and Definition start invalid in Init. Their getters throw on a new object until a
    /// value is assigned or the flag is set true.
    /// </summary>
    protected bool m_IsValidAlias;
    protected string m_Alias;
    protected bool m_IsValidDefinition;
    protected string m_Definition;

    #region Constructors

    public EventAliasType()
    {
      _elementName = "EventAliasType";
      Init();
    }

    public EventAliasType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    #endregion // Constructors

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_ZalrevelEventId = "";
      m_Alias = "";
      m_IsValidAlias = false;
      m_Definition = "";
      m_IsValidDefinition = false;
    }

    public override Object Clone()
    {
      EventAliasType newObj = new EventAliasType(_elementName);
      newObj.m_ZalrevelEventId = m_ZalrevelEventId;
      newObj.m_Alias = m_Alias;
      newObj.m_IsValidAlias = m_IsValidAlias;
      newObj.m_Definition = m_Definition;
      newObj.m_IsValidDefinition = m_IsValidDefinition;
      return newObj;
    }

    protected override String TargetNamespace
    {
      get { return "http://www.zalrevel.com/Scenario"; }
    }

    #region ZalrevelEventId

    [ElementInfoSeqPrimMnd("ZalrevelEventId", "", null, Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1","-1")]
    public string ZalrevelEventId 
    { 
      get {
        return m_ZalrevelEventId; 
      }
      set
      {
        // Whitespace handling runs before the restriction check here, so the check sees the
        // processed text. Alias and Definition do these two steps in the opposite order.
        value = WhitespaceUtils.Preserve(value);
        CheckElementRestriction(0, value);     
        m_ZalrevelEventId = value;
        NotifyPropertyChanged("ZalrevelEventId");
      }  
    }

    #endregion // ZalrevelEventId

    #region Alias


    [ElementInfoSeqPrimOpt("Alias", "", "IsValidAlias", null, Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1","-1")]
    public string Alias 
    { 
      get {
        if (!m_IsValidAlias) 
        {
          throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
        }
        return m_Alias; 
      }
      set
      {
        // The check runs before any field is assigned. If it throws, m_Alias and m_IsValidAlias
        // keep their previous values.
        CheckElementRestriction(1, value);        
        value = WhitespaceUtils.Preserve(value);
        m_IsValidAlias = true;
        m_Alias = value;
        NotifyPropertyChanged("Alias");
      }  
    }

    public bool IsValidAlias
    {
      get { return m_IsValidAlias; }
      set
      {
        // A change goes through the Alias setter with "", which runs restriction index 1 on the
        // empty string and marks the value valid, and then the flag takes the requested value.
        // Setting this to true on a new object therefore gives Alias == "".
        if (value != m_IsValidAlias) 
        {
          Alias = "";
          m_IsValidAlias = value;
        }
      }
    }

    #endregion // Alias

    #region Definition


    [ElementInfoSeqPrimOpt("Definition", "", "IsValidDefinition", null, Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespace, "", "-1", "-1", "", "", "", "", "-1", "-1","-1")]
    public string Definition 
    { 
      get {
        if (!m_IsValidDefinition) 
        {
          throw new LtInvalidStateException("The Property Definition is not valid. Set DefinitionValid = true");
        }
        return m_Definition; 
      }
      set
      {
        CheckElementRestriction(2, value);        
        value = WhitespaceUtils.Preserve(value);
        m_IsValidDefinition = true;
        m_Definition = value;
        NotifyPropertyChanged("Definition");
      }  
    }

    public bool IsValidDefinition
    {
      get { return m_IsValidDefinition; }
      set
      {
        if (value != m_IsValidDefinition) 
        {
          // Follows the same pattern as IsValidAlias, with restriction index 2. Clearing the flag
          // also blanks the stored text, so turning it back on gives "" rather than the old
          // definition.
          Definition = "";
          m_IsValidDefinition = value;
        }
      }
    }

    #endregion // Definition

    public override string Namespace 
    { 
      get { return "http://www.zalrevel.com/Scenario"; } 
    }

    public override XmlObjectBase GetBase()
    { 
      return this; 
    }
	}
  #endregion //EventAliasType
}

namespace Zalrevel.ScenarioFileLib
{
  #region EventCountConditionType
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.XmlElementGroupType_Sequence, XmlObjectBase.XmlElementType.XmlElementType_Role, "EventCountConditionType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
	public partial class EventCountConditionType : XmlCommonBase, ISimpleConditionType, IConditionType
	{
    /// <summary>
    /// Optional attributes come as value and flag pairs. IdToTest, TrueWhen, Limit and TestOperator
    /// have no flag, so they can always be read.
    /// </summary>
    protected Enumerations.TransitionEnum m_Transition;
    protected bool m_IsValidTransition;
    protected bool m_IsValidNextExecutionElementStorageId;
    protected uint m_NextExecutionElementStorageId;
    /// <summary>
    /// Optional child elements. They stay null until assigned, and their getters return null rather
    /// than throwing.
    /// </summary>
    protected TranslatableStringType m_Description;
    protected ResponseGroupType m_Response;
    protected string m_IdToTest;
    protected Enumerations.TrueWhenEnum m_TrueWhen;
    protected bool m_IsValidMustBeTrueFor_Seconds;
    protected uint m_MustBeTrueFor_Seconds;
    protected bool m_IsValidTimeout_Seconds;
    protected uint m_Timeout_Seconds;
    protected Enumerations.TimeoutEnum m_TypeOfTimeout;
    protected bool m_IsValidTypeOfTimeout;
    /// <summary>
    /// TimerId is the only optional attribute that Init leaves invalid, so reading TimerId throws
    /// until it is assigned.
    /// </summary>
    protected bool m_IsValidTimerId;
    protected string m_TimerId;
    protected int m_Limit;
    protected Enumerations.ConditionOperatorEnum m_TestOperator;

    #region Constructors

    public EventCountConditionType()
    {
      _elementName = "EventCountConditionType";
      Init();
    }

    public EventCountConditionType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    #endregion // Constructors

    /// <summary>
    /// The optional numeric attributes default to 0, parsed from the text "0", and the optional
    /// enums default to NONE; all of them start valid. The required TrueWhen starts as WHEN_TRUE
    /// and TestOperator as EQUAL.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_Transition = Enumerations.TransitionEnum.NONE;
      m_IsValidTransition = true;
      m_NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
      m_IsValidNextExecutionElementStorageId = true;
      m_Description = null;
      m_Response = null;
      m_IdToTest = "";
      m_TrueWhen = Enumerations.TrueWhenEnum.WHEN_TRUE;
      m_MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
      m_IsValidMustBeTrueFor_Seconds = true;
      m_Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
      m_IsValidTimeout_Seconds = true;
      m_TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
      m_IsValidTypeOfTimeout = true;
      m_TimerId = "";
      m_IsValidTimerId = false;
      m_Limit = 0;
      m_TestOperator = Enumerations.ConditionOperatorEnum.EQUAL;
    }

    /// <summary>
    /// Scalars and strings are copied. Description and Response are cloned only when present, so a
    /// missing child stays null in the copy, and a present child is never shared with the source.
    /// </summary>
    public override Object Clone()
    {
      EventCountConditionType newObj = new EventCountConditionType(_elementName);
      newObj.m_Transition = m_Transition;
      newObj.m_IsValidTransition = m_IsValidTransition;
      newObj.m_NextExecutionElementStorageId = m_NextExecutionElementStorageId;
      newObj.m_IsValidNextExecutionElementStorageId = m_IsValidNextExecutionElementStorageId;
      newObj.m_Description = null;
      if (m_Description != null)
      {
          newObj.m_Description = (TranslatableStringType)((XmlObjectBase)m_Description).Clone();
      }
      newObj.m_Response = null;
      if (m_Response != null)
      {
          newObj.m_Response = (ResponseGroupType)((XmlObjectBase)m_Response).Clone();
      }
      newObj.m_IdToTest = m_IdToTest;
      newObj.m_TrueWhen = m_TrueWhen;
      newObj.m_MustBeTrueFor_Seconds = m_MustBeTrueFor_Seconds;
      newObj.m_IsValidMustBeTrueFor_Seconds = m_IsValidMustBeTrueFor_Seconds;
      newObj.m_Timeout_Seconds = m_Timeout_Seconds;
      newObj.m_IsValidTimeout_Seconds = m_IsValidTimeout_Seconds;
      newObj.m_TypeOfTimeout = m_TypeOfTimeout;
      newObj.m_IsValidTypeOfTimeout = m_IsValidTypeOfTimeout;
      newObj.m_TimerId = m_TimerId;
      newObj.m_IsValidTimerId = m_IsValidTimerId;
      newObj.m_Limit = m_Limit;
      newObj.m_TestOperator = m_TestOperator;
      return newObj;
    }

    protected override String TargetNamespace
    {
      get { return "http://www.zalrevel.com/Scenario"; }
    }

    #region Transition


    [AttributeInfoEnum("Transition", "", "IsValidTransition", typeof(Enumerations), "TransitionEnumFromString", "TransitionEnumToString", "NONE")]
    public Enumerations.TransitionEnum Transition
    {
      get
      {
        if (!m_IsValidTransition) 
        {
          throw new LtInvalidStateException("The Property Transition is not valid. Set TransitionValid = true");
        }
        return m_Transition;
      }
      // Enum attributes get no restriction check. Any TransitionEnum value is stored, including
      // one cast from an integer that is not a defined member.
      set
      {
        m_Transition = value;
        m_IsValidTransition = true;
        NotifyPropertyChanged("Transition");
      }
    }

    public bool IsValidTransition
    {
      get { return m_IsValidTransition; }
      set
      {
        // Resets the value to NONE through the setter and then applies the requested flag.
        // Clearing the flag and setting it again therefore loses the previous transition.
        if (value != m_IsValidTransition)
        {
          Transition = Enumerations.TransitionEnum.NONE;
          m_IsValidTransition = value;
        }
      }
    }

    #endregion // Transition

    #region NextExecutionElementStorageId


    [AttributeInfoPrimitive("NextExecutionElementStorageId", "", "IsValidNextExecutionElementStorageId", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint NextExecutionElementStorageId
    {
      get
      {
        if (!m_IsValidNextExecutionElementStorageId) 
        {
          throw new LtInvalidStateException("The Property NextExecutionElementStorageId is not valid. Set NextExecutionElementStorageIdValid = true");
        }
        return m_NextExecutionElementStorageId;
      }
      set
      {
        // The index follows this class's attribute order, as the indices below show: Transition is
        // 0, and the enum attributes at 0, 3, 6 and 9 make no check call.
        CheckAttributeRestriction(1, value);
        m_IsValidNextExecutionElementStorageId = true;
        m_NextExecutionElementStorageId = value;
        NotifyPropertyChanged("NextExecutionElementStorageId");
      }
    }

    public bool IsValidNextExecutionElementStorageId
    {
      get { return m_IsValidNextExecutionElementStorageId; }
      set
      {
        if (value != m_IsValidNextExecutionElementStorageId)
        {
          // Parses "0" and stores it through the setter, which runs restriction index 1 on 0, and
          // then applies the requested flag.
          NextExecutionElementStorageId = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
          m_IsValidNextExecutionElementStorageId = value;
        }
      }
    }

    #endregion // NextExecutionElementStorageId

    #region Description


    [ElementInfoSeqClsOpt("Description", "", XmlObjectBase.XmlElementType.XmlElementType_Role, typeof(TranslatableStringType))]
    public TranslatableStringType Description 
    {
      get
      {
        return m_Description;
      }
      set
      {
        // Null clears the child and skips the naming step.
        if (value == null)
        {
          m_Description = null;
        }
        else
        {
          // The child is passed to SetElementName with "Description" before it is stored. Because
          // the same object is kept, later changes to it show up here.
          SetElementName(value, "Description");
          m_Description = value;
        }
        NotifyPropertyChanged("Description");
      }
    }

    #endregion // Description

    #region Response


    [ElementInfoSeqClsOpt("Response", "", XmlObjectBase.XmlElementType.XmlElementType_Role, typeof(ResponseGroupType))]
    public ResponseGroupType Response 
    {
      get
      {
        return m_Response;
      }
      set
      {
        if (value == null)
        {
          m_Response = null;
        }
        else
        {
          // Same step as for Description, but with the name "Response".
          SetElementName(value, "Response");
          m_Response = value;
        }
        NotifyPropertyChanged("Response");
      }
    }

    #endregion // Response

    #region IdToTest


    [AttributeInfoPrimitive("IdToTest", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespace, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string IdToTest
    {
      get
      {
        return m_IdToTest;
      }      
      set
      {
        // Required attribute with no flag. Whitespace handling runs before restriction index 2, so
        // the check sees the processed text.
        value = WhitespaceUtils.Preserve(value);
        CheckAttributeRestriction(2, value);
        m_IdToTest = value;
        NotifyPropertyChanged("IdToTest");
      }
    }

    #endregion // IdToTest

    #region TrueWhen


    [AttributeInfoEnum("TrueWhen", "", typeof(Enumerations), "TrueWhenEnumFromString", "TrueWhenEnumToString", null)]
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

    #endregion // TrueWhen

    #region MustBeTrueFor_Seconds


    [AttributeInfoPrimitive("MustBeTrueFor_Seconds", "", "IsValidMustBeTrueFor_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint MustBeTrueFor_Seconds
    {
      get
      {
        if (!m_IsValidMustBeTrueFor_Seconds) 
        {
          throw new LtInvalidStateException("The Property MustBeTrueFor_Seconds is not valid. Set MustBeTrueFor_SecondsValid = true");
        }
        return m_MustBeTrueFor_Seconds;
      }
      set
      {
        // The value is a uint, so negative durations cannot be stored. Restriction index 4 runs
        // before either field changes.
        CheckAttributeRestriction(4, value);
        m_IsValidMustBeTrueFor_Seconds = true;
        m_MustBeTrueFor_Seconds = value;
        NotifyPropertyChanged("MustBeTrueFor_Seconds");
      }
    }

    public bool IsValidMustBeTrueFor_Seconds
    {
      get { return m_IsValidMustBeTrueFor_Seconds; }
      set
      {
        if (value != m_IsValidMustBeTrueFor_Seconds)
        {
          MustBeTrueFor_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
          m_IsValidMustBeTrueFor_Seconds = value;
        }
      }
    }

    #endregion // MustBeTrueFor_Seconds

    #region Timeout_Seconds


    [AttributeInfoPrimitive("Timeout_Seconds", "", "IsValidTimeout_Seconds", Conversions.ConversionType.UInt32, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint Timeout_Seconds
    {
      get
      {
        if (!m_IsValidTimeout_Seconds) 
        {
          throw new LtInvalidStateException("The Property Timeout_Seconds is not valid. Set Timeout_SecondsValid = true");
        }
        return m_Timeout_Seconds;
      }
      set
      {
        // Restriction index 5 runs before either field changes, so if it throws the old timeout
        // and its flag remain.
        CheckAttributeRestriction(5, value);
        m_IsValidTimeout_Seconds = true;
        m_Timeout_Seconds = value;
        NotifyPropertyChanged("Timeout_Seconds");
      }
    }

    public bool IsValidTimeout_Seconds
    {
      get { return m_IsValidTimeout_Seconds; }
      set
      {
        if (value != m_IsValidTimeout_Seconds)
        {
          Timeout_Seconds = Conversions.ui4FromString("0", WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim);
          m_IsValidTimeout_Seconds = value;
        }
      }
    }

    #endregion // Timeout_Seconds

    #region TypeOfTimeout


    [AttributeInfoEnum("TypeOfTimeout", "", "IsValidTypeOfTimeout", typeof(Enumerations), "TimeoutEnumFromString", "TimeoutEnumToString", "NONE")]
    public Enumerations.TimeoutEnum TypeOfTimeout
    {
      get
      {
        if (!m_IsValidTypeOfTimeout) 
        {
          throw new LtInvalidStateException("The Property TypeOfTimeout is not valid. Set TypeOfTimeoutValid = true");
        }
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
      get { return m_IsValidTypeOfTimeout; }
      set
      {
        if (value != m_IsValidTypeOfTimeout)
        {
          // Resets the value to NONE through the setter and then applies the requested flag, so
          // toggling loses any earlier timeout type.
          TypeOfTimeout = Enumerations.TimeoutEnum.NONE;
          m_IsValidTypeOfTimeout = value;
        }
      }
    }

    #endregion // TypeOfTimeout

    #region TimerId


    [AttributeInfoPrimitive("TimerId", "", "IsValidTimerId", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespace, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string TimerId
    {
      get
      {
        if (!m_IsValidTimerId) 
        {
          throw new LtInvalidStateException("The Property TimerId is not valid. Set TimerIdValid = true");
        }
        return m_TimerId;
      }
      set
      {
        // Unlike IdToTest, the check here sees the raw value, and whitespace handling runs
        // afterwards.
        CheckAttributeRestriction(7, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidTimerId = true;
        m_TimerId = value;
        NotifyPropertyChanged("TimerId");
      }
    }

    public bool IsValidTimerId
    {
      get { return m_IsValidTimerId; }
      set
      {
        // Init leaves this flag false, so setting it true on a new object stores "" through the
        // TimerId setter, which runs restriction index 7 on the empty string.
        if (value != m_IsValidTimerId)
        {
          TimerId = "";
          m_IsValidTimerId = value;
        }
      }
    }

    #endregion // TimerId

    #region Limit


    [AttributeInfoPrimitive("Limit", "", Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.WhitespaceRule_CollapseWhitespaceAndTrim, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int Limit
    {
      get
      {
        return m_Limit;
      }      
      set
      {
        // Limit is a signed int, unlike the uint attributes, so negative limits can be
        // represented. Restriction index 8 is checked before the value is stored.
        CheckAttributeRestriction(8, value);
        m_Limit = value;
        NotifyPropertyChanged("Limit");
      }
    }

    #endregion // Limit

    #region TestOperator


    [AttributeInfoEnum("TestOperator", "", typeof(Enumerations), "ConditionOperatorEnumFromString", "ConditionOperatorEnumToString", null)]
    public Enumerations.ConditionOperatorEnum TestOperator
    {
      get
      {
        return m_TestOperator;
      }
      set
      {
        // Required enum with no flag and no restriction check. Any ConditionOperatorEnum value is
        // stored as given.
        m_TestOperator = value;
        NotifyPropertyChanged("TestOperator");
      }
    }

    #endregion // TestOperator

    public override string Namespace 
    { 
      get { return "http://www.zalrevel.com/Scenario"; } 
    }

    public override XmlObjectBase GetBase()
    { 
      return this; 
    }
	}
  #endregion //EventCountConditionType
}
