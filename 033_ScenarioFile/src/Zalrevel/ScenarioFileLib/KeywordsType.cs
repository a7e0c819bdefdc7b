/*
 * Holds an ordered list of keyword strings, kept in one collection that Init builds and both
 * constructors rely on; KeywordCol hands out that same live collection for callers to fill or
 * read, and Clone copies its entries into a new instance that keeps the same element name.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using System;



namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "KeywordsType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
  public class KeywordsType : XmlCommonBase
  {
    
    /// <summary>
    /// Built by Init with 1 and -1 as its count arguments, and with its Keyword elements in the
    /// empty namespace rather than the target namespace.
    /// </summary>
    protected XmlSimpleTypeCollection<string> m_KeywordCol;
    
    
    public KeywordsType()
    {
      _elementName = "KeywordsType";
      Init();
    }
    
    
    public KeywordsType(System.String elementName)
    {
      _elementName = elementName;
      Init();
    }
    
    
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      m_KeywordCol = new XmlSimpleTypeCollection<string>("Keyword", "", Conversions.ConversionType.type_string, 1, -1, null, WhitespaceUtils.WhitespaceRule.Preserve, new LiquidTechnologies.Runtime.Net40.PrimitiveRestrictions("", "-1", "-1", "", "", "", "", "-1", "-1", "-1"));
    }
    
    
    public override System.Object Clone()
    {
      KeywordsType cloned = new KeywordsType(_elementName);
      // Strings cannot be changed in place, so adding the same references gives the copy an
      // independent list.
      foreach (System.String item in m_KeywordCol)
      {
        cloned.m_KeywordCol.Add(item);
      }
      return cloned;
    }
    
    
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
    
    [ElementInfoSeqPrimCol("Keyword", "")]
    public XmlSimpleTypeCollection<string> KeywordCol
    {
      get { return m_KeywordCol; }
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
