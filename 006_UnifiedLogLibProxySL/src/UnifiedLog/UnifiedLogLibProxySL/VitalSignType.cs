/*
 * Represents a VitalSignType XML element: Id and Color_HTML string attributes, a UnitShown
 * attribute from Enumerations.UnitEnum, and an ordered collection of ValueTimeType children stored
 * under the tag VT. Id and Color_HTML have no validity flag and simply default to "". UnitShown
 * defaults to ISO and is valid from the start, so reading it only throws after IsValidUnitShown is
 * set to false. Clone builds a new instance with the same element name, copies the scalar fields
 * and clones each child of the collection. The copy therefore shares no ValueTimeType objects with
 * the source.
 */
using LiquidTechnologies.Runtime.Silverlight50;

using System;

namespace Zalrevel.UnifiedLogLib
{

  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "VitalSignType", "", true, false, Conversions.ConversionType.AnyType, null, false)]
  
  public class VitalSignType
  : XmlCommonBase
  {

    /// <summary>
    /// Id and Color_HTML are plain strings with no flag, so their getters never throw.
    /// </summary>
    protected string m_Id;
    protected string m_Color_HTML;
    protected Enumerations.UnitEnum m_UnitShown;
    protected bool m_IsValidUnitShown;
    protected XmlObjectCollection<ValueTimeType> m_VTCol;
    #region Attributes

    #endregion

    public VitalSignType()
      : base()
    {
      _elementName = "VitalSignType";
      Init();
    }

    public VitalSignType(string elementName)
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
      m_Id = "";
      m_Color_HTML = "";
      // ISO matches the default named in UnitShown's attribute metadata, and the flag starts true,
      // so a fresh instance can be read immediately.
      m_UnitShown = Enumerations.UnitEnum.ISO;
      m_IsValidUnitShown = true;
      // The collection is created once here and exposed only through the read-only VTCol property.
      // Callers change its contents but cannot replace it.
      m_VTCol = new XmlObjectCollection<ValueTimeType>("VT", 
                                                       "", 
                                                       0, 
                                                       -1, 
                                                       false);
    }

    public override object Clone()
    {
      VitalSignType newVitalSignType = new VitalSignType(this._elementName);

      newVitalSignType.m_Id = m_Id;
      newVitalSignType.m_Color_HTML = m_Color_HTML;
      newVitalSignType.m_UnitShown = m_UnitShown;
      newVitalSignType.m_IsValidUnitShown = m_IsValidUnitShown;
      // Each child is cloned and added to the copy's own collection, so later edits to either tree
      // do not reach the other.
      foreach (ValueTimeType oValueTimeType in this.m_VTCol)
      {
        newVitalSignType.m_VTCol.Add((ValueTimeType)((XmlObjectBase)oValueTimeType).Clone());
      }
      
      #region  Attribute Cloning

      #endregion

      return newVitalSignType;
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

      [AttributeInfoPrimitive("Id",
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

    public string Id
    {
      get
      {
        return m_Id;
      }
      set
      {
        // Whitespace handling runs before the restriction check here, so the check sees the
        // processed string. Index 0 identifies Id among this class's attribute properties.
        value = WhitespaceUtils.Preserve(value);

        CheckAttributeRestriction(0, value);

        m_Id = value;
      }
    }
      [AttributeInfoPrimitive("Color_HTML",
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

    public string Color_HTML
    {
      get
      {
        return m_Color_HTML;
      }
      set
      {
        value = WhitespaceUtils.Preserve(value);

        // Index 1 places Color_HTML second among the attribute properties, after Id.
        CheckAttributeRestriction(1, value);

        m_Color_HTML = value;
      }
    }
      [AttributeInfoEnum("UnitShown",
                              "",
                              "IsValidUnitShown",
                              typeof(Enumerations),
                              "UnitEnumFromString",
                              "UnitEnumToString",
                              "ISO")]
    public Enumerations.UnitEnum UnitShown
    {
      get
      {
        // UnitShown only throws after IsValidUnitShown has been set to false, because Init starts
        // it valid.
        if (!m_IsValidUnitShown)
        {
          throw new LtInvalidStateException("The Property " + "UnitShown" +
                                            " is not valid. Set " + "UnitShownValid = true");
        }
        return m_UnitShown;
      }
      set
      {
        m_UnitShown = value;
        m_IsValidUnitShown = true;
      }
    }
    public bool IsValidUnitShown
    {
      get { return m_IsValidUnitShown; }
      set
      {
        if (value != m_IsValidUnitShown)
        {
          // Resets the unit to ISO and then applies the flag. The order matters because the
          // UnitShown setter always raises the flag.
          UnitShown = Enumerations.UnitEnum.ISO;
          m_IsValidUnitShown = value;
        }
      }
    }
      /// <summary>
      /// The VT children are read and written through this collection. No setter exists, so the
      /// instance created in Init is the one that serialization sees.
      /// </summary>
      [ElementInfoSeqClsCol("VT",
                                   "",
                                   XmlObjectBase.XmlElementType.Class)]

    public XmlObjectCollection<ValueTimeType> VTCol
    {
      get { return m_VTCol; }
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
