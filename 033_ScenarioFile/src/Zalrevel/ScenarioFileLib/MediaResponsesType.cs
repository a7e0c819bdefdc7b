/*
 * Holds the list of MediaResponseType entries. Init builds the collection that both constructors
 * rely on, MediaResponseCol exposes that live collection for adding or reading entries, and Clone
 * builds a new instance holding a copy of each entry.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using System;



namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "MediaResponsesType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
  public class MediaResponsesType : XmlCommonBase
  {
    
    protected XmlObjectCollection<MediaResponseType> m_MediaResponseCol;
    
    
    public MediaResponsesType()
    {
      _elementName = "MediaResponsesType";
      Init();
    }
    
    
    public MediaResponsesType(System.String elementName)
    {
      _elementName = elementName;
      Init();
    }
    
    
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // Built with 1 and -1 as its count arguments, and with MediaResponse elements in the empty
      // namespace.
      m_MediaResponseCol = new XmlObjectCollection<MediaResponseType>("MediaResponse", "", 1, -1, false);
    }
    
    
    public override System.Object Clone()
    {
      MediaResponsesType cloned = new MediaResponsesType(_elementName);
      foreach (MediaResponseType item in m_MediaResponseCol)
      {
        // Each response is cloned, which in turn deep-copies its DisplayName and ReporterRoleIds,
        // so the copy shares no response objects with the original.
        cloned.m_MediaResponseCol.Add((MediaResponseType)item.Clone());
      }
      return cloned;
    }
    
    
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
    
    [ElementInfoSeqClsCol("MediaResponse", "", XmlObjectBase.XmlElementType.Element)]
    public XmlObjectCollection<MediaResponseType> MediaResponseCol
    {
      get { return m_MediaResponseCol; }
    }
    
    
    public override String Namespace
    { 
      get { return "http://www.zalrevel.com/Scenario"; }
      
    }
    
    public override LiquidTechnologies.Runtime.Net40.XmlObjectBase GetBase()
    {
      return this;
    }
  }
}
