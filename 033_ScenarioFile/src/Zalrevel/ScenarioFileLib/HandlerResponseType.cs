/*
 * Holds a StopAllOther flag and a collection of HandlerType children. StopAllOther starts valid
 * and false, and its getter throws once IsValidStopAllOther is set false. Clone copies the flag
 * and clones each handler, in enumeration order, into the copy's own collection, so later edits to
 * the copy's handlers leave the source untouched.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "HandlerResponseType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.None, null, false)]
  public class HandlerResponseType : XmlCommonBase
  {
    protected bool m_IsValidStopAllOther;
    protected bool m_StopAllOther;

    protected XmlObjectCollection<HandlerType> m_HandlerCol;

    public HandlerResponseType()
    {
      _elementName = "HandlerResponseType";
      Init();
    }

    public HandlerResponseType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_StopAllOther = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidStopAllOther = true;
      // The collection is created here and exposed only through a getter, so it exists from
      // construction and is never replaced.
      m_HandlerCol = new XmlObjectCollection<HandlerType>("Handler", "", 0, -1, false);
    }

    public override Object Clone()
    {
      HandlerResponseType e = new HandlerResponseType(_elementName);
      e.m_StopAllOther = m_StopAllOther;
      e.m_IsValidStopAllOther = m_IsValidStopAllOther;
      foreach (HandlerType obj in m_HandlerCol)
      {
        e.m_HandlerCol.Add((HandlerType)(((XmlObjectBase)obj)).Clone());
      }
      return e;
    }

    protected override String TargetNamespace
    {
      get {return "http://www.zalrevel.com/Scenario";  }
    }

    [AttributeInfoPrimitive("StopAllOther", "", "IsValidStopAllOther", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "false", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool StopAllOther
    {
      get
        {
          if(!m_IsValidStopAllOther)
          {throw new LtInvalidStateException("The Property StopAllOther is not valid. Set StopAllOtherValid = true");}
          return m_StopAllOther;
        }
      set
        {
              // The check runs before the flag and field change, so a throw keeps the previous
              // value and validity.
              CheckAttributeRestriction(0, value);
              m_IsValidStopAllOther = true;
          m_StopAllOther = value;
          NotifyPropertyChanged("StopAllOther");
        }
    }
    public bool IsValidStopAllOther
    {
      get
      { return m_IsValidStopAllOther; }
      set
      {
        // Resets the value to false through the setter and then stores the requested flag. The
        // order matters because the setter forces the flag to true.
        if(value != m_IsValidStopAllOther)
        {
          StopAllOther = Conversions.booleanFromString("false", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidStopAllOther = value;
        }
      }
    }

    [ElementInfoSeqClsCol("Handler", "", XmlElementType.None)]
    public XmlObjectCollection<HandlerType> HandlerCol
    {
      get {return m_HandlerCol; }
    }

    public override string Namespace
    {
      get {return "http://www.zalrevel.com/Scenario";}
    }

    public override XmlObjectBase GetBase() {return this;}

    }
  }
