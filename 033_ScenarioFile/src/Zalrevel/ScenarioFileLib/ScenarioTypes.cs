/*
 * Maps two elements of the scenario XML format onto objects: BoolEventType, which holds a set of
 * optional attributes and optional child elements, and ButtonsType, which holds a list of Text
 * strings. Each optional attribute is stored as a value field plus a validity flag. The getter
 * throws until the flag is set, and each setter runs the attribute restriction check, stores the
 * value, sets the flag and raises a property-change notification. Child elements are object
 * references where null means absent. Clone builds a fresh instance through the element-name
 * constructor, which runs Init, and then copies every field, cloning each child object instead of
 * sharing it.
 */
#pragma warning disable 0105
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Windows.Resources;

using LiquidTechnologies.Runtime.Net40;
using ConversionType = LiquidTechnologies.Runtime.Net40.Conversions.ConversionType;

namespace Zalrevel.ScenarioFileLib
{
#region BoolEventType
/// <summary>
/// The metadata attribute describes this class to the runtime as a sequence-group element named
/// BoolEventType in the scenario namespace; the runtime reads and writes the properties through
/// their own attribute metadata.
/// </summary>
[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.DynamicElement,"BoolEventType","http://www.zalrevel.com/Scenario",true,true,ConversionType.None,null,false)]
public class BoolEventType : Zalrevel.ScenarioFile.XmlCommonBase, IEventType, IValueEventType, IViewItemType
{
    /// <summary>
    /// Id is the only attribute with no validity flag, so it can always be read and starts as an
    /// empty string.
    /// </summary>
    protected string m_Id;
    /// <summary>
    /// Each optional attribute below has a m_IsValid flag that must be true before its value may be
    /// read; the flag, not the value, decides whether the attribute is present.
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
    /// Child element references hold null when the element is absent, and need no separate flag.
    /// </summary>
    protected KeywordsType m_Keywords;
    protected RolesType m_Roles;
    protected InstructorPropertiesType m_InstructorProperties;
    protected TranslatableStringType m_LogMessage;
    protected bool m_IsValidFilterTag;
    protected string m_FilterTag;
    protected bool m_IsValidAllowReportWithoutValue;
    protected bool m_AllowReportWithoutValue;
    protected bool m_IsValidShowAsSimple;
    protected bool m_ShowAsSimple;
    protected bool m_IsValidUnit;
    protected string m_Unit;
    protected UnsetEventType m_UnsetEvent;
    protected bool m_IsValidPreselectedValue;
    protected bool m_PreselectedValue;
    protected bool m_IsValidAutoSetTo;
    protected bool m_AutoSetTo;
    protected TranslatableStringType m_Explanation;
    /// <summary>
    /// BoolEventType CTOR (No Args)
    /// </summary>
    public BoolEventType()
    {
        this._elementName = "BoolEventType";
        Init();
    }
    /// <summary>
    /// BoolEventType CTOR
    /// </summary>
    public BoolEventType(string elementName)
    {
        this._elementName = elementName;
        Init();
    }
    /// <summary>
    /// Both constructors call Init, so a new object always starts from these defaults; Clone relies
    /// on this and then overwrites every field.
    /// </summary>
    protected override void Init()
    {
        // Each Init call writes 0 to Registration.iRegistrationIndicator, a member outside this
        // class.
        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
        m_Id = "";
        m_Alias = "";
        m_IsValidAlias = false;
        m_Lang = "";
        m_IsValidLang = false;
        m_Description = "";
        m_IsValidDescription = false;
        m_Key = 0U;
        m_IsValidKey = false;
        m_MediaFileName = "";
        m_IsValidMediaFileName = false;
        m_MediaHeight = 0U;
        m_IsValidMediaHeight = false;
        m_MediaWidth = 0U;
        m_IsValidMediaWidth = false;
        m_Keywords = null;
        m_Roles = null;
        m_InstructorProperties = null;
        m_LogMessage = null;
        m_FilterTag = "";
        m_IsValidFilterTag = false;
        // AllowReportWithoutValue and ShowAsSimple are the only attributes that start valid,
        // holding false parsed from "false" with the collapse rule. This matches the "false"
        // default in their metadata, so they can be read right after construction.
        m_AllowReportWithoutValue = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.collapse);
        m_IsValidAllowReportWithoutValue = true;
        m_ShowAsSimple = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.collapse);
        m_IsValidShowAsSimple = true;
        m_Unit = "";
        m_IsValidUnit = false;
        m_UnsetEvent = null;
        // PreselectedValue and AutoSetTo have no default in their metadata, so they start invalid;
        // reading either before it is set throws LtInvalidStateException.
        m_PreselectedValue = false;
        m_IsValidPreselectedValue = false;
        m_AutoSetTo = false;
        m_IsValidAutoSetTo = false;
        m_Explanation = null;
    }

    /// <summary>
    /// Copies value and flag fields directly, since strings, uints and bools need no deep copy.
    /// Each non-null child element is replaced by its own Clone, so edits to the copy's children
    /// never reach the source object.
    /// </summary>
    public override object Clone() 
    { 
        BoolEventType cloneObject = new BoolEventType(this._elementName);
        cloneObject.m_Id = this.m_Id;
        cloneObject.m_Alias = this.m_Alias;
        cloneObject.m_IsValidAlias = this.m_IsValidAlias;
        cloneObject.m_Lang = this.m_Lang;
        cloneObject.m_IsValidLang = this.m_IsValidLang;
        cloneObject.m_Description = this.m_Description;
        cloneObject.m_IsValidDescription = this.m_IsValidDescription;
        cloneObject.m_Key = this.m_Key;
        cloneObject.m_IsValidKey = this.m_IsValidKey;
        cloneObject.m_MediaFileName = this.m_MediaFileName;
        cloneObject.m_IsValidMediaFileName = this.m_IsValidMediaFileName;
        cloneObject.m_MediaHeight = this.m_MediaHeight;
        cloneObject.m_IsValidMediaHeight = this.m_IsValidMediaHeight;
        cloneObject.m_MediaWidth = this.m_MediaWidth;
        cloneObject.m_IsValidMediaWidth = this.m_IsValidMediaWidth;
        // The null assignment followed by a conditional Clone is repeated for every child: a
        // missing child stays missing in the copy instead of being created empty.
        cloneObject.m_Keywords = null;
        if(this.m_Keywords != null)
        {
            cloneObject.m_Keywords = (KeywordsType)this.m_Keywords.Clone();
        }
        cloneObject.m_Roles = null;
        if(this.m_Roles != null)
        {
            cloneObject.m_Roles = (RolesType)this.m_Roles.Clone();
        }
        cloneObject.m_InstructorProperties = null;
        if(this.m_InstructorProperties != null)
        {
            cloneObject.m_InstructorProperties = (InstructorPropertiesType)this.m_InstructorProperties.Clone();
        }
        cloneObject.m_LogMessage = null;
        if(this.m_LogMessage != null)
        {
            cloneObject.m_LogMessage = (TranslatableStringType)this.m_LogMessage.Clone();
        }
        cloneObject.m_FilterTag = this.m_FilterTag;
        cloneObject.m_IsValidFilterTag = this.m_IsValidFilterTag;
        cloneObject.m_AllowReportWithoutValue = this.m_AllowReportWithoutValue;
        cloneObject.m_IsValidAllowReportWithoutValue = this.m_IsValidAllowReportWithoutValue;
        cloneObject.m_ShowAsSimple = this.m_ShowAsSimple;
        cloneObject.m_IsValidShowAsSimple = this.m_IsValidShowAsSimple;
        cloneObject.m_Unit = this.m_Unit;
        cloneObject.m_IsValidUnit = this.m_IsValidUnit;
        cloneObject.m_UnsetEvent = null;
        if(this.m_UnsetEvent != null)
        {
            cloneObject.m_UnsetEvent = (UnsetEventType)this.m_UnsetEvent.Clone();
        }
        cloneObject.m_PreselectedValue = this.m_PreselectedValue;
        cloneObject.m_IsValidPreselectedValue = this.m_IsValidPreselectedValue;
        cloneObject.m_AutoSetTo = this.m_AutoSetTo;
        cloneObject.m_IsValidAutoSetTo = this.m_IsValidAutoSetTo;
        cloneObject.m_Explanation = null;
        if(this.m_Explanation != null)
        {
            cloneObject.m_Explanation = (TranslatableStringType)this.m_Explanation.Clone();
        }
        return cloneObject; 
    }
    protected override string TargetNamespace
    {
        get { return "http://www.zalrevel.com/Scenario"; }
    }

    /// <summary>
    /// Unlike the other attributes, Id's metadata carries the schema namespace and names no
    /// validity property.
    /// </summary>
    [AttributeInfoPrimitive("Id","http://www.zalrevel.com/Scenario",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.preserve,null,"","-1","-1","","","","","-1","-1","-1")]
    public string Id
    {
        get { return m_Id; }
        set
        {
            // Here whitespace handling runs before CheckAttributeRestriction with index 0. The
            // other string setters run the check first and then apply Preserve.
            value = WhitespaceUtils.Preserve( value);
            CheckAttributeRestriction( 0,value);
            m_Id = value;
            NotifyPropertyChanged("Id");
        }
    }

    /// <summary>
    /// The first number passed to CheckAttributeRestriction is the attribute's position among this
    /// class's attributes, counting Id as 0, then Alias 1, and so on through AutoSetTo 13. Adding
    /// or reordering attributes means keeping these indexes in step.
    /// </summary>
    [AttributeInfoPrimitive("Alias","","IsValidAlias",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.preserve,null,"","-1","-1","","","","","-1","-1","-1")]
    public string Alias
    {
        // Reading Alias while m_IsValidAlias is false throws LtInvalidStateException rather than
        // returning the stored empty string, so callers should test IsValidAlias first.
        get{ if (m_IsValidAlias == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true"); } return m_Alias; }
        set { CheckAttributeRestriction(1, value);
        value = WhitespaceUtils.Preserve(value);
        // Assigning any value, including an empty string, marks the attribute present.
        m_IsValidAlias = true; m_Alias =value; 
        NotifyPropertyChanged("Alias"); }
    }
    public bool IsValidAlias
    { get { return m_IsValidAlias; }
        // Toggling the flag always clears the value. Setting true on an absent Alias runs the
        // Alias setter with "" (which sets the flag true) and then stores true, giving a present,
        // empty Alias. Setting false stores "" and then false. Setting the flag to its current
        // value changes nothing and keeps the existing text.
        set { if (value != m_IsValidAlias) { Alias = ""; m_IsValidAlias = value; } } }

    [AttributeInfoPrimitive("Lang","","IsValidLang",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.preserve,null,"","-1","-1","","","","","-1","-1","-1")]
    public string Lang
    {
        get{ if (m_IsValidLang == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Lang is not valid. Set LangValid = true"); } return m_Lang; }
        set { CheckAttributeRestriction(2, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidLang = true; m_Lang =value; 
        NotifyPropertyChanged("Lang"); }
    }
    public bool IsValidLang
    { get { return m_IsValidLang; }
        set { if (value != m_IsValidLang) { Lang = ""; m_IsValidLang = value; } } }

    [AttributeInfoPrimitive("Description","","IsValidDescription",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.preserve,null,"","-1","-1","","","","","-1","-1","-1")]
    public string Description
    {
        get{ if (m_IsValidDescription == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Description is not valid. Set DescriptionValid = true"); } return m_Description; }
        set { CheckAttributeRestriction(3, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidDescription = true; m_Description =value; 
        NotifyPropertyChanged("Description"); }
    }
    public bool IsValidDescription
    { get { return m_IsValidDescription; }
        set { if (value != m_IsValidDescription) { Description = ""; m_IsValidDescription = value; } } }

    /// <summary>
    /// Key, MediaHeight and MediaWidth are unsigned ints using the collapse whitespace rule, so
    /// they can never hold a negative value.
    /// </summary>
    [AttributeInfoPrimitive("Key","","IsValidKey",ConversionType.UnsignedInt,null,WhitespaceUtils.WhitespaceRule.collapse,null,"","-1","-1","","","","","-1","-1","-1")]
    public uint Key
    {
        get{ if (m_IsValidKey == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Key is not valid. Set KeyValid = true"); } return m_Key; }
        // Numeric setters run no whitespace step, because the value is already a uint when it
        // arrives here.
        set { CheckAttributeRestriction(4, value);m_IsValidKey = true; m_Key =value; 
        NotifyPropertyChanged("Key"); }
    }
    public bool IsValidKey
    { get { return m_IsValidKey; }
        // Turning IsValidKey on or off resets Key to 0. For example, an object with Key 42 that
        // has IsValidKey set to false and then true reads back as 0, not 42.
        set { if (value != m_IsValidKey) { Key = 0; m_IsValidKey = value; } } }

    [AttributeInfoPrimitive("MediaFileName","","IsValidMediaFileName",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.preserve,null,"","-1","-1","","","","","-1","-1","-1")]
    public string MediaFileName
    {
        get{ if (m_IsValidMediaFileName == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaFileName is not valid. Set MediaFileNameValid = true"); } return m_MediaFileName; }
        set { CheckAttributeRestriction(5, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidMediaFileName = true; m_MediaFileName =value; 
        NotifyPropertyChanged("MediaFileName"); }
    }
    public bool IsValidMediaFileName
    { get { return m_IsValidMediaFileName; }
        set { if (value != m_IsValidMediaFileName) { MediaFileName = ""; m_IsValidMediaFileName = value; } } }

    [AttributeInfoPrimitive("MediaHeight","","IsValidMediaHeight",ConversionType.UnsignedInt,null,WhitespaceUtils.WhitespaceRule.collapse,null,"","-1","-1","","","","","-1","-1","-1")]
    public uint MediaHeight
    {
        get{ if (m_IsValidMediaHeight == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaHeight is not valid. Set MediaHeightValid = true"); } return m_MediaHeight; }
        set { CheckAttributeRestriction(6, value);m_IsValidMediaHeight = true; m_MediaHeight =value; 
        NotifyPropertyChanged("MediaHeight"); }
    }
    public bool IsValidMediaHeight
    { get { return m_IsValidMediaHeight; }
        set { if (value != m_IsValidMediaHeight) { MediaHeight = 0; m_IsValidMediaHeight = value; } } }

    [AttributeInfoPrimitive("MediaWidth","","IsValidMediaWidth",ConversionType.UnsignedInt,null,WhitespaceUtils.WhitespaceRule.collapse,null,"","-1","-1","","","","","-1","-1","-1")]
    public uint MediaWidth
    {
        get{ if (m_IsValidMediaWidth == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property MediaWidth is not valid. Set MediaWidthValid = true"); } return m_MediaWidth; }
        set { CheckAttributeRestriction(7, value);m_IsValidMediaWidth = true; m_MediaWidth =value; 
        NotifyPropertyChanged("MediaWidth"); }
    }
    public bool IsValidMediaWidth
    { get { return m_IsValidMediaWidth; }
        set { if (value != m_IsValidMediaWidth) { MediaWidth = 0; m_IsValidMediaWidth = value; } } }
    /// <summary>
    /// Keywords is an optional child element, and assigning null removes it.
    /// </summary>
    [ElementInfoSeqClsOpt("Keywords","",XmlObjectBase.XmlElementType.DynamicElement,typeof(KeywordsType))]
    public KeywordsType Keywords
    {
        get { return m_Keywords; }
        set
        {
            if(value == null)
            {
               m_Keywords = null;
            }
            else
            {
                // The incoming object is passed to SetElementName with the name "Keywords" before
                // it is stored, so it is tagged with this element's name whatever name it was
                // built with. The same pattern applies to every child property below.
                SetElementName( value, "Keywords" );
                m_Keywords = value;
            }
            // The notification is raised on both branches, so clearing a child is reported just
            // like setting one.
            NotifyPropertyChanged("Keywords");
        }
    }
    [ElementInfoSeqClsOpt("Roles","",XmlObjectBase.XmlElementType.DynamicElement,typeof(RolesType))]
    public RolesType Roles
    {
        get { return m_Roles; }
        set
        {
            if(value == null)
            {
               m_Roles = null;
            }
            else
            {
                SetElementName( value, "Roles" );
                m_Roles = value;
            }
            NotifyPropertyChanged("Roles");
        }
    }
    [ElementInfoSeqClsOpt("InstructorProperties","",XmlObjectBase.XmlElementType.DynamicElement,typeof(InstructorPropertiesType))]
    public InstructorPropertiesType InstructorProperties
    {
        get { return m_InstructorProperties; }
        set
        {
            if(value == null)
            {
               m_InstructorProperties = null;
            }
            else
            {
                SetElementName( value, "InstructorProperties" );
                m_InstructorProperties = value;
            }
            NotifyPropertyChanged("InstructorProperties");
        }
    }
    /// <summary>
    /// LogMessage and Explanation share the TranslatableStringType class. Each is tagged with its
    /// own element name when assigned, so one object assigned to both would carry the name of the
    /// last assignment.
    /// </summary>
    [ElementInfoSeqClsOpt("LogMessage","",XmlObjectBase.XmlElementType.DynamicElement,typeof(TranslatableStringType))]
    public TranslatableStringType LogMessage
    {
        get { return m_LogMessage; }
        set
        {
            if(value == null)
            {
               m_LogMessage = null;
            }
            else
            {
                SetElementName( value, "LogMessage" );
                m_LogMessage = value;
            }
            NotifyPropertyChanged("LogMessage");
        }
    }

    [AttributeInfoPrimitive("FilterTag","","IsValidFilterTag",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.preserve,null,"","-1","-1","","","","","-1","-1","-1")]
    public string FilterTag
    {
        get{ if (m_IsValidFilterTag == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property FilterTag is not valid. Set FilterTagValid = true"); } return m_FilterTag; }
        set { CheckAttributeRestriction(8, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidFilterTag = true; m_FilterTag =value; 
        NotifyPropertyChanged("FilterTag"); }
    }
    public bool IsValidFilterTag
    { get { return m_IsValidFilterTag; }
        set { if (value != m_IsValidFilterTag) { FilterTag = ""; m_IsValidFilterTag = value; } } }

    /// <summary>
    /// This metadata records "false" as the attribute's default, matching the value Init gives it.
    /// </summary>
    [AttributeInfoPrimitive("AllowReportWithoutValue","","IsValidAllowReportWithoutValue",ConversionType.Boolean,null,WhitespaceUtils.WhitespaceRule.collapse,"false","","-1","-1","","","","","-1","-1","-1")]
    public bool AllowReportWithoutValue
    {
        get{ if (m_IsValidAllowReportWithoutValue == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property AllowReportWithoutValue is not valid. Set AllowReportWithoutValueValid = true"); } return m_AllowReportWithoutValue; }
        set { CheckAttributeRestriction(9, value);m_IsValidAllowReportWithoutValue = true; m_AllowReportWithoutValue =value; 
        NotifyPropertyChanged("AllowReportWithoutValue"); }
    }
    public bool IsValidAllowReportWithoutValue
    { get { return m_IsValidAllowReportWithoutValue; }
        // Toggling this flag resets the value to false parsed from "false" rather than to an empty
        // value. Switching it off and back on therefore leaves a valid attribute holding false.
        set { if (value != m_IsValidAllowReportWithoutValue) { AllowReportWithoutValue = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.collapse); m_IsValidAllowReportWithoutValue = value; } } }

    [AttributeInfoPrimitive("ShowAsSimple","","IsValidShowAsSimple",ConversionType.Boolean,null,WhitespaceUtils.WhitespaceRule.collapse,"false","","-1","-1","","","","","-1","-1","-1")]
    public bool ShowAsSimple
    {
        get{ if (m_IsValidShowAsSimple == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property ShowAsSimple is not valid. Set ShowAsSimpleValid = true"); } return m_ShowAsSimple; }
        set { CheckAttributeRestriction(10, value);m_IsValidShowAsSimple = true; m_ShowAsSimple =value; 
        NotifyPropertyChanged("ShowAsSimple"); }
    }
    public bool IsValidShowAsSimple
    { get { return m_IsValidShowAsSimple; }
        // Toggling works the same way as for AllowReportWithoutValue: any change of flag resets
        // ShowAsSimple to false.
        set { if (value != m_IsValidShowAsSimple) { ShowAsSimple = Conversions.booleanFromString("false",WhitespaceUtils.WhitespaceRule.collapse); m_IsValidShowAsSimple = value; } } }

    [AttributeInfoPrimitive("Unit","","IsValidUnit",ConversionType.String,null,WhitespaceUtils.WhitespaceRule.preserve,null,"","-1","-1","","","","","-1","-1","-1")]
    public string Unit
    {
        get{ if (m_IsValidUnit == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property Unit is not valid. Set UnitValid = true"); } return m_Unit; }
        set { CheckAttributeRestriction(11, value);
        value = WhitespaceUtils.Preserve(value);
        m_IsValidUnit = true; m_Unit =value; 
        NotifyPropertyChanged("Unit"); }
    }
    public bool IsValidUnit
    { get { return m_IsValidUnit; }
        set { if (value != m_IsValidUnit) { Unit = ""; m_IsValidUnit = value; } } }
    /// <summary>
    /// UnsetEvent follows the same null-means-absent rule and is deep-copied by Clone.
    /// </summary>
    [ElementInfoSeqClsOpt("UnsetEvent","",XmlObjectBase.XmlElementType.DynamicElement,typeof(UnsetEventType))]
    public UnsetEventType UnsetEvent
    {
        get { return m_UnsetEvent; }
        set
        {
            if(value == null)
            {
               m_UnsetEvent = null;
            }
            else
            {
                SetElementName( value, "UnsetEvent" );
                m_UnsetEvent = value;
            }
            NotifyPropertyChanged("UnsetEvent");
        }
    }

    /// <summary>
    /// PreselectedValue's metadata has no default, unlike the two boolean attributes above, which
    /// is why Init leaves it invalid.
    /// </summary>
    [AttributeInfoPrimitive("PreselectedValue","","IsValidPreselectedValue",ConversionType.Boolean,null,WhitespaceUtils.WhitespaceRule.collapse,null,"","-1","-1","","","","","-1","-1","-1")]
    public bool PreselectedValue
    {
        get{ if (m_IsValidPreselectedValue == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property PreselectedValue is not valid. Set PreselectedValueValid = true"); } return m_PreselectedValue; }
        set { CheckAttributeRestriction(12, value);m_IsValidPreselectedValue = true; m_PreselectedValue =value; 
        NotifyPropertyChanged("PreselectedValue"); }
    }
    public bool IsValidPreselectedValue
    { get { return m_IsValidPreselectedValue; }
        // Toggling resets to a plain false literal; setting the flag true therefore yields a
        // present attribute holding false.
        set { if (value != m_IsValidPreselectedValue) { PreselectedValue = false; m_IsValidPreselectedValue = value; } } }

    [AttributeInfoPrimitive("AutoSetTo","","IsValidAutoSetTo",ConversionType.Boolean,null,WhitespaceUtils.WhitespaceRule.collapse,null,"","-1","-1","","","","","-1","-1","-1")]
    public bool AutoSetTo
    {
        get{ if (m_IsValidAutoSetTo == false) { throw new LiquidTechnologies.Runtime.Net40.LtInvalidStateException("The Property AutoSetTo is not valid. Set AutoSetToValid = true"); } return m_AutoSetTo; }
        set { CheckAttributeRestriction(13, value);m_IsValidAutoSetTo = true; m_AutoSetTo =value; 
        NotifyPropertyChanged("AutoSetTo"); }
    }
    public bool IsValidAutoSetTo
    { get { return m_IsValidAutoSetTo; }
        // Same reset rule as PreselectedValue, so enabling AutoSetTo through its flag gives false
        // until a value is assigned.
        set { if (value != m_IsValidAutoSetTo) { AutoSetTo = false; m_IsValidAutoSetTo = value; } } }
    /// <summary>
    /// Explanation is the last child and is the last field Clone copies; a new child property needs
    /// lines in Init, Clone and here.
    /// </summary>
    [ElementInfoSeqClsOpt("Explanation","",XmlObjectBase.XmlElementType.DynamicElement,typeof(TranslatableStringType))]
    public TranslatableStringType Explanation
    {
        get { return m_Explanation; }
        set
        {
            if(value == null)
            {
               m_Explanation = null;
            }
            else
            {
                SetElementName( value, "Explanation" );
                m_Explanation = value;
            }
            NotifyPropertyChanged("Explanation");
        }
    }

/// <summary>
/// Namespace returns the same string as TargetNamespace, so both must change together if the schema
/// namespace changes.
/// </summary>
public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
/// <summary>
/// Returns the object itself as its XmlObjectBase view.
/// </summary>
public override XmlObjectBase GetBase()
{
    return this;
}
} // End of  BoolEventType
#endregion BoolEventType (class)

#region ButtonsType
/// <summary>
/// ButtonsType is a sequence-group element whose only content is the repeated Text child.
/// </summary>
[XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.DynamicElement,"ButtonsType","http://www.zalrevel.com/Scenario",true,false,ConversionType.None,null,false)]
public class ButtonsType : Zalrevel.ScenarioFile.XmlCommonBase
{
    /// <summary>
    /// The collection holds the text of each Text element in document order, as plain strings.
    /// </summary>
    protected Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> m_TextCol;
    /// <summary>
    /// ButtonsType CTOR (No Args)
    /// </summary>
    public ButtonsType()
    {
        this._elementName = "ButtonsType";
        Init();
    }
    /// <summary>
    /// ButtonsType CTOR
    /// </summary>
    public ButtonsType(string elementName)
    {
        this._elementName = elementName;
        Init();
    }
    protected override void Init()
    {
        Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0;
        // The collection is created fresh in every Init, so each instance, including a clone, owns
        // a separate list. The element name "Text", string conversion, the occurrence arguments 1
        // and -1 and the preserve rule are fixed here rather than in attributes on the property.
        m_TextCol =  new Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string>("Text","",ConversionType.String,1,-1,null, WhitespaceUtils.WhitespaceRule.preserve,new PrimitiveRestrictions("","-1","-1","","","","","-1","-1","-1"));
    }

    public override object Clone() 
    { 
        ButtonsType cloneObject = new ButtonsType(this._elementName);
        // Each string is added to the clone's own new collection, so adding or removing Text
        // entries on the copy leaves the source list untouched.
        foreach(string oLocal in this.m_TextCol)
            cloneObject.m_TextCol.Add(oLocal);
        return cloneObject; 
    }
    protected override string TargetNamespace
    {
        get { return "http://www.zalrevel.com/Scenario"; }
    }
    /// <summary>
    /// The property has no setter, so callers change buttons by editing this collection in place
    /// rather than by replacing it.
    /// </summary>
    [ElementInfoSeqPrimCol("Text","")]
    public Zalrevel.ScenarioFile.XmlSimpleTypeCollection<string> TextCol
    {
        get {
                return m_TextCol; }
    }


/// <summary>
/// Namespace repeats the TargetNamespace string and must match it.
/// </summary>
public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
/// <summary>
/// Returns the object itself, as BoolEventType's GetBase does.
/// </summary>
public override XmlObjectBase GetBase()
{
    return this;
}
} // End of  ButtonsType
#endregion ButtonsType (class)
} // End of namespace
#pragma warning restore 1591
#pragma warning restore 0105
