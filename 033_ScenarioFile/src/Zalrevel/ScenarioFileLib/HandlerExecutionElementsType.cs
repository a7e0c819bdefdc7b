/*
 * Models a named handler as a collection of ExecutionElementType children, an optional Active
 * attribute that starts valid and true, and a mandatory Name child. Init builds the collection and
 * a default Name. Clone deep-copies the children and the Name. The Name setter sets the element
 * name "Name" on the child before storing it.
 */
using System;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;

namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.None, XmlObjectBase.XmlElementType.None, "HandlerExecutionElementsType", "http://www.zalrevel.com/Scenario", true, true, Conversions.ConversionType.None, null, false)]
  public class HandlerExecutionElementsType : XmlCommonBase, IExecutionElementsType
  {
    /// <summary>
    /// Only a getter exposes this field, so the collection object is fixed for the life of the
    /// instance; callers add and remove items through it.
    /// </summary>
    protected XmlObjectCollection<ExecutionElementType> m_ExecutionElementCol;

    protected bool m_IsValidActive;
    protected bool m_Active;

    protected TranslatableStringType m_Name;

    public HandlerExecutionElementsType()
    {
      _elementName = "HandlerExecutionElementsType";
      Init();
    }

    public HandlerExecutionElementsType(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_ExecutionElementCol = new XmlObjectCollection<ExecutionElementType>("ExecutionElement", "", 1, -1, false);
      m_Active = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
      m_IsValidActive = true;
      // Name starts as a new child rather than null, so it is present before any caller assigns
      // one.
      m_Name = new TranslatableStringType("Name");
    }

    public override Object Clone()
    {
      HandlerExecutionElementsType e = new HandlerExecutionElementsType(_elementName);
      // The clone's Init already created an empty collection. Each source item is cloned and added
      // in enumeration order, so edits to the copy's items do not reach the source.
      foreach (ExecutionElementType obj in m_ExecutionElementCol)
      {
        e.m_ExecutionElementCol.Add((ExecutionElementType)(((XmlObjectBase)obj)).Clone());
      }
      e.m_Active = m_Active;
      e.m_IsValidActive = m_IsValidActive;
      // Replaces the default Name that the clone's Init created with a clone of the source's Name,
      // or with null if the source holds none.
      e.m_Name = null;
      if (m_Name != null)
      {
        e.m_Name = (TranslatableStringType)((m_Name)).Clone();
      }
      return e;
    }

    protected override String TargetNamespace
    {
      get {return "http://www.zalrevel.com/Scenario";  }
    }

    [ElementInfoSeqClsCol("ExecutionElement", "", XmlElementType.None)]
    public XmlObjectCollection<ExecutionElementType> ExecutionElementCol
    {
      get {return m_ExecutionElementCol; }
    }

    [AttributeInfoPrimitive("Active", "", "IsValidActive", Conversions.ConversionType.Boolean, null, WhitespaceUtils.WhitespaceRule.Collapse, "true", "", "-1", "-1", "", "", "", "", "-1", "-1", "-1")]
    public bool Active
    {
      get
        {
          if(!m_IsValidActive)
          {throw new LtInvalidStateException("The Property Active is not valid. Set ActiveValid = true");}
          return m_Active;
        }
      set
        {
              CheckAttributeRestriction(0, value);
              m_IsValidActive = true;
          m_Active = value;
          NotifyPropertyChanged("Active");
        }
    }
    public bool IsValidActive
    {
      get
      { return m_IsValidActive; }
      set
      {
        // Ordered reset: true goes through the Active setter, which marks the attribute valid, and
        // then the flag takes the requested value. Clearing it leaves m_Active true but
        // unreadable.
        if(value != m_IsValidActive)
        {
          Active = Conversions.booleanFromString("true", WhitespaceUtils.WhitespaceRule.Collapse);
          m_IsValidActive = value;
        }
      }
    }

    [ElementInfoSeqClsMnd("Name", "", XmlElementType.None, typeof(TranslatableStringType), false)]
    public TranslatableStringType Name
    {
      get{ return m_Name; }
      set
        {
          // Throw_IfPropertyIsNull is called with the value first. The null test after it only
          // guards SetElementName, and the value is stored either way.
          Throw_IfPropertyIsNull(value, "Name");
          if(value != null)
          {
            SetElementName((XmlObjectBase)value, "Name");
          }
          m_Name = value;
          NotifyPropertyChanged("Name");
        }
    }

    public override string Namespace
    {
      get {return "http://www.zalrevel.com/Scenario";}
    }

    public override XmlObjectBase GetBase() {return this;}

    }
  }
