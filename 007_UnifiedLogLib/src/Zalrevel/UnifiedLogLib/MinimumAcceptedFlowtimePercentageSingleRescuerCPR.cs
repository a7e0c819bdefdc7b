/**********************************************************************
 * Schema      -UnifiedLogSchema
 * C# Filename -UnifiedLogLib\MinimumAcceptedFlowtimePercentageSingleRescuerCPR.cs
 * Generated   -06/26/2014 22:11:02
 * C# Version  -Version: 6.00013
 * Class       -MinimumAcceptedFlowtimePercentageSingleRescuerCPR
 * Element     -MinimumAcceptedFlowtimePercentageSingleRescuerCPR (name="MinimumAcceptedFlowtimePercentageSingleRescuerCPR")
 * Type        -Zalrevel.UnifiedLogLib.MinimumAcceptedFlowtimePercentageSingleRescuerCPR
 * Group       -
 * Documentation
 *   The minimum allowed configuration of the manikin with respect to
 *   the flow time percentage indicator. If the flow time percentage is 
 *   equal to or higher than this value the guideline is considered to be
 *   fulfilled. It is the flow time percentage measure for single rescuer
 *   CPR
 **********************************************************************/

using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;
using static LiquidTechnologies.Runtime.Net40.WhitespaceUtils;
using Zalrevel.UnifiedLogLib;
namespace Zalrevel.UnifiedLogLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.element, XmlObjectBase.XmlElementType.Element, "MinimumAcceptedFlowtimePercentageSingleRescuerCPR", "", true, false, ConversionType.String, null, false)]
  public class MinimumAcceptedFlowtimePercentageSingleRescuerCPR : XmlCommonBase
  {
    //***
    //*** Constructors
    //***

    public MinimumAcceptedFlowtimePercentageSingleRescuerCPR() {_elementName="MinimumAcceptedFlowtimePercentageSingleRescuerCPR" ;Init();}
    public MinimumAcceptedFlowtimePercentageSingleRescuerCPR(string elementName) {_elementName=elementName;Init();}

    //***
    //*** Data initialization method
    //***

    protected override void Init()
    {
      Registration.iRegistrationIndicator=0;
      m_Value= "";

      m_IsValidValue= false;
      m_Unit= Enumerations.TYPEUnit.None;

      m_IsValidUnit= false;
      _primitiveValue= "";
    }

    //***
    //*** Clone method
    //***

    public override Object Clone() {
      MinimumAcceptedFlowtimePercentageSingleRescuerCPR o= new MinimumAcceptedFlowtimePercentageSingleRescuerCPR(_elementName);
      o.m_Value= m_Value;
      o.m_IsValidValue= m_IsValidValue;
      o.m_Unit= m_Unit;
      o.m_IsValidUnit= m_IsValidUnit;
      o._primitiveValue= _primitiveValue;
      return o;
    }

    //***
    //*** Target Namespace property
    //***

    protected override string TargetNamespace
    {
      get
      {
        return "";
      }
    }

    //***
    //*** Property  -  Value        
    //***

    protected bool m_IsValidValue;
    protected string m_Value;

    [AttributeInfoPrimitive("value", "", "IsValidValue", ConversionType.String, null, WhitespaceRule.preserve, null, "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public string Value
    {
      get
      {
        if(!m_IsValidValue) throw new LtInvalidStateException("The Property value is not valid. Set valueValid = true");
        return m_Value;
      }
      set
      {
        CheckAttributeRestriction(0, value);
        value= Preserve(value);
        m_IsValidValue= true;
        m_Value= value;
      }
    }

    public bool IsValidValue
    {
      get {return m_IsValidValue;}
      set
      {
        if(value != m_IsValidValue)
        {
          Value= "";
          m_IsValidValue= value;
        }
      }
    }

    //***
    //*** Property  -  Unit        
    //***

    protected bool m_IsValidUnit;
    protected Enumerations.TYPEUnit m_Unit;

    [AttributeInfoEnum("unit", "", "IsValidUnit", typeof(Enumerations), "TYPEUnitFromString", "TYPEUnitToString", null)]
    public Enumerations.TYPEUnit Unit
    {
      get
      {
        if(!m_IsValidUnit) throw new LtInvalidStateException("The Property unit is not valid. Set unitValid = true");
        return m_Unit;
      }
      set
      {
        m_Unit= value;
        m_IsValidUnit= true;
      }
    }

    public bool IsValidUnit
    {
      get {return m_IsValidUnit;}
      set
      {
        if(value != m_IsValidUnit)
        {
          Unit= Enumerations.TYPEUnit.None;
          m_IsValidUnit= value;
        }
      }
    }

    protected string _primitiveValue;

    public string PrimitiveValue 
    {
      get{return _primitiveValue;}
      set{_primitiveValue=Preserve(value);}
    }
    //*** Namespace property

    public override string Namespace
    {
      get
      {
        return "";
      }
    }

    //*** Return root node. This is used for reflection on a class object

    public override XmlObjectBase GetBase()
    {
      return this;
    }
  }
}
