/*
 * Holds one drug event as a set of XML attributes, and the metadata attribute on each property
 * describes that attribute to the XML runtime. Nine attributes are optional. Each of these keeps a
 * value next to a validity flag: the getter throws LtInvalidStateException while the flag is
 * false, the setter checks the value against its restriction index and sets the flag, and the
 * matching IsValid property resets the value whenever it changes the flag. The other four
 * attributes (DrugId, RouteEnumId, Role, Reporter) have no flag, are always readable and start as
 * empty strings. Init sets every default, and Clone copies every field into a new instance.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Xml;
using LiquidTechnologies.Runtime.Net40.SchemaInfo;

namespace Zalrevel.UnifiedLogLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NotGrouped, XmlObjectBase.XmlElementType.ComplexType, "DrugEventType", "", true, true)]
  public partial class DrugEventType: XmlCommonBase, IGradeableLogItemType 
  {
    #region Attributes

    /// <summary>
    /// Every optional attribute uses this pattern of a flag beside its value; a false flag means
    /// the attribute is absent, and the value field then only holds a default.
    /// </summary>
    protected bool m_IsValidNumericGrade;
    protected System.Int32 m_NumericGrade;

    protected bool m_IsValidStringGrade;
    protected System.String m_StringGrade;

    /// <summary>
    /// DrugId, RouteEnumId, Role and Reporter have no validity flag, so their getters never throw
    /// and return the empty string until something is assigned.
    /// </summary>
    protected System.String m_DrugId;

    protected System.String m_RouteEnumId;

    protected bool m_IsValidDose_ISO;
    protected System.Double m_Dose_ISO;

    protected bool m_IsValidDoseAndUnit;
    protected System.String m_DoseAndUnit;

    protected bool m_IsValidConcentrationAndUnit;
    protected System.String m_ConcentrationAndUnit;

    protected bool m_IsValidStarted;
    protected System.Boolean m_Started;

    /// <summary>
    /// CapTotalSeconds is the only optional attribute whose flag starts out true (see Init), so a
    /// fresh object reports it as present with the value 0.
    /// </summary>
    protected bool m_IsValidCapTotalSeconds;
    protected System.Int32 m_CapTotalSeconds;

    protected bool m_IsValidAlias;
    protected System.String m_Alias;

    protected System.String m_Role;

    protected System.String m_Reporter;

    protected bool m_IsValidNotInScenario;
    protected System.Boolean m_NotInScenario;

    #endregion

    #region Constructors

    /// <summary>
    /// Uses the schema's element name; Init must run here because the field initial values are set
    /// there and not at the declarations.
    /// </summary>
    public DrugEventType()
    {
       _elementName = "DrugEventType";
       Init();
    }

    /// <summary>
    /// Lets the same type serve under another element name; Clone uses this constructor to keep the
    /// source's name.
    /// </summary>
    public DrugEventType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    #endregion

    #region Methods

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;

      m_NumericGrade =  (int) 0;
      m_IsValidNumericGrade = false;
      m_StringGrade =  "";
      m_IsValidStringGrade = false;
      m_DrugId =  "";
      m_RouteEnumId =  "";
      m_Dose_ISO =  (double) 0;
      m_IsValidDose_ISO = false;
      m_DoseAndUnit =  "";
      m_IsValidDoseAndUnit = false;
      m_ConcentrationAndUnit =  "";
      m_IsValidConcentrationAndUnit = false;
      m_Started =  false;
      m_IsValidStarted = false;
      // Parsing "0" under the Collapse rule yields 0. This agrees with the "0" default in the
      // CapTotalSeconds metadata, which is why its flag is set true here and not false like the
      // others.
      m_CapTotalSeconds =  Conversions.i4FromString("0",  WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidCapTotalSeconds = true;
      m_Alias =  "";
      m_IsValidAlias = false;
      m_Role =  "";
      m_Reporter =  "";
      m_NotInScenario =  false;
      m_IsValidNotInScenario = false;
    }

    public override object Clone()
    {
      // The constructor runs Init first, and each field is then overwritten from this object, so
      // no Init default survives into the copy. Strings are immutable, so sharing their references
      // between the two objects is harmless.
      DrugEventType var = new DrugEventType(_elementName);

      var.m_NumericGrade = this.m_NumericGrade;
      var.m_IsValidNumericGrade = this.m_IsValidNumericGrade;
      var.m_StringGrade = this.m_StringGrade;
      var.m_IsValidStringGrade = this.m_IsValidStringGrade;
      var.m_DrugId = this.m_DrugId;
      var.m_RouteEnumId = this.m_RouteEnumId;
      var.m_Dose_ISO = this.m_Dose_ISO;
      var.m_IsValidDose_ISO = this.m_IsValidDose_ISO;
      var.m_DoseAndUnit = this.m_DoseAndUnit;
      var.m_IsValidDoseAndUnit = this.m_IsValidDoseAndUnit;
      var.m_ConcentrationAndUnit = this.m_ConcentrationAndUnit;
      var.m_IsValidConcentrationAndUnit = this.m_IsValidConcentrationAndUnit;
      var.m_Started = this.m_Started;
      var.m_IsValidStarted = this.m_IsValidStarted;
      var.m_CapTotalSeconds = this.m_CapTotalSeconds;
      var.m_IsValidCapTotalSeconds = this.m_IsValidCapTotalSeconds;
      var.m_Alias = this.m_Alias;
      var.m_IsValidAlias = this.m_IsValidAlias;
      var.m_Role = this.m_Role;
      var.m_Reporter = this.m_Reporter;
      var.m_NotInScenario = this.m_NotInScenario;
      var.m_IsValidNotInScenario = this.m_IsValidNotInScenario;

      return var;
    }
    #endregion

    #region Properties

    /// <summary>
    /// An empty target namespace: the attributes are not namespace-qualified.
    /// </summary>
    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

     #region NumericGrade

    /// <summary>
    /// The metadata names the XML attribute, the property that holds its validity flag, the
    /// conversion type and the whitespace rule; the restriction index passed by each setter runs 0
    /// to 12 in declaration order.
    /// </summary>
    [AttributeInfoPrimitive("NumericGrade", "", "IsValidNumericGrade", Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.Int32 NumericGrade
    {
      get
      {
        // Callers must check IsValidNumericGrade before reading, because an unset grade throws
        // instead of returning 0.
        if (!m_IsValidNumericGrade)
          throw new LtInvalidStateException("The Property NumericGrade is not valid. Set NumericGradeValid = true");
        return m_NumericGrade;
      }
      set
      {
        // The restriction check runs before the flag or field is touched, so if it throws, the
        // object keeps its previous state.
        CheckAttributeRestriction(0, value);
    
        m_IsValidNumericGrade = true;         
        m_NumericGrade = value;
      }
    }

    public bool IsValidNumericGrade
    {
      get {return m_IsValidNumericGrade;}
      set 
      {
        // Only a real change does anything. For example, with the flag false, setting it true
        // assigns 0 through the property setter, which runs the check and sets the flag, and then
        // leaves the flag true, so the grade reads as 0. Setting it false from true first stores 0
        // and then clears the flag. Setting it to its current value keeps the stored grade.
        if (value != m_IsValidNumericGrade)
        {
          NumericGrade = 0;

          m_IsValidNumericGrade = value;
        }
      }
    }
    #endregion
    #region StringGrade

    [AttributeInfoPrimitive("StringGrade", "", "IsValidStringGrade", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String StringGrade
    {
      get
      {
        if (!m_IsValidStringGrade)
          throw new LtInvalidStateException("The Property StringGrade is not valid. Set StringGradeValid = true");
        return m_StringGrade;
      }
      set
      {
        // For the optional string attributes the restriction check sees the raw value, and
        // WhitespaceUtils.Preserve is applied only to what is stored.
        CheckAttributeRestriction(1, value);
                      value = WhitespaceUtils.Preserve(value);
    
        m_IsValidStringGrade = true;         
        m_StringGrade = value;
      }
    }

    public bool IsValidStringGrade
    {
      get {return m_IsValidStringGrade;}
      set 
      {
        if (value != m_IsValidStringGrade)
        {
          // Resetting through the property stores "" and runs the same check and Preserve step as
          // a normal assignment.
          StringGrade = "";

          m_IsValidStringGrade = value;
        }
      }
    }
    #endregion
    #region DrugId

    [AttributeInfoPrimitive("DrugId", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String DrugId
    {
      get
      {
        return m_DrugId;
      }
      set
      {
        // For the required string attributes the order is reversed: Preserve runs first and the
        // check sees the processed value. With no flag, the assignment alone is what makes the
        // attribute present.
        value = WhitespaceUtils.Preserve(value);
        
        CheckAttributeRestriction(2, value);
          m_DrugId = value;
      }
    }
    #endregion
    #region RouteEnumId

    [AttributeInfoPrimitive("RouteEnumId", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String RouteEnumId
    {
      get
      {
        return m_RouteEnumId;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        
        CheckAttributeRestriction(3, value);
          m_RouteEnumId = value;
      }
    }
    #endregion
    #region Dose_ISO

    /// <summary>
    /// Dose_ISO is a Double with the Collapse whitespace rule, unlike the free-text DoseAndUnit and
    /// ConcentrationAndUnit attributes, which use Preserve.
    /// </summary>
    [AttributeInfoPrimitive("Dose_ISO", "", "IsValidDose_ISO", Conversions.ConversionType.Double, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.Double Dose_ISO
    {
      get
      {
        if (!m_IsValidDose_ISO)
          throw new LtInvalidStateException("The Property Dose_ISO is not valid. Set Dose_ISOValid = true");
        return m_Dose_ISO;
      }
      set
      {
        CheckAttributeRestriction(4, value);
    
        m_IsValidDose_ISO = true;         
        m_Dose_ISO = value;
      }
    }

    public bool IsValidDose_ISO
    {
      get {return m_IsValidDose_ISO;}
      set 
      {
        if (value != m_IsValidDose_ISO)
        {
          Dose_ISO = 0;

          m_IsValidDose_ISO = value;
        }
      }
    }
    #endregion
    #region DoseAndUnit

    [AttributeInfoPrimitive("DoseAndUnit", "", "IsValidDoseAndUnit", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String DoseAndUnit
    {
      get
      {
        if (!m_IsValidDoseAndUnit)
          throw new LtInvalidStateException("The Property DoseAndUnit is not valid. Set DoseAndUnitValid = true");
        return m_DoseAndUnit;
      }
      set
      {
        CheckAttributeRestriction(5, value);
                      value = WhitespaceUtils.Preserve(value);
    
        m_IsValidDoseAndUnit = true;         
        m_DoseAndUnit = value;
      }
    }

    public bool IsValidDoseAndUnit
    {
      get {return m_IsValidDoseAndUnit;}
      set 
      {
        if (value != m_IsValidDoseAndUnit)
        {
          DoseAndUnit = "";

          m_IsValidDoseAndUnit = value;
        }
      }
    }
    #endregion
    #region ConcentrationAndUnit

    [AttributeInfoPrimitive("ConcentrationAndUnit", "", "IsValidConcentrationAndUnit", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String ConcentrationAndUnit
    {
      get
      {
        if (!m_IsValidConcentrationAndUnit)
          throw new LtInvalidStateException("The Property ConcentrationAndUnit is not valid. Set ConcentrationAndUnitValid = true");
        return m_ConcentrationAndUnit;
      }
      set
      {
        CheckAttributeRestriction(6, value);
                      value = WhitespaceUtils.Preserve(value);
    
        m_IsValidConcentrationAndUnit = true;         
        m_ConcentrationAndUnit = value;
      }
    }

    public bool IsValidConcentrationAndUnit
    {
      get {return m_IsValidConcentrationAndUnit;}
      set 
      {
        if (value != m_IsValidConcentrationAndUnit)
        {
          ConcentrationAndUnit = "";

          m_IsValidConcentrationAndUnit = value;
        }
      }
    }
    #endregion
    #region Started

    [AttributeInfoPrimitive("Started", "", "IsValidStarted", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.Boolean Started
    {
      get
      {
        if (!m_IsValidStarted)
          throw new LtInvalidStateException("The Property Started is not valid. Set StartedValid = true");
        return m_Started;
      }
      set
      {
        CheckAttributeRestriction(7, value);
    
        m_IsValidStarted = true;         
        m_Started = value;
      }
    }

    public bool IsValidStarted
    {
      get {return m_IsValidStarted;}
      set 
      {
        if (value != m_IsValidStarted)
        {
          Started = false;

          m_IsValidStarted = value;
        }
      }
    }
    #endregion
    #region CapTotalSeconds

    /// <summary>
    /// This is the only metadata here that carries a default value, "0", which matches the value
    /// Init parses and the value the reset in IsValidCapTotalSeconds assigns.
    /// </summary>
    [AttributeInfoPrimitive("CapTotalSeconds", "", "IsValidCapTotalSeconds", Conversions.ConversionType.Int32, null, WhitespaceUtils.WhitespaceRule.Collapse, "0", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.Int32 CapTotalSeconds
    {
      get
      {
        if (!m_IsValidCapTotalSeconds)
          throw new LtInvalidStateException("The Property CapTotalSeconds is not valid. Set CapTotalSecondsValid = true");
        return m_CapTotalSeconds;
      }
      set
      {
        CheckAttributeRestriction(8, value);
    
        m_IsValidCapTotalSeconds = true;         
        m_CapTotalSeconds = value;
      }
    }

    public bool IsValidCapTotalSeconds
    {
      get {return m_IsValidCapTotalSeconds;}
      set 
      {
        // The reset parses the same "0" as Init, so a clear followed by a set yields the same 0 a
        // fresh object has. Because the flag starts true, assigning true to a new object changes
        // nothing.
        if (value != m_IsValidCapTotalSeconds)
        {
          CapTotalSeconds = Conversions.i4FromString("0",  WhitespaceUtils.WhitespaceRule.Collapse);

          m_IsValidCapTotalSeconds = value;
        }
      }
    }
    #endregion
    #region Alias

    [AttributeInfoPrimitive("Alias", "", "IsValidAlias", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String Alias
    {
      get
      {
        if (!m_IsValidAlias)
          throw new LtInvalidStateException("The Property Alias is not valid. Set AliasValid = true");
        return m_Alias;
      }
      set
      {
        CheckAttributeRestriction(9, value);
                      value = WhitespaceUtils.Preserve(value);
    
        m_IsValidAlias = true;         
        m_Alias = value;
      }
    }

    public bool IsValidAlias
    {
      get {return m_IsValidAlias;}
      set 
      {
        if (value != m_IsValidAlias)
        {
          Alias = "";

          m_IsValidAlias = value;
        }
      }
    }
    #endregion
    #region Role

    [AttributeInfoPrimitive("Role", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String Role
    {
      get
      {
        return m_Role;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        
        CheckAttributeRestriction(10, value);
          m_Role = value;
      }
    }
    #endregion
    #region Reporter

    [AttributeInfoPrimitive("Reporter", "", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String Reporter
    {
      get
      {
        return m_Reporter;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);
        
        CheckAttributeRestriction(11, value);
          m_Reporter = value;
      }
    }
    #endregion
    #region NotInScenario

    [AttributeInfoPrimitive("NotInScenario", "", "IsValidNotInScenario", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.Boolean NotInScenario
    {
      get
      {
        if (!m_IsValidNotInScenario)
          throw new LtInvalidStateException("The Property NotInScenario is not valid. Set NotInScenarioValid = true");
        return m_NotInScenario;
      }
      set
      {
        CheckAttributeRestriction(12, value);
    
        m_IsValidNotInScenario = true;         
        m_NotInScenario = value;
      }
    }

    public bool IsValidNotInScenario
    {
      get {return m_IsValidNotInScenario;}
      set 
      {
        if (value != m_IsValidNotInScenario)
        {
          // The reset goes through the NotInScenario setter, so index 12 is checked even when the
          // flag is being cleared.
          NotInScenario = false;

          m_IsValidNotInScenario = value;
        }
      }
    }
    #endregion
    /// <summary>
    /// No namespace for the element itself, matching TargetNamespace.
    /// </summary>
    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    /// <summary>
    /// Returns this object itself as the base object the runtime works with.
    /// </summary>
    public override XmlObjectBase GetBase()
    {
      return this;
    }
    
    #endregion

  } // End DrugEventType class definition
} // End namespace
