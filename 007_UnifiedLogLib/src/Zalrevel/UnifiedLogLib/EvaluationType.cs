/*
 * Models an XML element whose text content is kept as a string in PrimitiveValue, with two
 * optional attributes, "value" and "unit". Both attributes follow the flag pattern: reading one
 * while its flag is false throws LtInvalidStateException, and changing the flag through
 * IsValidValue or IsValidUnit resets the stored value. Init sets the defaults and Clone copies all
 * five fields.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Xml;
using LiquidTechnologies.Runtime.Net40.SchemaInfo;

namespace Zalrevel.UnifiedLogLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NotGrouped, XmlObjectBase.XmlElementType.ComplexType, "EvaluationType", "", true, false, Conversions.ConversionType.String, null, false)]
  public partial class EvaluationType: XmlCommonBase 
  {
    #region Attributes

    protected bool m_IsValidValue;
    protected System.String m_Value;

    /// <summary>
    /// Unlike the other optional fields, the enum field comes before its flag; the reset value is
    /// TYPEUnit.None.
    /// </summary>
    protected Enumerations.TYPEUnit m_Unit;
    protected bool m_IsValidUnit;

    /// <summary>
    /// Holds the element's text content, separate from the two attributes.
    /// </summary>
    protected System.String _primitiveValue;
    #endregion

    #region Constructors

    public EvaluationType()
    {
       _elementName = "EvaluationType";
       Init();
    }

    public EvaluationType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    #endregion

    #region Methods

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;

      m_Value =  "";
      m_IsValidValue = false;
      m_Unit = Enumerations.TYPEUnit.None;
      m_IsValidUnit = false;

      _primitiveValue = "";
    }

    public override object Clone()
    {
      EvaluationType var = new EvaluationType(_elementName);

      var.m_Value = this.m_Value;
      var.m_IsValidValue = this.m_IsValidValue;
      var.m_Unit = this.m_Unit;
      var.m_IsValidUnit = this.m_IsValidUnit;

      var._primitiveValue = this._primitiveValue;

      return var;
    }
    #endregion

    #region Properties

    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

     #region Value

    /// <summary>
    /// The XML attribute is named "value" in lowercase even though the property is Value.
    /// </summary>
    [AttributeInfoPrimitive("value", "", "IsValidValue", Conversions.ConversionType.String, null, WhitespaceUtils.WhitespaceRule.Preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]                   
    public System.String Value
    {
      get
      {
        if (!m_IsValidValue)
          throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
        return m_Value;
      }
      set
      {
        CheckAttributeRestriction(0, value);
                      value = WhitespaceUtils.Preserve(value);
    
        m_IsValidValue = true;         
        m_Value = value;
      }
    }

    public bool IsValidValue
    {
      get {return m_IsValidValue;}
      set 
      {
        if (value != m_IsValidValue)
        {
          Value = "";

          m_IsValidValue = value;
        }
      }
    }
    #endregion
    #region Unit

    /// <summary>
    /// Enum metadata names the Enumerations methods TYPEUnitFromString and TYPEUnitToString for
    /// converting between the enum and its text form.
    /// </summary>
    [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
    public Enumerations.TYPEUnit Unit
    {
      get
      {
        if (!m_IsValidUnit)
          throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
        return m_Unit;
      }
      set
      {
        // No restriction check runs here, so any TYPEUnit value, None included, is stored and
        // marked valid.
        m_Unit = value;
        m_IsValidUnit = true;
      }
    }

    public bool IsValidUnit
    {
      get {return m_IsValidUnit;}
      set 
      {
        if (value != m_IsValidUnit)
        {
          Unit = Enumerations.TYPEUnit.None;

          m_IsValidUnit = value;
        }
      }
    }
    #endregion
    /// <summary>
    /// The content has no validity flag; the setter applies Preserve and stores the result, and a
    /// new object holds the empty string.
    /// </summary>
    public string PrimitiveValue
    {
      get {return _primitiveValue;}
      set {_primitiveValue = WhitespaceUtils.Preserve(value);}
    }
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

  } // End EvaluationType class definition
} // End namespace
