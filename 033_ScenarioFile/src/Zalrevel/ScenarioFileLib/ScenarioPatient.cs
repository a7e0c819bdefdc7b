/*
 * Holds one patient record of a scenario as an object that maps to the ScenarioPatient XML
 * element, with six boolean attributes and twelve child elements in a fixed order. The
 * LiquidTechnologies runtime reads the XmlObjectInfo, AttributeInfo and ElementInfo metadata on
 * the class and its properties to serialise and parse it. Init sets every default and is run by
 * both constructors, and Clone copies field by field on top of those defaults. Optional values
 * carry a paired validity flag: their getters throw while the flag is false, and any setter sets
 * it to true. Every setter raises a property-changed notification after storing.
 */
using System; using System.IO; using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LiquidTechnologies.Runtime.Net40;
namespace Zalrevel.ScenarioFileLib {
  /// <summary>
  /// The element name and namespace here are the same as those returned by _elementName in the
  /// default constructor and by TargetNamespace and Namespace below, so a change must be made in
  /// all places.
  /// </summary>
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ScenarioPatient", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
  public class ScenarioPatient : Zalrevel.ScenarioFile.XmlCommonBase {
    public ScenarioPatient() { _elementName="ScenarioPatient"; Init(); }
    /// <summary>
    /// Lets the same content type be emitted under another element name, which Clone uses to keep
    /// the copy's name.
    /// </summary>
    public ScenarioPatient(string elementName) { _elementName = elementName; Init(); }
    /// <summary>
    /// Also resets the shared static Registration.iRegistrationIndicator to 0 on every
    /// construction. The six Show flags start as true and valid, so they are readable at once. Each
    /// default is parsed from the same literal that the attribute metadata and IsValid setters use.
    /// </summary>
    protected override void Init() { Zalrevel.ScenarioFile.Registration.iRegistrationIndicator = 0; m_ShowNameInLearnerBrief=Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowNameInLearnerBrief=true; m_ShowAgeInLearnerBrief=Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowAgeInLearnerBrief=true; m_ShowWeightInLearnerBrief=Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowWeightInLearnerBrief=true; m_ShowHeightInLearnerBrief=Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowHeightInLearnerBrief=true; m_ShowSexInLearnerBrief=Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowSexInLearnerBrief=true; m_ShowPictureInLearnerBrief=Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowPictureInLearnerBrief=true; m_Name=""; 
      m_Age=0;
      m_AgeUnit=Enumerations.AgeUnitEnum.YEAR;
      m_Weight=0;
      m_WeightUnit=Enumerations.WeightUnitEnum.KG;
      m_Height=0;
      m_HeightUnit=Enumerations.HeightUnitEnum.CM;
      m_Sex=Enumerations.SexEnum.MALE;
      // PictureFile starts invalid, so reading it before a set throws.
      m_PictureFile=""; m_IsValidPictureFile=false; 
      // A null LearnerBrief means the optional child is absent; there is no separate flag for it.
      m_LearnerBrief=null;
      // ShowAtStart and AvailableAtSimulation default to false and start invalid, unlike the Show
      // flags above.
      m_ShowAtStart=Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowAtStart=false; m_AvailableAtSimulation=Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidAvailableAtSimulation=false; }
    /// <summary>
    /// The copy is built through the named constructor, so Init runs first and each assignment
    /// below then overwrites a default.
    /// </summary>
    public override Object Clone()  { ScenarioPatient instance = new ScenarioPatient(_elementName); instance.m_ShowNameInLearnerBrief = m_ShowNameInLearnerBrief; instance.m_IsValidShowNameInLearnerBrief = m_IsValidShowNameInLearnerBrief; instance.m_ShowAgeInLearnerBrief = m_ShowAgeInLearnerBrief; instance.m_IsValidShowAgeInLearnerBrief = m_IsValidShowAgeInLearnerBrief; instance.m_ShowWeightInLearnerBrief = m_ShowWeightInLearnerBrief; instance.m_IsValidShowWeightInLearnerBrief = m_IsValidShowWeightInLearnerBrief; instance.m_ShowHeightInLearnerBrief = m_ShowHeightInLearnerBrief; instance.m_IsValidShowHeightInLearnerBrief = m_IsValidShowHeightInLearnerBrief; instance.m_ShowSexInLearnerBrief = m_ShowSexInLearnerBrief; instance.m_IsValidShowSexInLearnerBrief = m_IsValidShowSexInLearnerBrief; instance.m_ShowPictureInLearnerBrief = m_ShowPictureInLearnerBrief; instance.m_IsValidShowPictureInLearnerBrief = m_IsValidShowPictureInLearnerBrief; instance.m_Name = m_Name; 
      instance.m_Age = m_Age;
      instance.m_AgeUnit = m_AgeUnit;
      instance.m_Weight = m_Weight;
      instance.m_WeightUnit = m_WeightUnit;
      instance.m_Height = m_Height;
      instance.m_HeightUnit = m_HeightUnit;
      instance.m_Sex = m_Sex;
      instance.m_PictureFile = m_PictureFile; instance.m_IsValidPictureFile = m_IsValidPictureFile; 
      // Reset first so that a null source leaves the copy without a brief.
      instance.m_LearnerBrief = null;
      // The brief is cloned rather than shared, so editing the copy's brief does not change the
      // original's.
      if (m_LearnerBrief != null) instance.m_LearnerBrief = (TranslatableStringType)m_LearnerBrief.Clone();
      instance.m_ShowAtStart = m_ShowAtStart; instance.m_IsValidShowAtStart = m_IsValidShowAtStart; instance.m_AvailableAtSimulation = m_AvailableAtSimulation; instance.m_IsValidAvailableAtSimulation = m_IsValidAvailableAtSimulation; return instance; }
    /// <summary>
    /// Same namespace string as Namespace below.
    /// </summary>
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
////---------------------------------------- XSD Attributes ----------------------------------------
    protected bool   m_IsValidShowNameInLearnerBrief; protected bool m_ShowNameInLearnerBrief; protected bool   m_IsValidShowAgeInLearnerBrief; protected bool m_ShowAgeInLearnerBrief; protected bool   m_IsValidShowWeightInLearnerBrief; protected bool m_ShowWeightInLearnerBrief; 
    /// <summary>
    /// Each attribute is stored as a value plus an m_IsValid flag, and the getters check the flag
    /// before returning the value.
    /// </summary>
    protected bool   m_IsValidShowHeightInLearnerBrief; protected bool m_ShowHeightInLearnerBrief; protected bool   m_IsValidShowSexInLearnerBrief; protected bool m_ShowSexInLearnerBrief; protected bool   m_IsValidShowPictureInLearnerBrief; 
    protected bool m_ShowPictureInLearnerBrief; 

    /// <summary>
    /// The "true" in this metadata is the same default that Init and IsValidShowNameInLearnerBrief
    /// apply.
    /// </summary>
    [AttributeInfoPrimitiveAttribute("ShowNameInLearnerBrief", "", "IsValidShowNameInLearnerBrief", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool ShowNameInLearnerBrief { get { if (!m_IsValidShowNameInLearnerBrief) throw new LtInvalidStateException("The Property ShowNameInLearnerBrief is not valid. Set ShowNameInLearnerBriefValid = true");  return m_ShowNameInLearnerBrief; } set { CheckAttributeRestriction(0, value); m_IsValidShowNameInLearnerBrief = true; m_ShowNameInLearnerBrief = value; NotifyPropertyChanged("ShowNameInLearnerBrief"); } }
    /// <summary>
    /// A change of flag first writes the default true through the property setter, which runs the
    /// restriction check, sets the flag and notifies, then stores the requested flag. Setting false
    /// therefore leaves the value at true but unreadable. Setting the current flag value does
    /// nothing.
    /// </summary>
    public bool IsValidShowNameInLearnerBrief { get { return m_IsValidShowNameInLearnerBrief; } set { if (value != m_IsValidShowNameInLearnerBrief) { ShowNameInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowNameInLearnerBrief = value; } } }

    /// <summary>
    /// Restriction index 1 follows the attribute's position: the six Show attributes use 0 to 5 in
    /// declaration order.
    /// </summary>
    [AttributeInfoPrimitiveAttribute("ShowAgeInLearnerBrief", "", "IsValidShowAgeInLearnerBrief", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool ShowAgeInLearnerBrief { get { if (!m_IsValidShowAgeInLearnerBrief) throw new LtInvalidStateException("The Property ShowAgeInLearnerBrief is not valid. Set ShowAgeInLearnerBriefValid = true");  return m_ShowAgeInLearnerBrief; } set { CheckAttributeRestriction(1, value); m_IsValidShowAgeInLearnerBrief = true; m_ShowAgeInLearnerBrief = value; NotifyPropertyChanged("ShowAgeInLearnerBrief"); } }
    /// <summary>
    /// Same reset-then-flag order as IsValidShowNameInLearnerBrief.
    /// </summary>
    public bool IsValidShowAgeInLearnerBrief { get { return m_IsValidShowAgeInLearnerBrief; } set { if (value != m_IsValidShowAgeInLearnerBrief) { ShowAgeInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowAgeInLearnerBrief = value; } } }

    [AttributeInfoPrimitiveAttribute("ShowWeightInLearnerBrief", "", "IsValidShowWeightInLearnerBrief", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool ShowWeightInLearnerBrief { get { if (!m_IsValidShowWeightInLearnerBrief) throw new LtInvalidStateException("The Property ShowWeightInLearnerBrief is not valid. Set ShowWeightInLearnerBriefValid = true");  return m_ShowWeightInLearnerBrief; } set { CheckAttributeRestriction(2, value); m_IsValidShowWeightInLearnerBrief = true; m_ShowWeightInLearnerBrief = value; NotifyPropertyChanged("ShowWeightInLearnerBrief"); } }
    /// <summary>
    /// Resets the weight flag to true before storing the requested validity.
    /// </summary>
    public bool IsValidShowWeightInLearnerBrief { get { return m_IsValidShowWeightInLearnerBrief; } set { if (value != m_IsValidShowWeightInLearnerBrief) { ShowWeightInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowWeightInLearnerBrief = value; } } }

    [AttributeInfoPrimitiveAttribute("ShowHeightInLearnerBrief", "", "IsValidShowHeightInLearnerBrief", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool ShowHeightInLearnerBrief { get { if (!m_IsValidShowHeightInLearnerBrief) throw new LtInvalidStateException("The Property ShowHeightInLearnerBrief is not valid. Set ShowHeightInLearnerBriefValid = true");  return m_ShowHeightInLearnerBrief; } set { CheckAttributeRestriction(3, value); m_IsValidShowHeightInLearnerBrief = true; m_ShowHeightInLearnerBrief = value; NotifyPropertyChanged("ShowHeightInLearnerBrief"); } }
    /// <summary>
    /// Resets the height flag to true before storing the requested validity.
    /// </summary>
    public bool IsValidShowHeightInLearnerBrief { get { return m_IsValidShowHeightInLearnerBrief; } set { if (value != m_IsValidShowHeightInLearnerBrief) { ShowHeightInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowHeightInLearnerBrief = value; } } }

    [AttributeInfoPrimitiveAttribute("ShowSexInLearnerBrief", "", "IsValidShowSexInLearnerBrief", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool ShowSexInLearnerBrief { get { if (!m_IsValidShowSexInLearnerBrief) throw new LtInvalidStateException("The Property ShowSexInLearnerBrief is not valid. Set ShowSexInLearnerBriefValid = true");  return m_ShowSexInLearnerBrief; } set { CheckAttributeRestriction(4, value); m_IsValidShowSexInLearnerBrief = true; m_ShowSexInLearnerBrief = value; NotifyPropertyChanged("ShowSexInLearnerBrief"); } }
    /// <summary>
    /// Resets the sex flag to true before storing the requested validity.
    /// </summary>
    public bool IsValidShowSexInLearnerBrief { get { return m_IsValidShowSexInLearnerBrief; } set { if (value != m_IsValidShowSexInLearnerBrief) { ShowSexInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowSexInLearnerBrief = value; } } }

    [AttributeInfoPrimitiveAttribute("ShowPictureInLearnerBrief", "", "IsValidShowPictureInLearnerBrief", Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool ShowPictureInLearnerBrief { get { if (!m_IsValidShowPictureInLearnerBrief) throw new LtInvalidStateException("The Property ShowPictureInLearnerBrief is not valid. Set ShowPictureInLearnerBriefValid = true");  return m_ShowPictureInLearnerBrief; } set { CheckAttributeRestriction(5, value); m_IsValidShowPictureInLearnerBrief = true; m_ShowPictureInLearnerBrief = value; NotifyPropertyChanged("ShowPictureInLearnerBrief"); } }
    /// <summary>
    /// Resets the picture flag to true before storing the requested validity.
    /// </summary>
    public bool IsValidShowPictureInLearnerBrief { get { return m_IsValidShowPictureInLearnerBrief; } set { if (value != m_IsValidShowPictureInLearnerBrief) { ShowPictureInLearnerBrief = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowPictureInLearnerBrief = value; } } }
////---------------------------------------- XSD Elements ------------------------------------
    protected string m_Name;
    /// <summary>
    /// No validity name is given here, so Name is always readable and starts as the empty string
    /// from Init.
    /// </summary>
    [ElementInfoSeqPrimMnd("Name", "", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Name { get { return m_Name; }
                         // Whitespace handling is applied before the restriction check, so the
                         // check sees the stored form. Element index 0 is its position in the
                         // sequence.
                         set { value = WhitespaceUtils.Preserve(value); CheckElementRestriction(0, value); m_Name = value; NotifyPropertyChanged("Name"); }  }

    protected int m_Age;
    /// <summary>
    /// Index 1 in the element sequence; Age starts at 0 and has no unit of its own, as AgeUnit
    /// follows it.
    /// </summary>
    [ElementInfoSeqPrimMnd("Age", "", null, Conversions.ConversionType.type_int, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public int Age { get { return m_Age; }
                         // The restriction check runs before the store, so a value it rejects
                         // leaves m_Age unchanged.
                         set { CheckElementRestriction(1, value); m_Age = value; NotifyPropertyChanged("Age"); }  }

    protected Enumerations.AgeUnitEnum m_AgeUnit;
    /// <summary>
    /// Enum elements are converted through the named Enumerations methods and their setters skip
    /// CheckElementRestriction; positions 2, 4, 6 and 7 are those enums, which is why numeric
    /// indices jump.
    /// </summary>
    [ElementInfoSeqEnumMnd("AgeUnit", "", null, typeof(Enumerations), "AgeUnitEnumFromString", "AgeUnitEnumToString")]
    public Enumerations.AgeUnitEnum AgeUnit { get { return m_AgeUnit; } set { m_AgeUnit = value; NotifyPropertyChanged("AgeUnit"); } }

    protected double m_Weight;
    [ElementInfoSeqPrimMnd("Weight", "", null, Conversions.ConversionType.type_double, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public double Weight { get { return m_Weight; }
                         // Index 3 because AgeUnit at position 2 takes no check.
                         set { CheckElementRestriction(3, value); m_Weight = value; NotifyPropertyChanged("Weight"); }  }

    protected Enumerations.WeightUnitEnum m_WeightUnit;
    [ElementInfoSeqEnumMnd("WeightUnit", "", null, typeof(Enumerations), "WeightUnitEnumFromString", "WeightUnitEnumToString")]
    public Enumerations.WeightUnitEnum WeightUnit { get { return m_WeightUnit; } set { m_WeightUnit = value; NotifyPropertyChanged("WeightUnit"); } }

    protected double m_Height;
    [ElementInfoSeqPrimMnd("Height", "", null, Conversions.ConversionType.type_double, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public double Height { get { return m_Height; }
                         // Index 5 because WeightUnit at position 4 takes no check.
                         set { CheckElementRestriction(5, value); m_Height = value; NotifyPropertyChanged("Height"); }  }

    protected Enumerations.HeightUnitEnum m_HeightUnit;
    [ElementInfoSeqEnumMnd("HeightUnit", "", null, typeof(Enumerations), "HeightUnitEnumFromString", "HeightUnitEnumToString")]
    public Enumerations.HeightUnitEnum HeightUnit { get { return m_HeightUnit; } set { m_HeightUnit = value; NotifyPropertyChanged("HeightUnit"); } }

    protected Enumerations.SexEnum m_Sex;
    /// <summary>
    /// Sex is position 7 and starts as MALE from Init; like the other enums it has no validity
    /// flag.
    /// </summary>
    [ElementInfoSeqEnumMnd("Sex", "", null, typeof(Enumerations), "SexEnumFromString", "SexEnumToString")]
    public Enumerations.SexEnum Sex { get { return m_Sex; } set { m_Sex = value; NotifyPropertyChanged("Sex"); } }

    /// <summary>
    /// Optional element stored as a value plus validity flag, like the attributes.
    /// </summary>
    protected bool   m_IsValidPictureFile; protected string m_PictureFile;
    [ElementInfoSeqPrimOpt("PictureFile", "", "IsValidPictureFile", null, Conversions.ConversionType.type_string, null, WhitespaceUtils.WhitespaceRule.Preserve, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string PictureFile { get { if (!m_IsValidPictureFile) throw new LtInvalidStateException("The Property PictureFile is not valid. Set PictureFileValid = true"); return m_PictureFile; }
                         // Index 8 counts Name through Sex at 0 to 7; storing any value, including
                         // the empty string, makes the element valid.
                         set { CheckElementRestriction(8, value); value = WhitespaceUtils.Preserve(value); m_IsValidPictureFile = true; m_PictureFile = value; NotifyPropertyChanged("PictureFile"); }  }
    /// <summary>
    /// Changing the flag first writes the empty string through the setter, then stores the
    /// requested flag, so turning it off hides the value and turning it on exposes an empty path.
    /// </summary>
    public bool IsValidPictureFile { get { return m_IsValidPictureFile;  } set { if (value != m_IsValidPictureFile) { PictureFile = ""; m_IsValidPictureFile = value; } } }

    protected TranslatableStringType m_LearnerBrief;
    /// <summary>
    /// Position 9 in the sequence; an object child rather than a primitive, so there is no
    /// restriction check or validity flag.
    /// </summary>
    [ElementInfoSeqClsOpt("LearnerBrief", "", XmlObjectBase.XmlElementType.Element, typeof(TranslatableStringType))]
     public TranslatableStringType LearnerBrief { get { return m_LearnerBrief;
                        } set { if (value == null) m_LearnerBrief = null; else { SetElementName(value, "LearnerBrief"); m_LearnerBrief = value; } NotifyPropertyChanged("LearnerBrief"); } }

    /// <summary>
    /// Optional boolean element at position 10; Init makes it false and invalid.
    /// </summary>
    protected bool   m_IsValidShowAtStart; protected bool m_ShowAtStart;
    [ElementInfoSeqPrimOpt("ShowAtStart", "", "IsValidShowAtStart", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool ShowAtStart { get { if (!m_IsValidShowAtStart) throw new LtInvalidStateException("The Property ShowAtStart is not valid. Set ShowAtStartValid = true");  return m_ShowAtStart; }
                         // Any assignment, including false, marks the element valid.
                         set { CheckElementRestriction(10, value); m_IsValidShowAtStart = true; m_ShowAtStart = value; NotifyPropertyChanged("ShowAtStart"); }  }
    /// <summary>
    /// Resets to false through the setter before storing the requested flag.
    /// </summary>
    public bool IsValidShowAtStart { get { return m_IsValidShowAtStart;  } set { if (value != m_IsValidShowAtStart) { ShowAtStart = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidShowAtStart = value; } } }

    /// <summary>
    /// Optional boolean element at position 11, the last in the sequence.
    /// </summary>
    protected bool   m_IsValidAvailableAtSimulation; protected bool m_AvailableAtSimulation;
    [ElementInfoSeqPrimOpt("AvailableAtSimulation", "", "IsValidAvailableAtSimulation", null, Conversions.ConversionType.type_boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool AvailableAtSimulation { get { if (!m_IsValidAvailableAtSimulation) throw new LtInvalidStateException("The Property AvailableAtSimulation is not valid. Set AvailableAtSimulationValid = true");  return m_AvailableAtSimulation; }
                         // Index 11 closes the numbering that starts at 0 with Name.
                         set { CheckElementRestriction(11, value); m_IsValidAvailableAtSimulation = true; m_AvailableAtSimulation = value; NotifyPropertyChanged("AvailableAtSimulation"); }  }
    /// <summary>
    /// Resets to false through the setter before storing the requested flag.
    /// </summary>
    public bool IsValidAvailableAtSimulation { get { return m_IsValidAvailableAtSimulation;  } set { if (value != m_IsValidAvailableAtSimulation) { AvailableAtSimulation = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse); m_IsValidAvailableAtSimulation = value; } } }
////---------------------------------------- Add-ins -----------------------------------------
    public override string Namespace { get { return "http://www.zalrevel.com/Scenario"; } }
    /// <summary>
    /// Returns this same instance typed as the runtime base class.
    /// </summary>
    public override XmlObjectBase GetBase() { return (XmlObjectBase)this; }
  }
}
