/**********************************************************************
 * Schema      -UnifiedLogSchema
 * C# Filename -UnifiedLogLib\NameValuesType.cs
 * Generated   -06/26/2014 22:11:02
 * C# Version  -Version: 6.00013
 * Class       -NameValuesType
 * Group Type  -NameValuesType (name="NameValuesType")
 * Type        -Zalrevel.UnifiedLogLib.NameValuesType
 * Content Type-Element
 * Documentation
 *   Type for describing Name-Values pairs
 **********************************************************************/

using System;
using System.Xml.Schema;
using LiquidTechnologies.Runtime.Net40;
using static LiquidTechnologies.Runtime.Net40.Conversions;
using static LiquidTechnologies.Runtime.Net40.WhitespaceUtils;
using Zalrevel.UnifiedLogLib;
namespace Zalrevel.UnifiedLogLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.element, XmlObjectBase.XmlElementType.Element, "NameValuesType", "", true, false, ConversionType.Element, null, false)]
  public class NameValuesType : XmlCommonBase
  {
    //***
    //*** Constructors
    //***

    public NameValuesType() {_elementName="NameValuesType" ;Init();}
    public NameValuesType(string elementName) {_elementName=elementName;Init();}

    //***
    //*** Data initialization method
    //***

    protected override void Init()
    {
      Registration.iRegistrationIndicator=0;
      m_NameValueCol= new XmlObjectCollection<NameValueType>("NameValue", "", 0, -1,false);
    }

    //***
    //*** Clone method
    //***

    public override Object Clone() {
      NameValuesType o= new NameValuesType(_elementName);
      foreach(NameValueType x in m_NameValueCol) o.m_NameValueCol.Add((NameValueType)x.Clone());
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
    //*** Property  -  NameValueCol        
    //***

    protected XmlObjectCollection<NameValueType> m_NameValueCol;

    [ElementInfoSeqClsCol("NameValue","",XmlObjectBase.XmlElementType.Element)]
    public XmlObjectCollection<NameValueType> NameValueCol
    {
      get { return m_NameValueCol;}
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
