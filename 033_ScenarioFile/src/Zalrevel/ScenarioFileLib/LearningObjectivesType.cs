/*
 * Holds a list of translatable learning-objective entries. Init creates the collection, so both
 * constructors and Clone start from an empty list. LearningObjectiveCol exposes that live
 * collection, and Clone fills a new instance with a copy of each entry.
 */
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.ScenarioFile;
using System;



namespace Zalrevel.ScenarioFileLib
{
  [XmlObjectInfo(XmlObjectBase.XmlElementGroupType.Sequence, XmlObjectBase.XmlElementType.Element, "LearningObjectivesType", "http://www.zalrevel.com/Scenario", true, false, Conversions.ConversionType.type_none, null, false)]
  public class LearningObjectivesType : XmlCommonBase
  {
    
    protected XmlObjectCollection<TranslatableStringType> m_LearningObjectiveCol;
    
    
    public LearningObjectivesType()
    {
      _elementName = "LearningObjectivesType";
      Init();
    }
    
    
    public LearningObjectivesType(System.String elementName)
    {
      _elementName = elementName;
      Init();
    }
    
    
    protected override void Init()
    {
      Registration.iRegistrationIndicator = 0;
      // Unlike the keyword list, this collection is built with 0 as its first count argument, and
      // its LearningObjective elements carry the target namespace.
      m_LearningObjectiveCol = new XmlObjectCollection<TranslatableStringType>("LearningObjective", "http://www.zalrevel.com/Scenario", 0, -1, false);
    }
    
    
    public override System.Object Clone()
    {
      LearningObjectivesType cloned = new LearningObjectivesType(_elementName);
      foreach (TranslatableStringType item in m_LearningObjectiveCol)
      {
        // Each entry is cloned, so editing a TranslatableStringType in the copy leaves the
        // original untouched; the cast throws unless Clone returns that type.
        cloned.m_LearningObjectiveCol.Add((TranslatableStringType)item.Clone());
      }
      return cloned;
    }
    
    
    protected override string TargetNamespace { get { return "http://www.zalrevel.com/Scenario"; } }
    
    
    [ElementInfoSeqClsCol("LearningObjective", "http://www.zalrevel.com/Scenario", XmlObjectBase.XmlElementType.Element)]
    public XmlObjectCollection<TranslatableStringType> LearningObjectiveCol
    {
      get { return m_LearningObjectiveCol; }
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
