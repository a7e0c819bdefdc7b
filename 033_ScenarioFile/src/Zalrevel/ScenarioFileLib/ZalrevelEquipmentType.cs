/*
 * Holds a list of equipment-needed strings. Init creates the collection that both constructors
 * rely on, ZalrevelEquipmentNeededCol exposes that same collection to callers, and Clone copies
 * its entries into a new instance.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using System;



namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "ZalrevelEquipmentType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
  public class ZalrevelEquipmentType : XmlCommonBase
  {
    
    protected XmlSimpleTypeCollection<string> m_ZalrevelEquipmentNeededCol;
    
    
    public ZalrevelEquipmentType()
    {
      _elementName = "ZalrevelEquipmentType";
      Init();
    }
    
    
    public ZalrevelEquipmentType(System.String elementName)
    {
      _elementName = elementName;
      Init();
    }
    
    
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // Built with 0 and -1 as its count arguments, where KeywordsType passes 1, and with
      // ZalrevelEquipmentNeeded elements in the target namespace rather than the empty one.
      m_ZalrevelEquipmentNeededCol = new XmlSimpleTypeCollection<string>("ZalrevelEquipmentNeeded", "http://www.zalrevel.com/Scenario", Conversions.ConversionType.type_string, 0, -1, null, WhitespaceUtils.WhitespaceRule.Preserve, new LiquidTechnologies.Runtime.Net40.PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1"));
    }
    
    
    public override System.Object Clone()
    {
      // Passing the element name keeps the copy's element name equal to this instance's.
      ZalrevelEquipmentType cloned = new ZalrevelEquipmentType(_elementName);
      // Strings cannot be changed in place, so copying the references yields a list that edits to
      // either instance will not affect.
      foreach (System.String item in m_ZalrevelEquipmentNeededCol)
      {
        cloned.m_ZalrevelEquipmentNeededCol.Add(item);
      }
      return cloned;
    }
    
    
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
    
    [ElementInfoSeqPrimCol("ZalrevelEquipmentNeeded", "http://www.zalrevel.com/Scenario")]
    public XmlSimpleTypeCollection<string> ZalrevelEquipmentNeededCol
    {
      get { return m_ZalrevelEquipmentNeededCol; }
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
