/*
 * Holds one string-valued event definition as an XML-bound object. It carries attributes such as
 * alias, language, key, media size, filter tag, unit and preselected value, plus optional child
 * elements such as keywords, roles, log message, unset event and explanation. Attribute metadata
 * on the class and on each property ties them to element and attribute names for the XML runtime
 * library. Each optional attribute pairs a value field with a validity flag. The getter throws
 * while the flag is false, every value setter raises it, and Init lowers all flags except the two
 * booleans, which start valid with false. Child elements use null for absent, and Clone builds a
 * new instance through the constructor before deep-copying them.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using Zalrevel.ScenarioFileLib;

namespace Zalrevel.ScenarioFileLib
{
  /// <summary>
  /// Maps the class to an element named StringEventType in the same namespace URI that
  /// TargetNamespace and Namespace return.
  /// </summary>
  [XmlObjectInfo((XmlObjectBase.XmlElementGroupType) 0, (XmlObjectBase.XmlElementType) 0, "StringEventType", "http://www.zalrevel.com/Scenario", true, true, (Conversions.ConversionType) 0, (string) null, false)]
  public class StringEventType : XmlCommonBase, IValueEventType, XmlObjectInterface, System.ICloneable, IEventType, IViewItemType
  {
    /// <summary>
    /// Id has no validity flag: it starts as an empty string and its getter never throws.
    /// </summary>
    protected string m_Id;
    /// <summary>
    /// Each m_IsValid flag guards the field declared after it; while a flag is false, the matching
    /// public getter throws LtInvalidStateException instead of returning the stored default.
    /// </summary>
    protected bool m_IsValidAlias;
    protected string m_Alias;
    protected bool m_IsValidLang;
    protected string m_Lang;
    protected bool m_IsValidDescription;
    protected string m_Description;
    protected bool m_IsValidKey;
    protected uint m_Key;
    protected bool m_IsValidMediaFileName;
    protected string m_MediaFileName;
    protected bool m_IsValidMediaHeight;
    protected uint m_MediaHeight;
    protected bool m_IsValidMediaWidth;
    protected uint m_MediaWidth;
    /// <summary>
    /// Child elements have no flag; null stands for absent, and Clone replaces each non-null one
    /// with its own Clone.
    /// </summary>
    protected KeywordsType m_Keywords;
    protected RolesType m_Roles;
    protected InstructorPropertiesType m_InstructorProperties;
    protected TranslatableStringType m_LogMessage;
    protected bool m_IsValidFilterTag;
    protected string m_FilterTag;
    /// <summary>
    /// Unlike the other flags, this one and m_IsValidShowAsSimple start true in Init, so a new
    /// object reads false here rather than throwing.
    /// </summary>
    protected bool m_IsValidAllowReportWithoutValue;
    protected bool m_AllowReportWithoutValue;
    protected bool m_IsValidShowAsSimple;
    protected bool m_ShowAsSimple;
    protected bool m_IsValidUnit;
    protected string m_Unit;
    protected UnsetEventType m_UnsetEvent;
    protected bool m_IsValidPreselectedValue;
    protected string m_PreselectedValue;
    protected TranslatableStringType m_Explanation;

    /// <summary>
    /// Uses the type's own name as the element name; Init runs only after _elementName is assigned,
    /// in both constructors.
    /// </summary>
    public StringEventType()
    {
      this._elementName = "StringEventType";
      this.Init();
    }

    /// <summary>
    /// Takes the element name from the caller; Clone uses this overload so the copy keeps the
    /// source's element name.
    /// </summary>
    public StringEventType(string elementName)
    {
      this._elementName = elementName;
      this.Init();
    }

    /// <summary>
    /// Resets every field to its default: strings empty, numbers 0, children null, and flags false
    /// except the two boolean attributes.
    /// </summary>
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      this.m_Id = "";
      this.m_Alias = "";
      this.m_IsValidAlias = false;
      this.m_Lang = "";
      this.m_IsValidLang = false;
      this.m_Description = "";
      this.m_IsValidDescription = false;
      this.m_Key = 0U;
      this.m_IsValidKey = false;
      this.m_MediaFileName = "";
      this.m_IsValidMediaFileName = false;
      this.m_MediaHeight = 0U;
      this.m_IsValidMediaHeight = false;
      this.m_MediaWidth = 0U;
      this.m_IsValidMediaWidth = false;
      this.m_Keywords = (KeywordsType) null;
      this.m_Roles = (RolesType) null;
      this.m_InstructorProperties = (InstructorPropertiesType) null;
      this.m_LogMessage = (TranslatableStringType) null;
      this.m_FilterTag = "";
      this.m_IsValidFilterTag = false;
      // Parses the literal "false" through the library converter, the same default the
      // AllowReportWithoutValue attribute metadata declares and IsValidAllowReportWithoutValue
      // restores.
      this.m_AllowReportWithoutValue = Conversions.booleanFromString("false", (WhitespaceUtils.WhitespaceRule) 3);
      this.m_IsValidAllowReportWithoutValue = true;
      this.m_ShowAsSimple = Conversions.booleanFromString("false", (WhitespaceUtils.WhitespaceRule) 3);
      this.m_IsValidShowAsSimple = true;
      this.m_Unit = "";
      this.m_IsValidUnit = false;
      this.m_UnsetEvent = (UnsetEventType) null;
      this.m_PreselectedValue = "";
      this.m_IsValidPreselectedValue = false;
      this.m_Explanation = (TranslatableStringType) null;
    }

    /// <summary>
    /// Builds the copy through the element-name constructor, so Init runs first and each assignment
    /// below overwrites a default; fields are set directly, so no restriction checks or change
    /// notifications run during cloning.
    /// </summary>
    public override object Clone()
    {
      StringEventType stringEventType = new StringEventType(this._elementName);
      // Strings and numbers are assigned as they are; strings are immutable, so sharing them
      // between copy and source is harmless.
      stringEventType.m_Id = this.m_Id;
      stringEventType.m_Alias = this.m_Alias;
      stringEventType.m_IsValidAlias = this.m_IsValidAlias;
      stringEventType.m_Lang = this.m_Lang;
      stringEventType.m_IsValidLang = this.m_IsValidLang;
      stringEventType.m_Description = this.m_Description;
      stringEventType.m_IsValidDescription = this.m_IsValidDescription;
      stringEventType.m_Key = this.m_Key;
      stringEventType.m_IsValidKey = this.m_IsValidKey;
      stringEventType.m_MediaFileName = this.m_MediaFileName;
      stringEventType.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
      stringEventType.m_MediaHeight = this.m_MediaHeight;
      stringEventType.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
      stringEventType.m_MediaWidth = this.m_MediaWidth;
      stringEventType.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
      // Each child is first set to null and then replaced by a Clone of the source's child, so the
      // copy never holds the same child reference as the source.
      stringEventType.m_Keywords = (KeywordsType) null;
      if (this.m_Keywords != null)
        stringEventType.m_Keywords = (KeywordsType) this.m_Keywords.Clone();
      stringEventType.m_Roles = (RolesType) null;
      if (this.m_Roles != null)
        stringEventType.m_Roles = (RolesType) this.m_Roles.Clone();
      stringEventType.m_InstructorProperties = (InstructorPropertiesType) null;
      if (this.m_InstructorProperties != null)
        stringEventType.m_InstructorProperties = (InstructorPropertiesType) this.m_InstructorProperties.Clone();
      stringEventType.m_LogMessage = (TranslatableStringType) null;
      if (this.m_LogMessage != null)
        stringEventType.m_LogMessage = (TranslatableStringType) this.m_LogMessage.Clone();
      stringEventType.m_FilterTag = this.m_FilterTag;
      stringEventType.m_IsValidFilterTag = this.m_IsValidFilterTag;
      stringEventType.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
      stringEventType.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
      stringEventType.m_ShowAsSimple = this.m_ShowAsSimple;
      stringEventType.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
      stringEventType.m_Unit = this.m_Unit;
      stringEventType.m_IsValidUnit = this.m_IsValidUnit;
      stringEventType.m_UnsetEvent = (UnsetEventType) null;
      if (this.m_UnsetEvent != null)
        stringEventType.m_UnsetEvent = (UnsetEventType) this.m_UnsetEvent.Clone();
      stringEventType.m_PreselectedValue = this.m_PreselectedValue;
      stringEventType.m_IsValidPreselectedValue = this.m_IsValidPreselectedValue;
      stringEventType.m_Explanation = (TranslatableStringType) null;
      if (this.m_Explanation != null)
        stringEventType.m_Explanation = (TranslatableStringType) this.m_Explanation.Clone();
      return (object) stringEventType;
    }

    /// <summary>
    /// TargetNamespace and Namespace return the same URI.
    /// </summary>
    protected override string TargetNamespace => "http://www.zalrevel.com/Scenario";

    /// <summary>
    /// Unlike the optional attributes, this metadata names no validity property for Id.
    /// </summary>
    [AttributeInfoPrimitive("Id", "http://www.zalrevel.com/Scenario", (Conversions.ConversionType) 23, null, (WhitespaceUtils.WhitespaceRule) 1, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Id
    {
      get => this.m_Id;
      set
      {
        // Here Preserve runs before CheckAttributeRestriction, whereas the other string setters
        // pass the raw value to the check and apply Preserve afterwards.
        value = WhitespaceUtils.Preserve(value);
        this.CheckAttributeRestriction(0, (object) value);
        this.m_Id = value;
        // Every value and child setter in the class reports its own property name this way; the
        // IsValid setters do not notify for themselves.
        this.NotifyPropertyChanged(nameof (Id));
      }
    }

    /// <summary>
    /// The third argument names IsValidAlias as the flag paired with this attribute; the other
    /// optional attributes follow the same pattern.
    /// </summary>
    [AttributeInfoPrimitive("Alias", "", "IsValidAlias", (Conversions.ConversionType) 23, null, (WhitespaceUtils.WhitespaceRule) 1, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Alias
    {
      get
      {
        // Reading an unset attribute throws instead of returning the empty default, so callers
        // test IsValidAlias first.
        if (!this.m_IsValidAlias)
          throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
        return this.m_Alias;
      }
      set
      {
        // Each attribute setter passes its own index, counting in declaration order from 0 for Id
        // up to 12 for PreselectedValue.
        this.CheckAttributeRestriction(1, (object) value);
        value = WhitespaceUtils.Preserve(value);
        // Any set marks the attribute valid, even when the value stored is an empty string.
        this.m_IsValidAlias = true;
        this.m_Alias = value;
        this.NotifyPropertyChanged(nameof (Alias));
      }
    }

    public bool IsValidAlias
    {
      get => this.m_IsValidAlias;
      set
      {
        // Setting the flag to its current value does nothing: no reset and no notification.
        if (value == this.m_IsValidAlias)
          return;
        // Going through the Alias setter stores an empty value, raises the flag and notifies; the
        // next line then applies the requested state. Example: true to false leaves m_Alias empty
        // and the getter throwing, while false to true leaves Alias reading as an empty string.
        this.Alias = "";
        this.m_IsValidAlias = value;
      }
    }

    [AttributeInfoPrimitive("Lang", "", "IsValidLang", (Conversions.ConversionType) 23, null, (WhitespaceUtils.WhitespaceRule) 1, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Lang
    {
      get
      {
        if (!this.m_IsValidLang)
          throw new LtInvalidStateException("The Property Lang is not valid. Set LangValid = true");
        return this.m_Lang;
      }
      set
      {
        this.CheckAttributeRestriction(2, (object) value);
        value = WhitespaceUtils.Preserve(value);
        this.m_IsValidLang = true;
        this.m_Lang = value;
        this.NotifyPropertyChanged(nameof (Lang));
      }
    }

    public bool IsValidLang
    {
      get => this.m_IsValidLang;
      set
      {
        if (value == this.m_IsValidLang)
          return;
        this.Lang = "";
        this.m_IsValidLang = value;
      }
    }

    [AttributeInfoPrimitive("Description", "", "IsValidDescription", (Conversions.ConversionType) 23, null, (WhitespaceUtils.WhitespaceRule) 1, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Description
    {
      get
      {
        if (!this.m_IsValidDescription)
          throw new LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true");
        return this.m_Description;
      }
      set
      {
        this.CheckAttributeRestriction(3, (object) value);
        value = WhitespaceUtils.Preserve(value);
        this.m_IsValidDescription = true;
        this.m_Description = value;
        this.NotifyPropertyChanged(nameof (Description));
      }
    }

    public bool IsValidDescription
    {
      get => this.m_IsValidDescription;
      set
      {
        if (value == this.m_IsValidDescription)
          return;
        this.Description = "";
        this.m_IsValidDescription = value;
      }
    }

    [AttributeInfoPrimitive("Key", "", "IsValidKey", (Conversions.ConversionType) 9, null, (WhitespaceUtils.WhitespaceRule) 3, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint Key
    {
      get
      {
        if (!this.m_IsValidKey)
          throw new LtInvalidStateException("The Property Key is not valid. Set KeyValid = true");
        return this.m_Key;
      }
      set
      {
        // Numeric attributes get no whitespace handling; only the restriction check runs before
        // the value is stored.
        this.CheckAttributeRestriction(4, (object) value);
        this.m_IsValidKey = true;
        this.m_Key = value;
        this.NotifyPropertyChanged(nameof (Key));
      }
    }

    public bool IsValidKey
    {
      get => this.m_IsValidKey;
      set
      {
        if (value == this.m_IsValidKey)
          return;
        // Numeric attributes reset to 0 by the same route, so a Key switched back on reads 0
        // rather than its earlier value.
        this.Key = 0U;
        this.m_IsValidKey = value;
      }
    }

    [AttributeInfoPrimitive("MediaFileName", "", "IsValidMediaFileName", (Conversions.ConversionType) 23, null, (WhitespaceUtils.WhitespaceRule) 1, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string MediaFileName
    {
      get
      {
        if (!this.m_IsValidMediaFileName)
          throw new LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true");
        return this.m_MediaFileName;
      }
      set
      {
        this.CheckAttributeRestriction(5, (object) value);
        value = WhitespaceUtils.Preserve(value);
        this.m_IsValidMediaFileName = true;
        this.m_MediaFileName = value;
        this.NotifyPropertyChanged(nameof (MediaFileName));
      }
    }

    public bool IsValidMediaFileName
    {
      get => this.m_IsValidMediaFileName;
      set
      {
        if (value == this.m_IsValidMediaFileName)
          return;
        this.MediaFileName = "";
        this.m_IsValidMediaFileName = value;
      }
    }

    /// <summary>
    /// MediaHeight and MediaWidth are separate attributes with separate flags; setting one does not
    /// make the other readable.
    /// </summary>
    [AttributeInfoPrimitive("MediaHeight", "", "IsValidMediaHeight", (Conversions.ConversionType) 9, null, (WhitespaceUtils.WhitespaceRule) 3, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint MediaHeight
    {
      get
      {
        if (!this.m_IsValidMediaHeight)
          throw new LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true");
        return this.m_MediaHeight;
      }
      set
      {
        this.CheckAttributeRestriction(6, (object) value);
        this.m_IsValidMediaHeight = true;
        this.m_MediaHeight = value;
        this.NotifyPropertyChanged(nameof (MediaHeight));
      }
    }

    public bool IsValidMediaHeight
    {
      get => this.m_IsValidMediaHeight;
      set
      {
        if (value == this.m_IsValidMediaHeight)
          return;
        this.MediaHeight = 0U;
        this.m_IsValidMediaHeight = value;
      }
    }

    [AttributeInfoPrimitive("MediaWidth", "", "IsValidMediaWidth", (Conversions.ConversionType) 9, null, (WhitespaceUtils.WhitespaceRule) 3, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public uint MediaWidth
    {
      get
      {
        if (!this.m_IsValidMediaWidth)
          throw new LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true");
        return this.m_MediaWidth;
      }
      set
      {
        this.CheckAttributeRestriction(7, (object) value);
        this.m_IsValidMediaWidth = true;
        this.m_MediaWidth = value;
        this.NotifyPropertyChanged(nameof (MediaWidth));
      }
    }

    public bool IsValidMediaWidth
    {
      get => this.m_IsValidMediaWidth;
      set
      {
        if (value == this.m_IsValidMediaWidth)
          return;
        this.MediaWidth = 0U;
        this.m_IsValidMediaWidth = value;
      }
    }

    /// <summary>
    /// A null value clears the child; a non-null value is stored by reference, so later changes
    /// made through the caller's reference also show here.
    /// </summary>
    [ElementInfoSeqClsOpt("Keywords", "", (XmlObjectBase.XmlElementType) 0, typeof (KeywordsType))]
    public KeywordsType Keywords
    {
      get => this.m_Keywords;
      set
      {
        if (value == null)
        {
          this.m_Keywords = (KeywordsType) null;
        }
        else
        {
          // SetElementName is called with this property's element name before the child is stored.
          this.SetElementName((XmlObjectBase) value, "Keywords");
          this.m_Keywords = value;
        }
        // Notification fires on both clearing and assigning, even when the new value equals the
        // old one, since no comparison is made.
        this.NotifyPropertyChanged(nameof (Keywords));
      }
    }

    [ElementInfoSeqClsOpt("Roles", "", (XmlObjectBase.XmlElementType) 0, typeof (RolesType))]
    public RolesType Roles
    {
      get => this.m_Roles;
      set
      {
        if (value == null)
        {
          this.m_Roles = (RolesType) null;
        }
        else
        {
          this.SetElementName((XmlObjectBase) value, "Roles");
          this.m_Roles = value;
        }
        this.NotifyPropertyChanged(nameof (Roles));
      }
    }

    [ElementInfoSeqClsOpt("InstructorProperties", "", (XmlObjectBase.XmlElementType) 0, typeof (InstructorPropertiesType))]
    public InstructorPropertiesType InstructorProperties
    {
      get => this.m_InstructorProperties;
      set
      {
        if (value == null)
        {
          this.m_InstructorProperties = (InstructorPropertiesType) null;
        }
        else
        {
          this.SetElementName((XmlObjectBase) value, "InstructorProperties");
          this.m_InstructorProperties = value;
        }
        this.NotifyPropertyChanged(nameof (InstructorProperties));
      }
    }

    /// <summary>
    /// LogMessage and Explanation share the type TranslatableStringType; each is given its own
    /// element name when assigned.
    /// </summary>
    [ElementInfoSeqClsOpt("LogMessage", "", (XmlObjectBase.XmlElementType) 0, typeof (TranslatableStringType))]
    public TranslatableStringType LogMessage
    {
      get => this.m_LogMessage;
      set
      {
        if (value == null)
        {
          this.m_LogMessage = (TranslatableStringType) null;
        }
        else
        {
          this.SetElementName((XmlObjectBase) value, "LogMessage");
          this.m_LogMessage = value;
        }
        this.NotifyPropertyChanged(nameof (LogMessage));
      }
    }

    [AttributeInfoPrimitive("FilterTag", "", "IsValidFilterTag", (Conversions.ConversionType) 23, null, (WhitespaceUtils.WhitespaceRule) 1, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string FilterTag
    {
      get
      {
        if (!this.m_IsValidFilterTag)
          throw new LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true");
        return this.m_FilterTag;
      }
      set
      {
        this.CheckAttributeRestriction(8, (object) value);
        value = WhitespaceUtils.Preserve(value);
        this.m_IsValidFilterTag = true;
        this.m_FilterTag = value;
        this.NotifyPropertyChanged(nameof (FilterTag));
      }
    }

    public bool IsValidFilterTag
    {
      get => this.m_IsValidFilterTag;
      set
      {
        if (value == this.m_IsValidFilterTag)
          return;
        this.FilterTag = "";
        this.m_IsValidFilterTag = value;
      }
    }

    /// <summary>
    /// The metadata lists "false" as the default, matching what Init and
    /// IsValidAllowReportWithoutValue assign.
    /// </summary>
    [AttributeInfoPrimitive("AllowReportWithoutValue", "", "IsValidAllowReportWithoutValue", (Conversions.ConversionType) 24, null, (WhitespaceUtils.WhitespaceRule) 3, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool AllowReportWithoutValue
    {
      get
      {
        if (!this.m_IsValidAllowReportWithoutValue)
          throw new LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true");
        return this.m_AllowReportWithoutValue;
      }
      set
      {
        this.CheckAttributeRestriction(9, (object) value);
        this.m_IsValidAllowReportWithoutValue = true;
        this.m_AllowReportWithoutValue = value;
        this.NotifyPropertyChanged(nameof (AllowReportWithoutValue));
      }
    }

    public bool IsValidAllowReportWithoutValue
    {
      get => this.m_IsValidAllowReportWithoutValue;
      set
      {
        if (value == this.m_IsValidAllowReportWithoutValue)
          return;
        // Resets to the parsed "false" as Init does; turning the flag off then makes the getter
        // throw, even though a new object starts with it valid.
        this.AllowReportWithoutValue = Conversions.booleanFromString("false", (WhitespaceUtils.WhitespaceRule) 3);
        this.m_IsValidAllowReportWithoutValue = value;
      }
    }

    /// <summary>
    /// Starts valid with false like AllowReportWithoutValue, so it can be read on a new object
    /// without setting it first.
    /// </summary>
    [AttributeInfoPrimitive("ShowAsSimple", "", "IsValidShowAsSimple", (Conversions.ConversionType) 24, null, (WhitespaceUtils.WhitespaceRule) 3, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool ShowAsSimple
    {
      get
      {
        if (!this.m_IsValidShowAsSimple)
          throw new LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true");
        return this.m_ShowAsSimple;
      }
      set
      {
        this.CheckAttributeRestriction(10, (object) value);
        this.m_IsValidShowAsSimple = true;
        this.m_ShowAsSimple = value;
        this.NotifyPropertyChanged(nameof (ShowAsSimple));
      }
    }

    public bool IsValidShowAsSimple
    {
      get => this.m_IsValidShowAsSimple;
      set
      {
        if (value == this.m_IsValidShowAsSimple)
          return;
        // Same reset as for AllowReportWithoutValue: the value returns to false before the
        // requested flag state is applied.
        this.ShowAsSimple = Conversions.booleanFromString("false", (WhitespaceUtils.WhitespaceRule) 3);
        this.m_IsValidShowAsSimple = value;
      }
    }

    [AttributeInfoPrimitive("Unit", "", "IsValidUnit", (Conversions.ConversionType) 23, null, (WhitespaceUtils.WhitespaceRule) 1, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Unit
    {
      get
      {
        if (!this.m_IsValidUnit)
          throw new LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true");
        return this.m_Unit;
      }
      set
      {
        // Uses index 11, the position of Unit among the attributes in declaration order.
        this.CheckAttributeRestriction(11, (object) value);
        value = WhitespaceUtils.Preserve(value);
        this.m_IsValidUnit = true;
        this.m_Unit = value;
        this.NotifyPropertyChanged(nameof (Unit));
      }
    }

    public bool IsValidUnit
    {
      get => this.m_IsValidUnit;
      set
      {
        if (value == this.m_IsValidUnit)
          return;
        this.Unit = "";
        this.m_IsValidUnit = value;
      }
    }

    /// <summary>
    /// Another optional child with no flag; null marks it absent and Clone replaces a non-null one
    /// with its Clone.
    /// </summary>
    [ElementInfoSeqClsOpt("UnsetEvent", "", (XmlObjectBase.XmlElementType) 0, typeof (UnsetEventType))]
    public UnsetEventType UnsetEvent
    {
      get => this.m_UnsetEvent;
      set
      {
        if (value == null)
        {
          this.m_UnsetEvent = (UnsetEventType) null;
        }
        else
        {
          this.SetElementName((XmlObjectBase) value, "UnsetEvent");
          this.m_UnsetEvent = value;
        }
        this.NotifyPropertyChanged(nameof (UnsetEvent));
      }
    }

    [AttributeInfoPrimitive("PreselectedValue", "", "IsValidPreselectedValue", (Conversions.ConversionType) 23, null, (WhitespaceUtils.WhitespaceRule) 1, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string PreselectedValue
    {
      get
      {
        if (!this.m_IsValidPreselectedValue)
          throw new LtInvalidStateException("The Property PreselectedValue is not valid. Set PreselectedValueValid = true");
        return this.m_PreselectedValue;
      }
      set
      {
        // Index 12 is the last attribute index in this class.
        this.CheckAttributeRestriction(12, (object) value);
        value = WhitespaceUtils.Preserve(value);
        this.m_IsValidPreselectedValue = true;
        this.m_PreselectedValue = value;
        this.NotifyPropertyChanged(nameof (PreselectedValue));
      }
    }

    public bool IsValidPreselectedValue
    {
      get => this.m_IsValidPreselectedValue;
      set
      {
        if (value == this.m_IsValidPreselectedValue)
          return;
        this.PreselectedValue = "";
        this.m_IsValidPreselectedValue = value;
      }
    }

    [ElementInfoSeqClsOpt("Explanation", "", (XmlObjectBase.XmlElementType) 0, typeof (TranslatableStringType))]
    public TranslatableStringType Explanation
    {
      get => this.m_Explanation;
      set
      {
        if (value == null)
        {
          this.m_Explanation = (TranslatableStringType) null;
        }
        else
        {
          this.SetElementName((XmlObjectBase) value, "Explanation");
          this.m_Explanation = value;
        }
        this.NotifyPropertyChanged(nameof (Explanation));
      }
    }

    /// <summary>
    /// Returns the same URI as TargetNamespace; this one is public, the other protected.
    /// </summary>
    public override string Namespace => "http://www.zalrevel.com/Scenario";

    /// <summary>
    /// Returns this object itself, not a copy, so changes made through the result affect this
    /// instance.
    /// </summary>
    public override XmlObjectBase GetBase() => (XmlObjectBase) this;
  }
}
