/*
 * Models a scenario's header information as an XML-bound object on the LiquidTechnologies runtime.
 * It holds five attributes (Version through HasPatientDescription), an enum attribute, and a
 * sequence of child elements from ScenarioType to ReporterRoles, each described by the attribute
 * on its property. Both constructors set the element name and then call Init, which puts every
 * field at its default. Clone builds a fresh instance the same way, copies the values across and
 * clones each child object. Optional primitive values are paired with an m_IsValid flag: the
 * getter throws LtInvalidStateException while the flag is false, the setter sets it true, and the
 * IsValid property resets the value to its default whenever the flag is changed.
 */
namespace Zalrevel.ScenarioFileLib
{
  using System;
  using Zalrevel.ScenarioFile;
  using LiquidTechnologies.Runtime.Net40;
  
  
  /// <summary>
  /// Information about the content of the Scenario
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.DefaultNamespace, XmlObjectBase.XmlElementType.CompositorSequence, "ScenarioInfo", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.Unspecified, null, false)]
  public class ScenarioInfo : XmlCommonBase
  {
    
    /// <summary>
    /// Paired with m_Version: while false, the Version getter throws. Init starts it true, so a new
    /// object's Version reads 3 without being assigned.
    /// </summary>
    protected bool m_IsValidVersion;
    
    protected uint m_Version;
    
    /// <summary>
    /// Init starts this false, so reading EditorName throws until EditorName is assigned or
    /// IsValidEditorName is set true.
    /// </summary>
    protected bool m_IsValidEditorName;
    
    protected string m_EditorName;
    
    /// <summary>
    /// Has no validity flag, so EditorVersion is always readable and returns "" on a new object.
    /// </summary>
    protected string m_EditorVersion;
    
    /// <summary>
    /// Has no validity flag, so zero here is an ordinary readable value, not an unset marker.
    /// </summary>
    protected uint m_MinimumExecuterVersion;
    
    /// <summary>
    /// Starts true in Init, so HasPatientDescription reads false on a new object rather than
    /// throwing.
    /// </summary>
    protected bool m_IsValidHasPatientDescription;
    
    protected bool m_HasPatientDescription;
    
    /// <summary>
    /// Enum value whose flag is declared after it. Init sets it to YES and marks it valid.
    /// </summary>
    protected Enumerations.YesNoMaybeEnum m_ManualParameterSettingsAllowed;
    
    protected bool m_IsValidManualParameterSettingsAllowed;
    
    protected string m_ScenarioType;
    
    /// <summary>
    /// Child objects such as this one start null in Init. Both the property setter and Clone accept
    /// null and keep it as null.
    /// </summary>
    protected TranslatableStringType m_ShortDescription;
    
    protected ZalrevelEquipmentType m_ZalrevelEquipment;
    
    protected EquipmentCheckListType m_EquipmentCheckList;
    
    protected LearningObjectivesType m_LearningObjectives;
    
    protected TranslatableStringType m_ScenarioSetting;
    
    protected TranslatableStringType m_PreparationOfSimulator;
    
    protected string m_DefaultLanguage;
    
    /// <summary>
    /// Holds the repeated AlternativeLanguage values. It is created once in Init and only exposed
    /// through a get-only property, so callers change its contents rather than replace it.
    /// </summary>
    protected XmlSimpleTypeCollection<string> m_AlternativeLanguageCol;
    
    protected RolesType m_UsedRoles;
    
    protected string m_TargetedManikin;
    
    protected NameListType m_AllowedManikins;
    
    protected NameListType m_SupportedDevices;
    
    /// <summary>
    /// Starts false, like the debrief and Author flags, so these optional elements throw on read
    /// until they are given a value.
    /// </summary>
    protected bool m_IsValidEstimatedMinutesToRun;
    
    /// <summary>
    /// Stored as BigInteger to match the integer conversion type declared on its property.
    /// </summary>
    protected BigInteger m_EstimatedMinutesToRun;
    
    protected bool m_IsValidEstimatedMinutesToDebrief;
    
    protected BigInteger m_EstimatedMinutesToDebrief;
    
    protected bool m_IsValidAuthor;
    
    protected string m_Author;
    
    protected TranslatableStringType m_AuthorContactDetails;
    
    protected SingleValueResponsesType m_VitalSigns;
    
    protected SingleValueResponsesType m_Configurations;
    
    protected ReporterRolesType m_ReporterRoles;
    
    /// <summary>
    /// Uses ScenarioInfo as the element name, then fills every field with its default through Init.
    /// </summary>
    public ScenarioInfo() : 
            base()
    {
      this._elementName = "ScenarioInfo";
      this.Init();
    }
    
    /// <summary>
    /// Lets the same type be written under a different element name. Clone uses this constructor so
    /// the copy keeps the source's name.
    /// </summary>
    public ScenarioInfo(string elementName)
    {
      this._elementName = elementName;
      this.Init();
    }
    
    /// <summary>
    /// Sets each field and validity flag to its starting state. Both constructors call it, which is
    /// also how Clone gets an empty AlternativeLanguage collection to append to.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // Parses the text "3" with the ui4 conversion, giving the uint 3. This is the same default
      // that appears in the Version attribute info and that IsValidVersion restores.
      this.m_Version = Conversions.ui4FromString("3", WhitespaceUtils.WhitespaceRule.Unspecified);
      this.m_IsValidVersion = true;
      this.m_EditorName = "";
      this.m_IsValidEditorName = false;
      this.m_EditorVersion = "";
      this.m_MinimumExecuterVersion = 0;
      // Parses "false" to false and marks it valid. A new object therefore reports
      // HasPatientDescription as false instead of throwing.
      this.m_HasPatientDescription = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Unspecified);
      this.m_IsValidHasPatientDescription = true;
      // YES is marked valid from the start. It is also the value that
      // IsValidManualParameterSettingsAllowed writes back when toggled.
      this.m_ManualParameterSettingsAllowed = Enumerations.YesNoMaybeEnum.YES;
      this.m_IsValidManualParameterSettingsAllowed = true;
      this.m_ScenarioType = "";
      this.m_ShortDescription = null;
      this.m_ZalrevelEquipment = null;
      this.m_EquipmentCheckList = null;
      this.m_LearningObjectives = null;
      this.m_ScenarioSetting = null;
      this.m_PreparationOfSimulator = null;
      this.m_DefaultLanguage = "";
      // The collection is built here and nowhere else. It is tied to the AlternativeLanguage
      // element name, the string conversion and Collapse whitespace.
      this.m_AlternativeLanguageCol = new XmlSimpleTypeCollection<string>("AlternativeLanguage", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.string_, 0, -1, null, WhitespaceUtils.WhitespaceRule.Collapse, new PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1"));
      this.m_UsedRoles = null;
      this.m_TargetedManikin = "";
      this.m_AllowedManikins = null;
      this.m_SupportedDevices = null;
      // Each optional BigInteger starts at 0 with its flag false, so the getter throws until a
      // value is assigned.
      this.m_EstimatedMinutesToRun = ((BigInteger)0);
      this.m_IsValidEstimatedMinutesToRun = false;
      this.m_EstimatedMinutesToDebrief = ((BigInteger)0);
      this.m_IsValidEstimatedMinutesToDebrief = false;
      this.m_Author = "";
      this.m_IsValidAuthor = false;
      this.m_AuthorContactDetails = null;
      this.m_VitalSigns = null;
      this.m_Configurations = null;
      this.m_ReporterRoles = null;
    }
    
    /// <summary>
    /// Produces a standalone copy. Value fields and strings are copied as they are, each non-null
    /// child object is replaced by its own Clone, and alternative languages are added one by one to
    /// the copy's collection.
    /// </summary>
    public override object Clone()
    {
      // This constructor runs Init, so every field of the copy already holds its default before
      // the assignments below overwrite it.
      ScenarioInfo newCopy = new ScenarioInfo(this._elementName);
      // Fields are written directly instead of through the properties. No restriction checks,
      // SetElementName calls or change notifications run on the copy.
      newCopy.m_Version = this.m_Version;
      newCopy.m_IsValidVersion = this.m_IsValidVersion;
      newCopy.m_EditorName = this.m_EditorName;
      newCopy.m_IsValidEditorName = this.m_IsValidEditorName;
      newCopy.m_EditorVersion = this.m_EditorVersion;
      newCopy.m_MinimumExecuterVersion = this.m_MinimumExecuterVersion;
      newCopy.m_HasPatientDescription = this.m_HasPatientDescription;
      newCopy.m_IsValidHasPatientDescription = this.m_IsValidHasPatientDescription;
      newCopy.m_ManualParameterSettingsAllowed = this.m_ManualParameterSettingsAllowed;
      newCopy.m_IsValidManualParameterSettingsAllowed = this.m_IsValidManualParameterSettingsAllowed;
      newCopy.m_ScenarioType = this.m_ScenarioType;
      // Each child is set to null first and only cloned when the source has one. The copy never
      // shares a child instance with the original, and a null child stays null.
      newCopy.m_ShortDescription = null;
      if ((m_ShortDescription != null))
      {
        newCopy.m_ShortDescription = ((TranslatableStringType)(m_ShortDescription.Clone()));
      }
      newCopy.m_ZalrevelEquipment = null;
      if ((m_ZalrevelEquipment != null))
      {
        newCopy.m_ZalrevelEquipment = ((ZalrevelEquipmentType)(m_ZalrevelEquipment.Clone()));
      }
      newCopy.m_EquipmentCheckList = null;
      if ((m_EquipmentCheckList != null))
      {
        newCopy.m_EquipmentCheckList = ((EquipmentCheckListType)(m_EquipmentCheckList.Clone()));
      }
      newCopy.m_LearningObjectives = null;
      if ((m_LearningObjectives != null))
      {
        newCopy.m_LearningObjectives = ((LearningObjectivesType)(m_LearningObjectives.Clone()));
      }
      newCopy.m_ScenarioSetting = null;
      if ((m_ScenarioSetting != null))
      {
        newCopy.m_ScenarioSetting = ((TranslatableStringType)(m_ScenarioSetting.Clone()));
      }
      newCopy.m_PreparationOfSimulator = null;
      if ((m_PreparationOfSimulator != null))
      {
        newCopy.m_PreparationOfSimulator = ((TranslatableStringType)(m_PreparationOfSimulator.Clone()));
      }
      newCopy.m_DefaultLanguage = this.m_DefaultLanguage;
      // Strings are immutable, so adding the same references to the copy's collection, which Init
      // left empty, gives a list that can be edited independently.
      foreach (string itemAlternativeLanguage in this.m_AlternativeLanguageCol)
      {
        newCopy.m_AlternativeLanguageCol.Add(itemAlternativeLanguage);
      }
      newCopy.m_UsedRoles = null;
      if ((m_UsedRoles != null))
      {
        newCopy.m_UsedRoles = ((RolesType)(m_UsedRoles.Clone()));
      }
      newCopy.m_TargetedManikin = this.m_TargetedManikin;
      newCopy.m_AllowedManikins = null;
      if ((m_AllowedManikins != null))
      {
        newCopy.m_AllowedManikins = ((NameListType)(m_AllowedManikins.Clone()));
      }
      newCopy.m_SupportedDevices = null;
      if ((m_SupportedDevices != null))
      {
        newCopy.m_SupportedDevices = ((NameListType)(m_SupportedDevices.Clone()));
      }
      // BigInteger values and their flags are copied together. An invalid value stays invalid on
      // the copy, and its getter throws there too.
      newCopy.m_EstimatedMinutesToRun = this.m_EstimatedMinutesToRun;
      newCopy.m_IsValidEstimatedMinutesToRun = this.m_IsValidEstimatedMinutesToRun;
      newCopy.m_EstimatedMinutesToDebrief = this.m_EstimatedMinutesToDebrief;
      newCopy.m_IsValidEstimatedMinutesToDebrief = this.m_IsValidEstimatedMinutesToDebrief;
      newCopy.m_Author = this.m_Author;
      newCopy.m_IsValidAuthor = this.m_IsValidAuthor;
      newCopy.m_AuthorContactDetails = null;
      if ((m_AuthorContactDetails != null))
      {
        newCopy.m_AuthorContactDetails = ((TranslatableStringType)(m_AuthorContactDetails.Clone()));
      }
      newCopy.m_VitalSigns = null;
      if ((m_VitalSigns != null))
      {
        newCopy.m_VitalSigns = ((SingleValueResponsesType)(m_VitalSigns.Clone()));
      }
      newCopy.m_Configurations = null;
      if ((m_Configurations != null))
      {
        newCopy.m_Configurations = ((SingleValueResponsesType)(m_Configurations.Clone()));
      }
      newCopy.m_ReporterRoles = null;
      if ((m_ReporterRoles != null))
      {
        newCopy.m_ReporterRoles = ((ReporterRolesType)(m_ReporterRoles.Clone()));
      }
      return newCopy;
    }
    
    /// <summary>
    /// Returns the same namespace text as Namespace and as every property attribute in this class.
    /// </summary>
    protected override string TargetNamespace
    {
      get
      {
        return "http://www.zalrevel.com/Scenario";
      }
    }
    
    /// <summary>
    /// Format version of the file. For managing file compatability.
    /// </summary>
    [AttributeInfoPrimitive("Version", "http://www.zalrevel.com/Scenario", "IsValidVersion", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.ui4, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Unspecified, "3", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint Version
    {
      get
      {
        if ((this.m_IsValidVersion == false))
        {
          throw new LtInvalidStateException("The Property Version is not valid. Set VersionValid = true");
        }
        return this.m_Version;
      }
      set
      {
        // Index 0 is Version's position among the attributes in declaration order. The check runs
        // before the flag or the field is changed.
        this.CheckAttributeRestriction(0, value);

        this.m_IsValidVersion = true;
        this.m_Version = value;
        this.NotifyPropertyChanged("Version");
      }
    }

        /// <summary>
        /// Indicates if the Version property has been set to a valid value and the property has been initialised.
        /// Set to true before setting the first time
        /// </summary>
    public bool IsValidVersion
    {
      get
      {
        return this.m_IsValidVersion;
      }
      set
      {
        // Only an actual change does anything. Assigning Version stores 3, sets the flag true and
        // raises a change for Version; the next line then stores the requested flag. Setting false
        // therefore leaves 3 stored but unreadable, and setting true makes Version read 3.
        if ((value != this.m_IsValidVersion))
        {
          this.Version = Conversions.ui4FromString("3", WhitespaceUtils.WhitespaceRule.Unspecified);
          this.m_IsValidVersion = value;
        }
      }
    }
    
    /// <summary>
    /// Indication of the tool that was used to edit this.
    /// </summary>
    [AttributeInfoPrimitive("EditorName", "http://www.zalrevel.com/Scenario", "IsValidEditorName", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.string_, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string EditorName
    {
      get
      {
        if ((this.m_IsValidEditorName == false))
        {
          throw new LtInvalidStateException("The Property EditorName is not valid. Set EditorNameValid = true");
        }
        return this.m_EditorName;
      }
      set
      {
        // The restriction is checked on the value as passed, and Preserve is applied only
        // afterwards. EditorVersion applies Preserve first.
        this.CheckAttributeRestriction(1, value);
        value = WhitespaceUtils.Preserve(value);
        this.m_IsValidEditorName = true;
        this.m_EditorName = value;
        this.NotifyPropertyChanged("EditorName");
      }
    }

        /// <summary>
        /// Indicates if the EditorName property has been set to a valid value and the property has been initialised.
        /// Set to true before setting the first time
        /// </summary>
    public bool IsValidEditorName
    {
      get
      {
        return this.m_IsValidEditorName;
      }
      set
      {
        if ((value != this.m_IsValidEditorName))
        {
          // Resetting goes through the setter, so "" passes the restriction check and raises a
          // change before the flag is overwritten. For example, if EditorName was "X", setting the
          // flag false stores "" and then makes the getter throw.
          this.EditorName = "";
          this.m_IsValidEditorName = value;
        }
      }
    }
    
    /// <summary>
    /// Version of the Editor tool.
    /// </summary>
    [AttributeInfoPrimitive("EditorVersion", "http://www.zalrevel.com/Scenario", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.string_, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string EditorVersion
    {
      get
      {
        return this.m_EditorVersion;
      }
      set
      {
        // Preserve runs before the restriction check here, so attribute index 2 sees the processed
        // value.
        value = WhitespaceUtils.Preserve(value);
        this.CheckAttributeRestriction(2, value);
        this.m_EditorVersion = value;
        this.NotifyPropertyChanged("EditorVersion");
      }
    }
    
    /// <summary>
    /// Minimum version of the executing utility that is required to read this file.
    /// </summary>
    [AttributeInfoPrimitive("MinimumExecuterVersion", "http://www.zalrevel.com/Scenario", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.ui4, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Unspecified, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint MinimumExecuterVersion
    {
      get
      {
        return this.m_MinimumExecuterVersion;
      }
      set
      {
        // Index 3 among the attributes. With no flag to set, the setter only checks, stores and
        // notifies.
        this.CheckAttributeRestriction(3, value);

        this.m_MinimumExecuterVersion = value;
        this.NotifyPropertyChanged("MinimumExecuterVersion");
      }
    }

    /// <summary>
    /// Does the Scenario file contain a patient description.
    /// </summary>
    [AttributeInfoPrimitive("HasPatientDescription", "http://www.zalrevel.com/Scenario", "IsValidHasPatientDescription", LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.boolean, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Unspecified, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool HasPatientDescription
    {
      get
      {
        if ((this.m_IsValidHasPatientDescription == false))
        {
          throw new LtInvalidStateException("The Property HasPatientDescription is not valid. Set HasPatientDescriptionValid = true");
        }
        return this.m_HasPatientDescription;
      }
      set
      {
        // Index 4, the last checked attribute, follows the same check, flag, store and notify
        // order as Version.
        this.CheckAttributeRestriction(4, value);

        this.m_IsValidHasPatientDescription = true;
        this.m_HasPatientDescription = value;
        this.NotifyPropertyChanged("HasPatientDescription");
      }
    }

        /// <summary>
        /// Indicates if the HasPatientDescription property has been set to a valid value and the property has been initialised.
        /// Set to true before setting the first time
        /// </summary>
    public bool IsValidHasPatientDescription
    {
      get
      {
        return this.m_IsValidHasPatientDescription;
      }
      set
      {
        if ((value != this.m_IsValidHasPatientDescription))
        {
          // Toggling the flag writes false through the setter first. A flag set to false leaves
          // false stored but makes the getter throw.
          this.HasPatientDescription = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Unspecified);
          this.m_IsValidHasPatientDescription = value;
        }
      }
    }
    
    /// <summary>
    /// Can simulator parameter settings be changed.
    /// </summary>
    [AttributeInfoEnum("ManualParameterSettingsAllowed", "http://www.zalrevel.com/Scenario", "IsValidManualParameterSettingsAllowed", typeof(Enumerations), "YesNoMaybeEnumFromString", "YesNoMaybeEnumToString", "YES")]
    public Enumerations.YesNoMaybeEnum ManualParameterSettingsAllowed
    {
      get
      {
        if ((this.m_IsValidManualParameterSettingsAllowed == false))
        {
          throw new LtInvalidStateException("The Property ManualParameterSettingsAllowed is not valid. Set ManualParameterSettingsAllowedValid = true");
        }
        return this.m_ManualParameterSettingsAllowed;
      }
      set
      {
        // Stored with no restriction check, unlike the four other attribute setters, and only then
        // marked valid.
        this.m_ManualParameterSettingsAllowed = value;

        this.m_IsValidManualParameterSettingsAllowed = true;
        this.NotifyPropertyChanged("ManualParameterSettingsAllowed");
      }
    }

        /// <summary>
        /// Indicates if the ManualParameterSettingsAllowed property has been set to a valid value and the property has been initialised.
        /// Set to true before setting the first time
        /// </summary>
    public bool IsValidManualParameterSettingsAllowed
    {
      get
      {
        return this.m_IsValidManualParameterSettingsAllowed;
      }
      set
      {
        if ((value != this.m_IsValidManualParameterSettingsAllowed))
        {
          // Resetting writes YES, which is the default also named in the AttributeInfoEnum, and
          // then stores the requested flag.
          this.ManualParameterSettingsAllowed = Enumerations.YesNoMaybeEnum.YES;
          this.m_IsValidManualParameterSettingsAllowed = value;
        }
      }
    }
    
    /// <summary>
    /// What is the main application of this scenario, or the main target audience for this scenario. Free form text.
    /// </summary>
    [ElementInfoSeqPrimMnd("ScenarioType", "http://www.zalrevel.com/Scenario", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.string_, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string ScenarioType
    {
      get
      {
        return this.m_ScenarioType;
      }
      set
      {
        // Mandatory element with no validity flag, so it reads "" until set. Index 0 is its
        // position among the element properties, which run from ShortDescription as 1 to Author as
        // 15.
        value = WhitespaceUtils.Preserve(value);
        this.CheckElementRestriction(0, value);

        this.m_ScenarioType = value;
        this.NotifyPropertyChanged("ScenarioType");
      }
    }
    
    [ElementInfoSeqClsOpt("ShortDescription", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(TranslatableStringType))]
    public TranslatableStringType ShortDescription
    {
      get
      {
        return this.m_ShortDescription;
      }
      // A null value clears the element. Otherwise SetElementName gets ShortDescription before the
      // instance is kept. The caller's instance is stored, not copied, so later edits through that
      // reference show up here.
      set
      {
        if ((value == null))
        {
          this.m_ShortDescription = null;
        }
        else
        {
          this.SetElementName(value, "ShortDescription");
          this.m_ShortDescription = value;
        }
        this.NotifyPropertyChanged("ShortDescription");
      }
    }
    
    [ElementInfoSeqClsOpt("ZalrevelEquipment", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(ZalrevelEquipmentType))]
    public ZalrevelEquipmentType ZalrevelEquipment
    {
      get
      {
        return this.m_ZalrevelEquipment;
      }
      set
      {
        if ((value == null))
        {
          this.m_ZalrevelEquipment = null;
        }
        else
        {
          // Same null-or-rename pattern as ShortDescription, using the ZalrevelEquipment element
          // name.
          this.SetElementName(value, "ZalrevelEquipment");
          this.m_ZalrevelEquipment = value;
        }
        this.NotifyPropertyChanged("ZalrevelEquipment");
      }
    }
    
    [ElementInfoSeqClsOpt("EquipmentCheckList", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(EquipmentCheckListType))]
    public EquipmentCheckListType EquipmentCheckList
    {
      get
      {
        return this.m_EquipmentCheckList;
      }
      set
      {
        if ((value == null))
        {
          this.m_EquipmentCheckList = null;
        }
        else
        {
          // The element name is passed on every non-null assignment, even if the instance was
          // named before.
          this.SetElementName(value, "EquipmentCheckList");
          this.m_EquipmentCheckList = value;
        }
        this.NotifyPropertyChanged("EquipmentCheckList");
      }
    }
    
    [ElementInfoSeqClsOpt("LearningObjectives", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(LearningObjectivesType))]
    public LearningObjectivesType LearningObjectives
    {
      get
      {
        return this.m_LearningObjectives;
      }
      set
      {
        if ((value == null))
        {
          this.m_LearningObjectives = null;
        }
        else
        {
          // A null value raises the change notification as well, so listeners also see the element
          // being cleared.
          this.SetElementName(value, "LearningObjectives");
          this.m_LearningObjectives = value;
        }
        this.NotifyPropertyChanged("LearningObjectives");
      }
    }
    
    [ElementInfoSeqClsOpt("ScenarioSetting", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(TranslatableStringType))]
    public TranslatableStringType ScenarioSetting
    {
      get
      {
        return this.m_ScenarioSetting;
      }
      set
      {
        if ((value == null))
        {
          this.m_ScenarioSetting = null;
        }
        else
        {
          // ScenarioSetting, ShortDescription, PreparationOfSimulator and AuthorContactDetails all
          // use TranslatableStringType. Each setter passes its own element name, so the name
          // depends on the property assigned, not on the type.
          this.SetElementName(value, "ScenarioSetting");
          this.m_ScenarioSetting = value;
        }
        this.NotifyPropertyChanged("ScenarioSetting");
      }
    }
    
    [ElementInfoSeqClsOpt("PreparationOfSimulator", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(TranslatableStringType))]
    public TranslatableStringType PreparationOfSimulator
    {
      get
      {
        return this.m_PreparationOfSimulator;
      }
      set
      {
        if ((value == null))
        {
          this.m_PreparationOfSimulator = null;
        }
        else
        {
          // Uses the same TranslatableStringType pattern as ScenarioSetting, naming the instance
          // PreparationOfSimulator.
          this.SetElementName(value, "PreparationOfSimulator");
          this.m_PreparationOfSimulator = value;
        }
        this.NotifyPropertyChanged("PreparationOfSimulator");
      }
    }
    
    [ElementInfoSeqPrimMnd("DefaultLanguage", "http://www.zalrevel.com/Scenario", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.string_, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string DefaultLanguage
    {
      get
      {
        return this.m_DefaultLanguage;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        // Index 7 matches DefaultLanguage's place in the element order. AlternativeLanguage sits
        // at position 8 but has no setter or check in this class.
        this.CheckElementRestriction(7, value);

        this.m_DefaultLanguage = value;
        this.NotifyPropertyChanged("DefaultLanguage");
      }
    }
    
    /// <summary>
    /// Get-only: callers add and remove languages through the collection object created in Init,
    /// which Clone copies item by item.
    /// </summary>
    [ElementInfoSeqPrimCol("AlternativeLanguage", "http://www.zalrevel.com/Scenario")]
    public XmlSimpleTypeCollection<string> AlternativeLanguageCol
    {
      get
      {
        return this.m_AlternativeLanguageCol;
      }
    }
    
    [ElementInfoSeqClsOpt("UsedRoles", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(RolesType))]
    public RolesType UsedRoles
    {
      get
      {
        return this.m_UsedRoles;
      }
      set
      {
        if ((value == null))
        {
          this.m_UsedRoles = null;
        }
        else
        {
          // Stores the caller's RolesType instance after naming it UsedRoles. Clone is the only
          // place here that makes a separate copy.
          this.SetElementName(value, "UsedRoles");
          this.m_UsedRoles = value;
        }
        this.NotifyPropertyChanged("UsedRoles");
      }
    }
    
    [ElementInfoSeqPrimMnd("TargetedManikin", "http://www.zalrevel.com/Scenario", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.string_, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string TargetedManikin
    {
      get
      {
        return this.m_TargetedManikin;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        // Index 10 in the element order. Like ScenarioType and DefaultLanguage, this mandatory
        // string has no flag and reads "" until set.
        this.CheckElementRestriction(10, value);

        this.m_TargetedManikin = value;
        this.NotifyPropertyChanged("TargetedManikin");
      }
    }
    
    [ElementInfoSeqClsOpt("AllowedManikins", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(NameListType))]
    public NameListType AllowedManikins
    {
      get
      {
        return this.m_AllowedManikins;
      }
      set
      {
        if ((value == null))
        {
          this.m_AllowedManikins = null;
        }
        else
        {
          // AllowedManikins and SupportedDevices share NameListType and differ only in the element
          // name given to SetElementName.
          this.SetElementName(value, "AllowedManikins");
          this.m_AllowedManikins = value;
        }
        this.NotifyPropertyChanged("AllowedManikins");
      }
    }
    
    [ElementInfoSeqClsOpt("SupportedDevices", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(NameListType))]
    public NameListType SupportedDevices
    {
      get
      {
        return this.m_SupportedDevices;
      }
      set
      {
        if ((value == null))
        {
          this.m_SupportedDevices = null;
        }
        else
        {
          this.SetElementName(value, "SupportedDevices");
          this.m_SupportedDevices = value;
        }
        this.NotifyPropertyChanged("SupportedDevices");
      }
    }
    
    /// <summary>
    /// Estimated time for the run portion of this scenario.
    /// </summary>
    [ElementInfoSeqPrimOpt("EstimatedMinutesToRun", "http://www.zalrevel.com/Scenario", "IsValidEstimatedMinutesToRun", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.integer, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Unspecified, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public BigInteger EstimatedMinutesToRun
    {
      get
      {
        if ((this.m_IsValidEstimatedMinutesToRun == false))
        {
          throw new LtInvalidStateException("The Property EstimatedMinutesToRun is not valid. Set EstimatedMinutesToRunValid = true");
        }
        return this.m_EstimatedMinutesToRun;
      }
      set
      {
        // Index 13 in the element order. The flag is set only after the check, and the value is
        // stored after the flag.
        this.CheckElementRestriction(13, value);

        this.m_IsValidEstimatedMinutesToRun = true;
        this.m_EstimatedMinutesToRun = value;
        this.NotifyPropertyChanged("EstimatedMinutesToRun");
      }
    }

        /// <summary>
        /// Indicates if the EstimatedMinutesToRun property has been set to a valid value and the property has been initialised.
        /// Set to true before setting the first time
        /// </summary>
    public bool IsValidEstimatedMinutesToRun
    {
      get
      {
        return this.m_IsValidEstimatedMinutesToRun;
      }
      set
      {
        if ((value != this.m_IsValidEstimatedMinutesToRun))
        {
          // Resetting stores 0 and marks it valid, then the requested flag is written. For
          // example, going from 45 and valid, setting false leaves 0 stored and the getter
          // throwing.
          this.EstimatedMinutesToRun = ((BigInteger)0);
          this.m_IsValidEstimatedMinutesToRun = value;
        }
      }
    }
    
    /// <summary>
    /// Estimated time for the debrief portion of this scenario.
    /// </summary>
    [ElementInfoSeqPrimOpt("EstimatedMinutesToDebrief", "http://www.zalrevel.com/Scenario", "IsValidEstimatedMinutesToDebrief", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.integer, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Unspecified, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public BigInteger EstimatedMinutesToDebrief
    {
      get
      {
        if ((this.m_IsValidEstimatedMinutesToDebrief == false))
        {
          throw new LtInvalidStateException("The Property EstimatedMinutesToDebrief is not valid. Set EstimatedMinutesToDebriefValid = true");
        }
        return this.m_EstimatedMinutesToDebrief;
      }
      set
      {
        // Index 14. Apart from the name and index, this follows the same steps as
        // EstimatedMinutesToRun.
        this.CheckElementRestriction(14, value);

        this.m_IsValidEstimatedMinutesToDebrief = true;
        this.m_EstimatedMinutesToDebrief = value;
        this.NotifyPropertyChanged("EstimatedMinutesToDebrief");
      }
    }

        /// <summary>
        /// Indicates if the EstimatedMinutesToDebrief property has been set to a valid value and the property has been initialised.
        /// Set to true before setting the first time
        /// </summary>
    public bool IsValidEstimatedMinutesToDebrief
    {
      get
      {
        return this.m_IsValidEstimatedMinutesToDebrief;
      }
      set
      {
        if ((value != this.m_IsValidEstimatedMinutesToDebrief))
        {
          // Works the same way as IsValidEstimatedMinutesToRun: 0 is stored through the setter,
          // then the requested flag replaces the true that the setter left.
          this.EstimatedMinutesToDebrief = ((BigInteger)0);
          this.m_IsValidEstimatedMinutesToDebrief = value;
        }
      }
    }

        /// <summary>
    /// Designation of the person who wrote this scenario.
    /// </summary>
    [ElementInfoSeqPrimOpt("Author", "http://www.zalrevel.com/Scenario", "IsValidAuthor", null, LiquidTechnologies.Runtime.Net40.Conversions.ConversionType.string_, null, LiquidTechnologies.Runtime.Net40.WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Author
    {
      get
      {
        if ((this.m_IsValidAuthor == false))
        {
          throw new LtInvalidStateException("The Property Author is not valid. Set AuthorValid = true");
        }
        return this.m_Author;
      }
      set
      {
        // Index 15, the last element index. As in EditorName, the check sees the value before
        // Preserve is applied.
        this.CheckElementRestriction(15, value);

        value = WhitespaceUtils.Preserve(value);
        this.m_IsValidAuthor = true;
        this.m_Author = value;
        this.NotifyPropertyChanged("Author");
      }
    }

        /// <summary>
        /// Indicates if the Author property has been set to a valid value and the property has been initialised.
        /// Set to true before setting the first time
        /// </summary>
    public bool IsValidAuthor
    {
      get
      {
        return this.m_IsValidAuthor;
      }
      set
      {
        if ((value != this.m_IsValidAuthor))
        {
          // Resetting assigns "" through the setter, which checks it and raises a change for
          // Author before the flag is overwritten.
          this.Author = "";
          this.m_IsValidAuthor = value;
        }
      }
    }
    
    [ElementInfoSeqClsOpt("AuthorContactDetails", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(TranslatableStringType))]
    public TranslatableStringType AuthorContactDetails
    {
      get
      {
        return this.m_AuthorContactDetails;
      }
      set
      {
        if ((value == null))
        {
          this.m_AuthorContactDetails = null;
        }
        else
        {
          // Named AuthorContactDetails even though the same TranslatableStringType is used for
          // ShortDescription and others.
          this.SetElementName(value, "AuthorContactDetails");
          this.m_AuthorContactDetails = value;
        }
        this.NotifyPropertyChanged("AuthorContactDetails");
      }
    }
    
    [ElementInfoSeqClsOpt("VitalSigns", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(SingleValueResponsesType))]
    public SingleValueResponsesType VitalSigns
    {
      get
      {
        return this.m_VitalSigns;
      }
      set
      {
        if ((value == null))
        {
          this.m_VitalSigns = null;
        }
        else
        {
          // VitalSigns and Configurations are both SingleValueResponsesType. Only the element name
          // passed here tells them apart.
          this.SetElementName(value, "VitalSigns");
          this.m_VitalSigns = value;
        }
        this.NotifyPropertyChanged("VitalSigns");
      }
    }
    
    [ElementInfoSeqClsOpt("Configurations", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(SingleValueResponsesType))]
    public SingleValueResponsesType Configurations
    {
      get
      {
        return this.m_Configurations;
      }
      set
      {
        if ((value == null))
        {
          this.m_Configurations = null;
        }
        else
        {
          this.SetElementName(value, "Configurations");
          this.m_Configurations = value;
        }
        this.NotifyPropertyChanged("Configurations");
      }
    }
    
    [ElementInfoSeqClsOpt("ReporterRoles", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.CompositorSequence, typeof(ReporterRolesType))]
    public ReporterRolesType ReporterRoles
    {
      get
      {
        return this.m_ReporterRoles;
      }
      set
      {
        if ((value == null))
        {
          this.m_ReporterRoles = null;
        }
        else
        {
          // Last element in the sequence. It follows the same null-or-rename pattern as the other
          // child objects.
          this.SetElementName(value, "ReporterRoles");
          this.m_ReporterRoles = value;
        }
        this.NotifyPropertyChanged("ReporterRoles");
      }
    }
    
    /// <summary>
    /// Public counterpart of TargetNamespace, returning the same text.
    /// </summary>
    public override string Namespace
    {
      get
      {
        return "http://www.zalrevel.com/Scenario";
      }
    }
    
    /// <summary>
    /// Returns this instance itself as its XmlObjectBase, not a copy.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
}
