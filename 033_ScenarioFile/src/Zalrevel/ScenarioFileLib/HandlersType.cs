/*
 * Wraps a collection of HandlerExecutionElementsType entries, each kept under the element name
 * "Handler". Init creates the empty collection. Clone fills a fresh copy's collection with a clone
 * of each entry, so the copy's handlers are independent of the source's.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "HandlersType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
  public class HandlersType : XmlCommonBase
  {
    protected XmlObjectCollection<HandlerExecutionElementsType> m_HandlerCol;

    public HandlersType()
    {
      _elementName = "HandlersType";
      Init();
    }

    public HandlersType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_HandlerCol = new XmlObjectCollection<HandlerExecutionElementsType>("Handler", "", 1, -1, false);
    }

    public override Object Clone()
    {
      HandlersType e = new HandlersType(_elementName);
      foreach (HandlerExecutionElementsType obj in m_HandlerCol)
      {
        e.m_HandlerCol.Add((HandlerExecutionElementsType)(((XmlObjectBase)obj)).Clone());
      }
      return e;
    }

    protected override String TargetNamespace
    {
      get {return "http://www.zalrevel.com/Scenario";  }
    }

    [ElementInfoSeqClsCol("Handler", "", XmlElementType.None)]
    public XmlObjectCollection<HandlerExecutionElementsType> HandlerCol
    {
      // Returns the same collection instance every time; there is no setter, so changes are made
      // by editing its contents.
      get {return m_HandlerCol; }
    }

    public override string Namespace
    {
      get {return "http://www.zalrevel.com/Scenario";}
    }

    public override XmlObjectBase GetBase() {return this;}

    }
  }
