using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreFileLib
{
  /// <summary>
  /// Provides a means of creating classes from an XML string, stream or XElement.
  /// </summary>
  public static class ClassFactory
  {
    private static Dictionary<string, Dictionary<string, Type>> _IDrugConditionTypeMap;
    private static Dictionary<string, Dictionary<string, Type>> _ILogItemConditionTypeMap;
    private static Dictionary<string, Dictionary<string, Type>> _IMetricPerformanceTypeMap;
    private static Dictionary<string, Dictionary<string, Type>> _IScoreTypeMap;
    private static Dictionary<string, Dictionary<string, Type>> _IValueConditionTypeMap;
    private static Dictionary<string, Dictionary<string, Type>> _nsMap;

    // Static Constructor: 
    static ClassFactory()
    {
      _nsMap = new Dictionary<string, Dictionary<string, Type>>();
      Dictionary<string, Type> h = null;

      h = new Dictionary<string, Type>();
      h.Add("AssessmentFile", typeof(Zalrevel.ScoreFileLib.AssessmentFile));
      h.Add("CategoriesGradingModelType", typeof(Zalrevel.ScoreFileLib.CategoriesGradingModelType));
      h.Add("ConditionGroupType", typeof(Zalrevel.ScoreFileLib.ConditionGroupType));
      h.Add("ConditionGroupType_Choice", typeof(Zalrevel.ScoreFileLib.ConditionGroupType_Choice));
      h.Add("DrugAmountConditionType", typeof(Zalrevel.ScoreFileLib.DrugAmountConditionType));
      h.Add("DrugAmountType", typeof(Zalrevel.ScoreFileLib.DrugAmountType));
      h.Add("DrugConditionType", typeof(Zalrevel.ScoreFileLib.DrugConditionType));
      h.Add("DrugInfusionConditionType", typeof(Zalrevel.ScoreFileLib.DrugInfusionConditionType));
      h.Add("EventCountConditionType", typeof(Zalrevel.ScoreFileLib.EventCountConditionType));
      h.Add("EventsTimeDiffMetricPerformanceType", typeof(Zalrevel.ScoreFileLib.EventsTimeDiffMetricPerformanceType));
      h.Add("GradesType", typeof(Zalrevel.ScoreFileLib.GradesType));
      h.Add("GradeType", typeof(Zalrevel.ScoreFileLib.GradeType));
      h.Add("GroupScoreRuleType", typeof(Zalrevel.ScoreFileLib.GroupScoreRuleType));
      h.Add("GroupScoreRuleType_Choice", typeof(Zalrevel.ScoreFileLib.GroupScoreRuleType_Choice));
      h.Add("ImportantTimeRuleType", typeof(Zalrevel.ScoreFileLib.ImportantTimeRuleType));
      h.Add("LegacyGradeMappingType", typeof(Zalrevel.ScoreFileLib.LegacyGradeMappingType));
      h.Add("LegacyGradeMapType", typeof(Zalrevel.ScoreFileLib.LegacyGradeMapType));
      h.Add("LegacyMappingType", typeof(Zalrevel.ScoreFileLib.LegacyMappingType));
      h.Add("LogItemConditionType", typeof(Zalrevel.ScoreFileLib.LogItemConditionType));
      h.Add("MaxPointsType", typeof(Zalrevel.ScoreFileLib.MaxPointsType));
      h.Add("MetricPerformanceType", typeof(Zalrevel.ScoreFileLib.MetricPerformanceType));
      h.Add("OrderItemType", typeof(Zalrevel.ScoreFileLib.OrderItemType));
      h.Add("OrderScoreRuleType", typeof(Zalrevel.ScoreFileLib.OrderScoreRuleType));
      h.Add("OverrideMaxPointsType", typeof(Zalrevel.ScoreFileLib.OverrideMaxPointsType));
      h.Add("OverrideMaxPointType", typeof(Zalrevel.ScoreFileLib.OverrideMaxPointType));
      h.Add("ParameterMetricPerformanceType", typeof(Zalrevel.ScoreFileLib.ParameterMetricPerformanceType));
      h.Add("ParamValueConditionType", typeof(Zalrevel.ScoreFileLib.ParamValueConditionType));
      h.Add("PercentageLimitType", typeof(Zalrevel.ScoreFileLib.PercentageLimitType));
      h.Add("PhaseScoreType", typeof(Zalrevel.ScoreFileLib.PhaseScoreType));
      h.Add("PointsType", typeof(Zalrevel.ScoreFileLib.PointsType));
      h.Add("RoleEventMapType", typeof(Zalrevel.ScoreFileLib.RoleEventMapType));
      h.Add("ScoreCategoriesType", typeof(Zalrevel.ScoreFileLib.ScoreCategoriesType));
      h.Add("ScoreCategoryGradesType", typeof(Zalrevel.ScoreFileLib.ScoreCategoryGradesType));
      h.Add("ScoreCategoryGradeType", typeof(Zalrevel.ScoreFileLib.ScoreCategoryGradeType));
      h.Add("ScoreCategoryType", typeof(Zalrevel.ScoreFileLib.ScoreCategoryType));
      h.Add("ScoreCategoryType_Choice", typeof(Zalrevel.ScoreFileLib.ScoreCategoryType_Choice));
      h.Add("ScoreReportSettingsType", typeof(Zalrevel.ScoreFileLib.ScoreReportSettingsType));
      h.Add("ScoreReportSettingsType_Choice", typeof(Zalrevel.ScoreFileLib.ScoreReportSettingsType_Choice));
      h.Add("ScoreReportsSettingsType", typeof(Zalrevel.ScoreFileLib.ScoreReportsSettingsType));
      h.Add("ScoreRuleType", typeof(Zalrevel.ScoreFileLib.ScoreRuleType));
      h.Add("ScoreRuleType_Type", typeof(Zalrevel.ScoreFileLib.ScoreRuleType_Type));
      h.Add("ScoreType", typeof(Zalrevel.ScoreFileLib.ScoreType));
      h.Add("SubScoreSettingsType", typeof(Zalrevel.ScoreFileLib.SubScoreSettingsType));
      h.Add("SumGradingModelType", typeof(Zalrevel.ScoreFileLib.SumGradingModelType));
      h.Add("TotalScoreSettingsType", typeof(Zalrevel.ScoreFileLib.TotalScoreSettingsType));
      h.Add("UserDefinedMapType", typeof(Zalrevel.ScoreFileLib.UserDefinedMapType));
      h.Add("ValueConditionType", typeof(Zalrevel.ScoreFileLib.ValueConditionType));
      h.Add("ValueSetConditionType", typeof(Zalrevel.ScoreFileLib.ValueSetConditionType));

      _nsMap.Add("", h);

      _IDrugConditionTypeMap = new Dictionary<string, Dictionary<string, Type>>();
      h = new Dictionary<string, Type>();
      h.Add("DrugConditionType", typeof(Zalrevel.ScoreFileLib.DrugConditionType));
      h.Add("DrugInfusionConditionType", typeof(Zalrevel.ScoreFileLib.DrugInfusionConditionType));
      h.Add("DrugAmountConditionType", typeof(Zalrevel.ScoreFileLib.DrugAmountConditionType));
      _IDrugConditionTypeMap.Add("", h);

      _ILogItemConditionTypeMap = new Dictionary<string, Dictionary<string, Type>>();
      h = new Dictionary<string, Type>();
      h.Add("LogItemConditionType", typeof(Zalrevel.ScoreFileLib.LogItemConditionType));
      h.Add("EventCountConditionType", typeof(Zalrevel.ScoreFileLib.EventCountConditionType));
      h.Add("ValueConditionType", typeof(Zalrevel.ScoreFileLib.ValueConditionType));
      h.Add("DrugConditionType", typeof(Zalrevel.ScoreFileLib.DrugConditionType));
      h.Add("ValueSetConditionType", typeof(Zalrevel.ScoreFileLib.ValueSetConditionType));
      _ILogItemConditionTypeMap.Add("", h);

      _IMetricPerformanceTypeMap = new Dictionary<string, Dictionary<string, Type>>();
      h = new Dictionary<string, Type>();
      h.Add("MetricPerformanceType", typeof(Zalrevel.ScoreFileLib.MetricPerformanceType));
      h.Add("EventsTimeDiffMetricPerformanceType", typeof(Zalrevel.ScoreFileLib.EventsTimeDiffMetricPerformanceType));
      h.Add("ParameterMetricPerformanceType", typeof(Zalrevel.ScoreFileLib.ParameterMetricPerformanceType));
      _IMetricPerformanceTypeMap.Add("", h);

      _IScoreTypeMap = new Dictionary<string, Dictionary<string, Type>>();
      h = new Dictionary<string, Type>();
      h.Add("ScoreType", typeof(Zalrevel.ScoreFileLib.ScoreType));
      h.Add("ImportantTimeRuleType", typeof(Zalrevel.ScoreFileLib.ImportantTimeRuleType));
      h.Add("ScoreRuleType", typeof(Zalrevel.ScoreFileLib.ScoreRuleType));
      h.Add("OrderScoreRuleType", typeof(Zalrevel.ScoreFileLib.OrderScoreRuleType));
      _IScoreTypeMap.Add("", h);

      _IValueConditionTypeMap = new Dictionary<string, Dictionary<string, Type>>();
      h = new Dictionary<string, Type>();
      h.Add("ValueConditionType", typeof(Zalrevel.ScoreFileLib.ValueConditionType));
      h.Add("ParamValueConditionType", typeof(Zalrevel.ScoreFileLib.ParamValueConditionType));
      _IValueConditionTypeMap.Add("", h);
    }

    /// <summary>
    /// Creates an object based on the given XML string.
    /// </summary>
    /// <param name="xmlIn">The XML string</param>
    /// <returns>The object created.</returns>
    public static XmlObjectBase FromXml(string xmlIn)
    {
      return FromXml(xmlIn, XmlSerializationContext.Default);
    }

    /// <summary>
    /// Creates an object based on the given XML string.
    /// </summary>
    /// <param name="xmlIn">The XML string</param>
    /// <param name="context">The serialisation context to use</param>
    /// <returns>The object created.</returns>
    public static XmlObjectBase FromXml(string xmlIn, XmlSerializationContext context)
    {
      return (ClassFactory.FromXmlElement(XmlObjectBase.LoadXmlDocument(xmlIn, context).Root, context));
    }

    /// <summary>
    /// Creates an object based on the XML in a stream.
    /// </summary>
    /// <param name="stream">The stream containing the XML</param>
    /// <returns>The object created.</returns>
    public static XmlObjectBase FromXmlStream(Stream stream)
    {
      return FromXmlStream(stream, XmlSerializationContext.Default);
    }

    /// <summary>
    /// Creates an object based on the XML in a stream.
    /// </summary>
    /// <param name="stream">The stream containing the XML</param>
    /// <param name="context">The serialisation context to use</param>
    /// <returns>The object created.</returns>
    public static XmlObjectBase FromXmlStream(Stream stream, XmlSerializationContext context)
    {
      return (ClassFactory.FromXmlElement(XmlObjectBase.LoadXmlDocument(stream, context).Root, context));
    }

    /// <summary>
    /// Creates an object based on the given XElement and its children.
    /// </summary>
    /// <param name="xmlParent">The XElement</param>
    /// <returns>The object created.</returns>
    public static XmlObjectBase FromXmlElement(XElement xmlParent)
    {
      return FromXmlElement(xmlParent, XmlSerializationContext.Default);
    }

    /// <summary>
    /// Creates an object based on the given XElement and its children.
    /// </summary>
    /// <param name="xmlParent">The XElement</param>
    /// <param name="context">The serialisation context to use</param>
    /// <returns>The object created.</returns>
    public static XmlObjectBase FromXmlElement(XElement xmlParent, XmlSerializationContext context)
    {
      string tagName = "";
      string ns = "";

      if (ClassFactoryHelper.GetElementType(xmlParent) == "")
      {
        tagName = xmlParent.Name.LocalName;
        ns = xmlParent.Name.NamespaceName;
      }
      else
      {
        tagName = ClassFactoryHelper.GetElementType(xmlParent);
        ns = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
      }

      XmlObjectBase ret = ClassFactoryHelper.CreateObject(_nsMap, tagName, ns, context);
      if (ret == null)
      {
        throw new LtException(string.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", tagName, ns));
      }

      ret.FromXmlElement(xmlParent, context);
      return ret;
    }

    /// <summary>
    /// A helper method used to create objects during Xml Deserialization. It determines 
    /// the appropriate concrete class and creates it based on the given XML element.
    /// </summary>
    /// <param name="xmlParent">The XElement to use</param>
    /// <param name="context">The serialisation context to use</param>
    /// <returns>The created object</returns>
    public static IDrugConditionType IDrugConditionTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
    {
      IDrugConditionType ret = null;

      string st = ClassFactoryHelper.GetElementType(xmlParent);

      if (st == "")
      {
        return new Zalrevel.ScoreFileLib.DrugConditionType();
      }

      if (ret == null)
      {
        ret = ClassFactoryHelper.CreateObject(_IDrugConditionTypeMap, st, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IDrugConditionType;
      }

      return ret;
    }
    /// <summary>
    /// A helper method used to create objects during Xml Deserialization. It determines 
    /// the appropriate concrete class and creates it based on the given XML element.
    /// </summary>
    /// <param name="xmlParent">The XElement to use</param>
    /// <param name="context">The serialisation context to use</param>
    /// <returns>The created object</returns>
    public static ILogItemConditionType ILogItemConditionTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
    {
      ILogItemConditionType ret = null;

      string st = ClassFactoryHelper.GetElementType(xmlParent);

      if (st == "")
      {
        return new Zalrevel.ScoreFileLib.LogItemConditionType();
      }

      if (ret == null)
      {
        ret = IValueConditionTypeCreateObject(xmlParent, context);
      }

      if (ret == null)
      {
        ret = IDrugConditionTypeCreateObject(xmlParent, context);
      }

      if (ret == null)
      {
        ret = ClassFactoryHelper.CreateObject(_ILogItemConditionTypeMap, st, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as ILogItemConditionType;
      }

      return ret;
    }
    /// <summary>
    /// A helper method used to create objects during Xml Deserialization. It determines 
    /// the appropriate concrete class and creates it based on the given XML element.
    /// </summary>
    /// <param name="xmlParent">The XElement to use</param>
    /// <param name="context">The serialisation context to use</param>
    /// <returns>The created object</returns>
    public static IMetricPerformanceType IMetricPerformanceTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
    {
      IMetricPerformanceType ret = null;

      string st = ClassFactoryHelper.GetElementType(xmlParent);

      if (st == "")
      {
        return new Zalrevel.ScoreFileLib.MetricPerformanceType();
      }

      if (ret == null)
      {
        ret = ClassFactoryHelper.CreateObject(_IMetricPerformanceTypeMap, st, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IMetricPerformanceType;
      }

      return ret;
    }
    /// <summary>
    /// A helper method used to create objects during Xml Deserialization. It determines 
    /// the appropriate concrete class and creates it based on the given XML element.
    /// </summary>
    /// <param name="xmlParent">The XElement to use</param>
    /// <param name="context">The serialisation context to use</param>
    /// <returns>The created object</returns>
    public static IScoreType IScoreTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
    {
      IScoreType ret = null;

      string st = ClassFactoryHelper.GetElementType(xmlParent);

      if (st == "")
      {
        return new Zalrevel.ScoreFileLib.ScoreType();
      }

      if (ret == null)
      {
        ret = ClassFactoryHelper.CreateObject(_IScoreTypeMap, st, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IScoreType;
      }

      return ret;
    }
    /// <summary>
    /// A helper method used to create objects during Xml Deserialization. It determines 
    /// the appropriate concrete class and creates it based on the given XML element.
    /// </summary>
    /// <param name="xmlParent">The XElement to use</param>
    /// <param name="context">The serialisation context to use</param>
    /// <returns>The created object</returns>
    public static IValueConditionType IValueConditionTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
    {
      IValueConditionType ret = null;

      string st = ClassFactoryHelper.GetElementType(xmlParent);

      if (st == "")
      {
        return new Zalrevel.ScoreFileLib.ValueConditionType();
      }

      if (ret == null)
      {
        ret = ClassFactoryHelper.CreateObject(_IValueConditionTypeMap, st, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IValueConditionType;
      }

      return ret;
    }
  }

}
