/*
 * Holds one drug's description as an XML-bound object: an identifier, three flags, an action
 * value, a display name, a series of per-route variable name strings, a category and an optional
 * gramPrMol child of type UnitValueType. Both constructors record the element name and then call
 * Init, which puts every field at its default and clears the shared
 * Registration.iRegistrationIndicator. Property setters normalize and check the value where they
 * need to, store it, and raise a change notification under the property name. Clone instead copies
 * fields directly and deep-copies only the child object. The attribute on each property gives the
 * XML element name and conversion rule that the LiquidTechnologies runtime uses for that member.
 */
using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.DrugFileLib
{
 /// <summary>
 /// This is the base class for elements and collections of type "DrugInfoType" defined in "DrugFile.xsd"
 /// Look into that file for the documentation of "DrugInfoType"
 /// </summary>
 [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.Element, "DrugInfoType", "http://www.zalrevel.com/DrugFile", true, false, Conversions.ConversionType.None, null, false)]
 public class DrugInfoType : Zalrevel.DrugFile.XmlCommonBase
 {
   #region Local Members
    /// <summary>
    /// The DrugId setter, like those of ActionEnum and Category, stores the value and notifies
    /// without running a restriction check.
    /// </summary>
    protected Enumerations.DrugEnum m_DrugId;
    /// <summary>
    /// Init sets this to true, while InDemo and InEdition start as false.
    /// </summary>
    protected Boolean m_ConvertVolumeToAmount;
    protected Boolean m_InDemo;
    protected Boolean m_InEdition;
    protected Enumerations.ActionEnum m_ActionEnum;
    protected String m_DisplayName;
    /// <summary>
    /// Each Variable string starts empty and is set through an identical setter that differs only
    /// in its element name and restriction index.
    /// </summary>
    protected String m_VariableBase;
    protected String m_VariableBolusName;
    protected String m_VariableBolusLargeName;
    protected String m_VariableBolusIMName;
    protected String m_VariableRectalName;
    protected String m_VariableEndotrachealName;
    protected String m_VariableSubcutaneousName;
    protected String m_VariableOralName;
    protected String m_VariableGastricTubeName;
    protected String m_VariableNebulizedName;
    protected String m_VariableSprayName;
    protected String m_VariableInfusionName;
    protected String m_VariableConcentration;
    protected String m_VariableConcentrationNebulizer;
    protected String m_VariableDermalName;
    protected Enumerations.DrugCategoryEnum m_Category;
    /// <summary>
    /// An optional child where null means the gramPrMol element is absent; it is the only member
    /// that Clone copies deeply.
    /// </summary>
    protected UnitValueType m_GramPrMol;
  #endregion
  #region Constructors
    /// <summary> 
    /// Constructor for the DrugInfoType.
    /// </summary>
    public DrugInfoType()
    {
      // Without an explicit name, the instance uses the type name as its element name.
      _elementName = "DrugInfoType";
      Init();
    } 
   
    //This Constructor is really only for internal use but has been left public for access from possible derived classes.
    /// <summary> 
    /// Constructor for the DrugInfoType.
    /// </summary>
    public DrugInfoType(String elementName)
    {
      // Lets the same type appear under another element name; Clone calls this overload with
      // _elementName so the copy keeps the original's name.
      _elementName = elementName;
      Init();
    }
  #endregion
  #region Initialization
    /// <summary>
    /// Both constructors rely on this reset, so a field added without a line here keeps the CLR
    /// default (null for a string) instead of the intended default.
    /// </summary>
    protected override void Init()
    {
      // Writes the shared static Registration.iRegistrationIndicator on every construction, so
      // creating any instance changes that value for all code that reads it.
      Zalrevel.DrugFile.Registration.iRegistrationIndicator = 0;
      m_DrugId = Enumerations.DrugEnum.ACETYLSALICYLIC;
      // The boolean defaults are parsed from their text with whitespace collapsed, giving true
      // here and false for the next two fields.
      m_ConvertVolumeToAmount =  Conversions.booleanFromString("true",  WhitespaceUtils.WhitespaceRule.collapse);
      m_InDemo =  Conversions.booleanFromString("false",  WhitespaceUtils.WhitespaceRule.collapse);
      m_InEdition =  Conversions.booleanFromString("false",  WhitespaceUtils.WhitespaceRule.collapse);
      // ActionEnum starts at MAGICALGROUPSTART and DrugId at ACETYLSALICYLIC, and they keep these
      // values until a setter assigns others.
      m_ActionEnum = Enumerations.ActionEnum.MAGICALGROUPSTART;
      m_DisplayName = "";
      m_VariableBase = "";
      m_VariableBolusName = "";
      m_VariableBolusLargeName = "";
      m_VariableBolusIMName = "";
      m_VariableRectalName = "";
      m_VariableEndotrachealName = "";
      m_VariableSubcutaneousName = "";
      m_VariableOralName = "";
      m_VariableGastricTubeName = "";
      m_VariableNebulizedName = "";
      m_VariableSprayName = "";
      m_VariableInfusionName = "";
      m_VariableConcentration = "";
      m_VariableConcentrationNebulizer = "";
      m_VariableDermalName = "";
      m_Category = Enumerations.DrugCategoryEnum.UNINITIALIZED;
      // The optional child starts absent, so code reading GramPrMol has to handle null.
      m_GramPrMol = null;
    }

    /// <summary>
    /// Copies the values of this into a new instance of DrugInfoType.
    /// </summary>
    /// <returns> An Object that can be cast to DrugInfoType </returns>
    public override object Clone()
    {
      // Built through the name-taking constructor so the copy keeps this instance's element name;
      // Init runs there first, and its defaults are then overwritten field by field.
      DrugInfoType loc_temp = new DrugInfoType(_elementName);
      // Fields are assigned directly, bypassing the setters, so cloning raises no change
      // notifications and runs no restriction checks.
      loc_temp.m_DrugId = this.m_DrugId;
      loc_temp.m_ConvertVolumeToAmount = this.m_ConvertVolumeToAmount;
      loc_temp.m_InDemo = this.m_InDemo;
      loc_temp.m_InEdition = this.m_InEdition;
      loc_temp.m_ActionEnum = this.m_ActionEnum;
      // String fields share references with the original, which cannot link the two objects
      // because .NET strings are immutable.
      loc_temp.m_DisplayName = this.m_DisplayName;
      loc_temp.m_VariableBase = this.m_VariableBase;
      loc_temp.m_VariableBolusName = this.m_VariableBolusName;
      loc_temp.m_VariableBolusLargeName = this.m_VariableBolusLargeName;
      loc_temp.m_VariableBolusIMName = this.m_VariableBolusIMName;
      loc_temp.m_VariableRectalName = this.m_VariableRectalName;
      loc_temp.m_VariableEndotrachealName = this.m_VariableEndotrachealName;
      loc_temp.m_VariableSubcutaneousName = this.m_VariableSubcutaneousName;
      loc_temp.m_VariableOralName = this.m_VariableOralName;
      loc_temp.m_VariableGastricTubeName = this.m_VariableGastricTubeName;
      loc_temp.m_VariableNebulizedName = this.m_VariableNebulizedName;
      loc_temp.m_VariableSprayName = this.m_VariableSprayName;
      loc_temp.m_VariableInfusionName = this.m_VariableInfusionName;
      loc_temp.m_VariableConcentration = this.m_VariableConcentration;
      loc_temp.m_VariableConcentrationNebulizer = this.m_VariableConcentrationNebulizer;
      loc_temp.m_VariableDermalName = this.m_VariableDermalName;
      loc_temp.m_Category = this.m_Category;
      // Set to null first and replaced by a deep copy only when the original has a child, so the
      // clone never shares a UnitValueType instance with the original.
      loc_temp.m_GramPrMol = null;
      if (this.m_GramPrMol != null)
      {
        loc_temp.m_GramPrMol = (UnitValueType)m_GramPrMol.Clone();
      }
      return loc_temp;
    }
  #endregion

  #region Accessors
    /// <summary>
    /// Returns the same namespace string as the public Namespace property.
    /// </summary>
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/DrugFile"; } }
    /// <summary>
    /// The attribute names the Enumerations conversion methods as strings, so renaming
    /// DrugEnumFromString or DrugEnumToString also requires updating this text.
    /// </summary>
    [ElementInfoSeqEnumMndAttribute("DrugId", "", null ,typeof(Enumerations), "DrugEnumFromString", "DrugEnumToString")]
    public  Enumerations.DrugEnum DrugId 
    { 
      get 
      { 
        return m_DrugId;
      } 
      set
      {
        m_DrugId = value;
 NotifyPropertyChanged("DrugId");
      }
    }

    /// <summary>
    /// The XML element name starts in lower case while the property is ConvertVolumeToAmount, so
    /// the XML name differs from the name passed to NotifyPropertyChanged.
    /// </summary>
    [ElementInfoSeqPrimMndAttribute("convertVolumeToAmount", "", null,   Conversions.ConversionType.boolean, null, WhitespaceUtils.WhitespaceRule.collapse, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  Boolean  ConvertVolumeToAmount 
    { 
      get 
      { 
        return m_ConvertVolumeToAmount;
      } 
      set
      {
        // The first argument matches this member's position among the attribute-tagged members:
        // DrugId is 0, convertVolumeToAmount 1, InDemo 2, InEdition 3, ActionEnum 4, DisplayName
        // 5, and so on up to VariableDermalName at 20. Every setter here follows that numbering,
        // so inserting or reordering members means renumbering these calls.
        base.CheckElementRestriction(1, value);
        m_ConvertVolumeToAmount = value;
 NotifyPropertyChanged("ConvertVolumeToAmount");
      }
    }

    [ElementInfoSeqPrimMndAttribute("InDemo", "", null,   Conversions.ConversionType.boolean, null, WhitespaceUtils.WhitespaceRule.collapse, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  Boolean  InDemo 
    { 
      get 
      { 
        return m_InDemo;
      } 
      set
      {
        base.CheckElementRestriction(2, value);
        m_InDemo = value;
 NotifyPropertyChanged("InDemo");
      }
    }

    [ElementInfoSeqPrimMndAttribute("InEdition", "", null,   Conversions.ConversionType.boolean, null, WhitespaceUtils.WhitespaceRule.collapse, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  Boolean  InEdition 
    { 
      get 
      { 
        return m_InEdition;
      } 
      set
      {
        base.CheckElementRestriction(3, value);
        m_InEdition = value;
 NotifyPropertyChanged("InEdition");
      }
    }

    /// <summary>
    /// Like DrugId and Category, this setter stores the value and notifies without a restriction
    /// check, which is why index 4 appears in no call.
    /// </summary>
    [ElementInfoSeqEnumMndAttribute("ActionEnum", "", null ,typeof(Enumerations), "ActionEnumFromString", "ActionEnumToString")]
    public  Enumerations.ActionEnum ActionEnum 
    { 
      get 
      { 
        return m_ActionEnum;
      } 
      set
      {
        m_ActionEnum = value;
 NotifyPropertyChanged("ActionEnum");
      }
    }

    /// <summary>
    /// String members use the preserve whitespace rule, unlike the collapse rule on the boolean
    /// members, so leading, trailing and repeated spaces are kept.
    /// </summary>
    [ElementInfoSeqPrimMndAttribute("DisplayName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  DisplayName 
    { 
      get 
      { 
        return m_DisplayName;
      } 
      set
      {
        // Normalizing runs before the check, so the restriction sees exactly the text that gets
        // stored.
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(5, value);
        m_DisplayName = value;
 // The notification fires after the field is assigned, so a handler that reads DisplayName sees
 // the new value.
 NotifyPropertyChanged("DisplayName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableBase", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableBase 
    { 
      get 
      { 
        return m_VariableBase;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        // Follows the same preserve, check, store and notify order as DisplayName, with index 6.
        base.CheckElementRestriction(6, value);
        m_VariableBase = value;
 NotifyPropertyChanged("VariableBase");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableBolusName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableBolusName 
    { 
      get 
      { 
        return m_VariableBolusName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(7, value);
        m_VariableBolusName = value;
 NotifyPropertyChanged("VariableBolusName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableBolusLargeName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableBolusLargeName 
    { 
      get 
      { 
        return m_VariableBolusLargeName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(8, value);
        m_VariableBolusLargeName = value;
 NotifyPropertyChanged("VariableBolusLargeName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableBolusIMName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableBolusIMName 
    { 
      get 
      { 
        return m_VariableBolusIMName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(9, value);
        m_VariableBolusIMName = value;
 NotifyPropertyChanged("VariableBolusIMName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableRectalName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableRectalName 
    { 
      get 
      { 
        return m_VariableRectalName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(10, value);
        m_VariableRectalName = value;
 NotifyPropertyChanged("VariableRectalName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableEndotrachealName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableEndotrachealName 
    { 
      get 
      { 
        return m_VariableEndotrachealName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(11, value);
        m_VariableEndotrachealName = value;
 NotifyPropertyChanged("VariableEndotrachealName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableSubcutaneousName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableSubcutaneousName 
    { 
      get 
      { 
        return m_VariableSubcutaneousName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(12, value);
        m_VariableSubcutaneousName = value;
 NotifyPropertyChanged("VariableSubcutaneousName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableOralName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableOralName 
    { 
      get 
      { 
        return m_VariableOralName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(13, value);
        m_VariableOralName = value;
 NotifyPropertyChanged("VariableOralName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableGastricTubeName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableGastricTubeName 
    { 
      get 
      { 
        return m_VariableGastricTubeName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(14, value);
        m_VariableGastricTubeName = value;
 NotifyPropertyChanged("VariableGastricTubeName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableNebulizedName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableNebulizedName 
    { 
      get 
      { 
        return m_VariableNebulizedName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(15, value);
        m_VariableNebulizedName = value;
 NotifyPropertyChanged("VariableNebulizedName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableSprayName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableSprayName 
    { 
      get 
      { 
        return m_VariableSprayName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(16, value);
        m_VariableSprayName = value;
 NotifyPropertyChanged("VariableSprayName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableInfusionName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableInfusionName 
    { 
      get 
      { 
        return m_VariableInfusionName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(17, value);
        m_VariableInfusionName = value;
 NotifyPropertyChanged("VariableInfusionName");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableConcentration", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableConcentration 
    { 
      get 
      { 
        return m_VariableConcentration;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(18, value);
        m_VariableConcentration = value;
 NotifyPropertyChanged("VariableConcentration");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableConcentrationNebulizer", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableConcentrationNebulizer 
    { 
      get 
      { 
        return m_VariableConcentrationNebulizer;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        base.CheckElementRestriction(19, value);
        m_VariableConcentrationNebulizer = value;
 NotifyPropertyChanged("VariableConcentrationNebulizer");
      }
    }

    [ElementInfoSeqPrimMndAttribute("VariableDermalName", "", null,   Conversions.ConversionType.@string, null, WhitespaceUtils.WhitespaceRule.preserve, "", "-1","-1","", "", "","","-1","-1", "-1")]
    public  String  VariableDermalName 
    { 
      get 
      { 
        return m_VariableDermalName;
      } 
      set
      {
        value = WhitespaceUtils.Preserve(value);
        // VariableDermalName is the last checked member, at index 20; Category and gramPrMol
        // follow it in the sequence but their setters pass no index.
        base.CheckElementRestriction(20, value);
        m_VariableDermalName = value;
 NotifyPropertyChanged("VariableDermalName");
      }
    }

    /// <summary>
    /// Its converters are named by the strings DrugCategoryEnumFromString and
    /// DrugCategoryEnumToString on Enumerations, which must match those methods.
    /// </summary>
    [ElementInfoSeqEnumMndAttribute("Category", "", null ,typeof(Enumerations), "DrugCategoryEnumFromString", "DrugCategoryEnumToString")]
    public  Enumerations.DrugCategoryEnum Category 
    { 
      get 
      { 
        return m_Category;
      } 
      set
      {
        m_Category = value;
 NotifyPropertyChanged("Category");
      }
    }
    /// <summary>
    /// Assigning null removes the child; any other value is first given the element name gramPrMol
    /// through SetElementName, whatever name it was built with. The object is stored by reference,
    /// not cloned, so later changes made through the caller's reference show up here. The
    /// notification fires in both cases, even when the value is unchanged.
    /// </summary>
    [ElementInfoSeqClsOptAttribute("gramPrMol", "", XmlObjectBase.XmlElementType.Element, typeof(UnitValueType))]
    public UnitValueType GramPrMol { set { if (value == null) m_GramPrMol = null; else { SetElementName(value, "gramPrMol"); m_GramPrMol = value; } NotifyPropertyChanged("GramPrMol"); } get { return m_GramPrMol; } }

    /// <summary>
    /// Returns the same namespace string as TargetNamespace.
    /// </summary>
    public override string Namespace { get { return "http://www.zalrevel.com/DrugFile"; } }

    /// <summary>
    /// Returns this instance itself, cast to the runtime base type; no copy is made.
    /// </summary>
    public override XmlObjectBase GetBase() { return (XmlObjectBase)this; }
    #endregion
   #region Private Members

   #endregion

  } // class DrugInfoType

} // namespace Zalrevel.DrugFileLib
