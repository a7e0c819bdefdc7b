/*
 * Models the "eventList" element as an ordered collection of "evt" child elements, and clones it
 * deeply by cloning each child.
 */
using LiquidTechnologies.Runtime.Net40;
using LiquidTechnologies.Runtime.Net40.Xml;
using LiquidTechnologies.Runtime.Net40.SchemaInfo;

namespace Zalrevel.UnifiedLogLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.NotGrouped, XmlObjectBase.XmlElementType.ComplexType, "eventList", "", true, false)]
  public partial class EventList: XmlCommonBase 
  {
    #region Child Objects

    protected XmlObjectCollection<Evt> m_EvtCol;

    #endregion

    #region Constructors

    public EventList()
    {
       _elementName = "eventList";
       Init();
    }

    public EventList(string elementName)
    {
      _elementName = elementName;
      Init();
    }

    #endregion

    #region Methods

    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // The collection is created for child elements named "evt" with no namespace and a minimum
      // count of 0, so an empty list is valid.
      m_EvtCol = new XmlObjectCollection<Evt>("evt", "", 0, -1, false);
    }

    public override object Clone()
    {
      // Each Evt is cloned and cast back, so the copy shares no child objects with the original.
      EventList var = new EventList(_elementName);   
      foreach(Evt obj in this.m_EvtCol)
        var.m_EvtCol.Add((Evt)obj.Clone());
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

     #region EvtCol

    [ElementInfoSeqClsCol("evt", "", XmlObjectBase.XmlElementType.ComplexType)]                   
    public XmlObjectCollection<Evt> EvtCol
    {
      get
      {
        return m_EvtCol;
      }
    }
    #endregion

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

  } // End EventList class definition
} // End namespace
