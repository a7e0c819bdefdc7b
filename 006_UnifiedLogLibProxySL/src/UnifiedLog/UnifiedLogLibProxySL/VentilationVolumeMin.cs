/*
 * Represents one VentilationVolumeMin XML element: a string value attribute, a TYPEUnit unit
 * attribute and a primitive string, with validity flags guarding the first two. Assigning Value or
 * Unit marks it valid. Flipping IsValidValue or IsValidUnit resets the stored data to "" or None
 * before applying the new flag. Reading either property while its flag is false throws
 * LtInvalidStateException. Init establishes the empty, invalid starting state, and Clone copies
 * every field into a new instance created with the same element name.
 */
using LiquidTechnologies.Runtime.Silverlight50;


namespace Zalrevel.UnifiedLogLib
{

  [XmlObjectInfoAttribute(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Class, "VentilationVolumeMin", "", true, false, Conversions.ConversionType.VisibleString, null, false)]
  
  public class VentilationVolumeMin
  : XmlCommonBase
  {

    /// <summary>
    /// Each flag pairs with the field below it, and the attribute metadata refers to it by its
    /// property name. A false flag makes the matching getter throw.
    /// </summary>
    protected bool m_IsValidValue;
    protected string m_Value;
    protected Enumerations.TYPEUnit m_Unit;
    protected bool m_IsValidUnit;
    #region Attributes

    protected string _primitiveValue;
    #endregion

    public VentilationVolumeMin()
      : base()
    {
      _elementName = "VentilationVolumeMin";
      Init();
    }

    /// <summary>
    /// Callers that nest this type under a different tag use this constructor. It resets through
    /// Init exactly like the default one.
    /// </summary>
    public VentilationVolumeMin(string elementName)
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

      // Value starts as "" but invalid, so an untouched instance throws on reading Value or Unit.
      m_Value = "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;
      #region Attribute Initialization

      this._primitiveValue = "";
      #endregion
    }

    public override object Clone()
    {
      // The copy's element name comes from the source rather than the default, so a renamed
      // instance stays renamed after cloning.
      VentilationVolumeMin newVentilationVolumeMin = new VentilationVolumeMin(this._elementName);

      newVentilationVolumeMin.m_Value = m_Value;
      newVentilationVolumeMin.m_IsValidValue = m_IsValidValue;
      newVentilationVolumeMin.m_Unit = m_Unit;
      newVentilationVolumeMin.m_IsValidUnit = m_IsValidUnit;
      
      #region  Attribute Cloning

      newVentilationVolumeMin._primitiveValue = this._primitiveValue;
      #endregion

      return newVentilationVolumeMin;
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

      [AttributeInfoPrimitive("value",
                                     "",
                                     "IsValidValue",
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

    public string Value
    {
      get
      {
        if (!m_IsValidValue)
        {
          throw new LtInvalidStateException("The Property " + "value" +
                                            " is not valid. Set " + "valueValid = true");
        }
        return m_Value;
      }
      set
      {
        // The check runs on the unmodified input. A rejected value leaves both the old value and
        // its flag in place.
        CheckAttributeRestriction(0, value);

        value = WhitespaceUtils.Preserve(value);

        // Assigning any string, including "", flips the flag to true.
        m_IsValidValue = true;
        m_Value = value;
      }
    }

    public bool IsValidValue
    {
      get { return m_IsValidValue; }
      set
      {
        if (value != m_IsValidValue)
        {
          // Ordering matters here: the Value setter sets the flag to true, so the flag must be
          // written afterwards for false to hold. Setting IsValidValue to the value it already has
          // changes nothing.
          Value = "";
          m_IsValidValue = value;
        }
      }
    }
      [AttributeInfoEnum("unit",
                              "",
                              "IsValidUnit",
                              typeof(Enumerations),
                              "TYPEUnitFromString",
                              "TYPEUnitToString",
                              null)]
    public Enumerations.TYPEUnit Unit
    {
      get
      {
        if (!m_IsValidUnit)
        {
          throw new LtInvalidStateException("The Property " + "unit" +
                                            " is not valid. Set " + "unitValid = true");
        }
        return m_Unit;
      }
      set
      {
        // No restriction check applies to Unit. Every enum value is stored and marks the unit
        // valid.
        m_Unit = value;
        m_IsValidUnit = true;
      }
    }

    public bool IsValidUnit
    {
      get { return m_IsValidUnit; }
      set
      {
        if (value != m_IsValidUnit)
        {
          // Unit's setter raises the flag, so the line after it is what makes false take effect.
          // The stored unit becomes None either way.
          Unit = Enumerations.TYPEUnit.None;
          m_IsValidUnit = value;
        }
      }
    }

    /// <summary>
    /// Gets Primitive Value.
    /// </summary>
    public string PrimitiveValue
    {
      get
      {
        return this._primitiveValue;
      }
      set
      {
        // Unlike Value and Unit, this string has no flag and no check, so it can always be read.
        this._primitiveValue = WhitespaceUtils.Preserve(value);
      }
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
