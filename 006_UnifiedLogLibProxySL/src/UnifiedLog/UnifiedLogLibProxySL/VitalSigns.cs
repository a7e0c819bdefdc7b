/*
 * Represents the VitalSigns XML element: Version, GeneratedBy, SessionDateTime_UTC and
 * WeightUnitIsKg attributes, plus an ordered collection of VitalSignType children named VitalSign.
 * Version and WeightUnitIsKg start valid with the defaults 1 and true, taken from the same strings
 * their attribute metadata declares. Changing either validity flag resets the field to that
 * default before applying the new flag. The session timestamp is a mutable XmlDateTime whose
 * setter copies into the existing object instead of replacing it. Clone deep-copies the timestamp
 * and every child VitalSignType, so a cloned tree shares no mutable objects with the source.
 */
using LiquidTechnologies.Runtime.Silverlight50;

using System;

namespace Zalrevel.UnifiedLogLib
{

  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "VitalSigns", "", true, false, Conversions.ConversionType.AnyType, null, false)]
  
  public class VitalSigns
  : XmlCommonBase
  {

    /// <summary>
    /// Version and WeightUnitIsKg are the only flagged attributes here. GeneratedBy and
    /// SessionDateTime_UTC can always be read.
    /// </summary>
    protected bool m_IsValidVersion;
    protected uint m_Version;
    protected string m_GeneratedBy;
    protected XmlDateTime m_SessionDateTime_UTC;
    protected bool m_IsValidWeightUnitIsKg;
    protected bool m_WeightUnitIsKg;
    protected XmlObjectCollection<VitalSignType> m_VitalSignCol;
    #region Attributes

    #endregion

    public VitalSigns()
      : base()
    {
      _elementName = "VitalSigns";
      Init();
    }

    public VitalSigns(string elementName)
      : base()
    {
      _elementName = elementName;
      Init();
    }

    #region Class Initialization
    protected override void Init()
    {
      //Clean up the object so that it is ready for a new use
      Registration.iRegistrationIndicator = 0;
      // The default is parsed from the string "1", the same literal the Version attribute metadata
      // gives as its default, and is marked valid at once.
      m_Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidVersion = true;
      m_GeneratedBy = "";
      // CalendarNoTZ fixes the date type that the SessionDateTime_UTC setter reuses on every later
      // assignment.
      m_SessionDateTime_UTC = new XmlDateTime(XmlDateTime.DateType.CalendarNoTZ);
      // Parsed from "true" to match the declared attribute default, so a fresh instance reports
      // kilograms as valid.
      m_WeightUnitIsKg = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidWeightUnitIsKg = true;
      // The child collection is built here and never replaced, because VitalSignCol exposes no
      // setter.
      m_VitalSignCol = new XmlObjectCollection<VitalSignType>("VitalSign", "", 0, -1, false);
    }

    public override object Clone()
    {
      VitalSigns newVitalSigns = new VitalSigns(this._elementName);

      newVitalSigns.m_Version = m_Version;
      newVitalSigns.m_IsValidVersion = m_IsValidVersion;
      newVitalSigns.m_GeneratedBy = m_GeneratedBy;
      // XmlDateTime is a mutable object, so it is cloned rather than shared. Otherwise setting the
      // copy's timestamp would also change the source.
      newVitalSigns.m_SessionDateTime_UTC = (XmlDateTime)m_SessionDateTime_UTC.Clone();
      newVitalSigns.m_WeightUnitIsKg = m_WeightUnitIsKg;
      newVitalSigns.m_IsValidWeightUnitIsKg = m_IsValidWeightUnitIsKg;
      // Every VitalSignType child is cloned, which in turn clones its own VT children, giving a
      // full deep copy.
      foreach (VitalSignType oVitalSignType in this.m_VitalSignCol)
      {
        newVitalSigns.m_VitalSignCol.Add((VitalSignType)((XmlObjectBase)oVitalSignType).Clone());
      }
      
      #region  Attribute Cloning

      #endregion

      return newVitalSigns;
    }
    #endregion

    #region Class Properties

    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

      [AttributeInfoPrimitive("Version",
                                     "",
                                     "IsValidVersion",
                                     Conversions.ConversionType.ui4,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Collapse, 
                                     "1",
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public uint Version
    {
      get
      {
        if (!m_IsValidVersion)
        {
          throw new LtInvalidStateException("The Property " + "Version" +
                                            " is not valid. Set " + "VersionValid = true");
        }
        return m_Version;
      }
      set
      {
        // Index 0 is Version's position among the four attribute properties. Only after the check
        // passes do the flag and value change.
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
        if (value != m_IsValidVersion)
        {
          // Resets Version to 1 through its setter, which raises the flag, and then writes the
          // requested flag. Example: IsValidVersion = false leaves Version stored as 1 but
          // unreadable.
          Version = Conversions.ui4FromString("1", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidVersion = value;
        }
      }
    }
      [AttributeInfoPrimitive("GeneratedBy",
                                     "",
                                     Conversions.ConversionType.VisibleString,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Preserve,
                                     null,
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public string GeneratedBy
    {
      get
      {
        return m_GeneratedBy;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);

        // Whitespace is processed before the check at index 1, so the stored string is exactly the
        // string that passed the check.
        CheckAttributeRestriction(1, value);

        m_GeneratedBy = value;
      }
    }
      [AttributeInfoPrimitive("SessionDateTime_UTC",
                                     "",
                                     /*xsType*/Conversions.ConversionType.dateTime,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Collapse,
                                     null,
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public XmlDateTime SessionDateTime_UTC
    {
      get
      {
        return m_SessionDateTime_UTC;
      }
      set
      {
        // Index 2 identifies SessionDateTime_UTC among the attribute properties.
        CheckAttributeRestriction(2, value);

        // The incoming value is copied into the existing object using its own current type, so the
        // assigned object is not stored and CalendarNoTZ is kept. Later changes to the caller's
        // XmlDateTime do not reach this instance.
        m_SessionDateTime_UTC.SetDateTime(value, m_SessionDateTime_UTC.Type);
      }
    }
      [AttributeInfoPrimitive("WeightUnitIsKg",
                                     "",
                                     "IsValidWeightUnitIsKg",
                                     Conversions.ConversionType.xsboolean,
                                     null,
                                     WhitespaceUtils.WhitespaceRule.Collapse, 
                                     "true",
                                     "",
           /*RestrictionValues*/"-1","-1",
                                     "",
                                     "",
                                     "",
                                     "",
                                     "-1", "-1", "-1")]

    public bool WeightUnitIsKg
    {
      get
      {
        if (!m_IsValidWeightUnitIsKg)
        {
          throw new LtInvalidStateException("The Property " + "WeightUnitIsKg" +
                                            " is not valid. Set " + "WeightUnitIsKgValid = true");
        }
        return m_WeightUnitIsKg;
      }
      set
      {
        // Index 3 is the last attribute. Assigning false is still valid data, distinct from
        // clearing the flag.
        CheckAttributeRestriction(3, value);

        m_IsValidWeightUnitIsKg = true;
        m_WeightUnitIsKg = value;
      }
    }

    public bool IsValidWeightUnitIsKg
    {
      get { return m_IsValidWeightUnitIsKg; }
      set
      {
        if (value != m_IsValidWeightUnitIsKg)
        {
          // The reset to true goes through the setter, which raises the flag, so the flag is
          // written second for false to stick.
          WeightUnitIsKg = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidWeightUnitIsKg = value;
        }
      }
    }
      [ElementInfoSeqClsCol("VitalSign",
                                   "",
                                   XmlObjectBase.XmlElementType.Class)]

    public XmlObjectCollection<VitalSignType> VitalSignCol
    {
      // Read-only: callers add or remove VitalSignType children through this collection.
      get { return m_VitalSignCol; }
    }
    /// <summary>
    /// Gets the namespace of this object.
    /// </summary>
    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    public override XmlObjectBase GetBase()
    {
      return this;
    }


    #endregion
  }
}
