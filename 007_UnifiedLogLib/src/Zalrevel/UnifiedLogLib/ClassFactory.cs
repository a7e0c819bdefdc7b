/*
 * Maps XML element names, or the type name that ClassFactoryHelper.GetElementType reports for an
 * element, to concrete classes, and builds the matching object from XML text, a file, a stream or
 * an element. A static constructor fills two lookup tables once. Both tables are keyed first by
 * namespace URI, where only the empty namespace is registered, and then by name. Every FromXml
 * overload parses an XmlDocument and passes its root element to FromXmlElement. That method picks
 * a name and namespace, creates the class through ClassFactoryHelper.CreateObject, and then has
 * the new object read itself from the element. IGradeableLogItemTypeCreateObject uses the smaller
 * second table and leaves loading the content to its caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.UnifiedLogLib
{

public static class ClassFactory
{
  /// <summary>
  /// Lookup used only by IGradeableLogItemTypeCreateObject. It holds six names under the empty
  /// namespace, so a reported type outside those six cannot be created through it.
  /// </summary>
  static private Dictionary<string, Dictionary<string, Type>> _IGradeableLogItemTypeMap = null;

  /// <summary>
  /// General lookup used by FromXmlElement. The outer key is a namespace URI and the inner key is
  /// an element or type name. Only the "" namespace entry is filled.
  /// </summary>
  static private Dictionary<string, Dictionary<string, Type>> _nsMap = null;

  /// <summary>
  /// Runs once, before the class is first used. Dictionary.Add throws on a duplicate key, so adding
  /// the same name twice would make the type initializer fail, and every later call to ClassFactory
  /// would then throw TypeInitializationException.
  /// </summary>
  static ClassFactory()
  {
    _nsMap = new Dictionary<string, Dictionary<string, Type>>();
    Dictionary<string, Type> _map = null;
    _map = new Dictionary<string, Type>();
    _map.Add("AedEvaluationType", typeof(AedEvaluationType));
    _map.Add("AedTimeFirstCompression", typeof(AedTimeFirstCompression));
    _map.Add("AedTimePads", typeof(AedTimePads));
    _map.Add("AedTimeShock", typeof(AedTimeShock));
    _map.Add("AnyLogItemType", typeof(AnyLogItemType));
    _map.Add("CommentType", typeof(CommentType));
    _map.Add("CompositeEventStartType", typeof(CompositeEventStartType));
    _map.Add("CompressionAcceptableReleaseDepth", typeof(CompressionAcceptableReleaseDepth));
    _map.Add("CompressionAcceptableReleaseForce", typeof(CompressionAcceptableReleaseForce));
    _map.Add("CompressionDepthMax", typeof(CompressionDepthMax));
    _map.Add("CompressionDepthMin", typeof(CompressionDepthMin));
    _map.Add("CompressionDetectDepth", typeof(CompressionDetectDepth));
    _map.Add("CompressionDetectForce", typeof(CompressionDetectForce));
    _map.Add("CompressionInactivityLevel0TimeoutCPR", typeof(CompressionInactivityLevel0TimeoutCPR));
    _map.Add("CompressionInactivityLevel0TimeoutVentilationsOnly", typeof(CompressionInactivityLevel0TimeoutVentilationsOnly));
    _map.Add("CompressionInactivityLevel1Timeout", typeof(CompressionInactivityLevel1Timeout));
    _map.Add("CompressionInactivityLevel2Timeout", typeof(CompressionInactivityLevel2Timeout));
    _map.Add("CompressionInactivityLevel3Timeout", typeof(CompressionInactivityLevel3Timeout));
    _map.Add("CompressionRateMax", typeof(CompressionRateMax));
    _map.Add("CompressionRateMin", typeof(CompressionRateMin));
    _map.Add("CompressionRateTarget", typeof(CompressionRateTarget));
    _map.Add("CompressionsBetweenVentilations", typeof(CompressionsBetweenVentilations));
    _map.Add("CompressionsBetweenVentilationsTwoRescuer", typeof(CompressionsBetweenVentilationsTwoRescuer));
    _map.Add("CompressionTooDeepIsValid", typeof(CompressionTooDeepIsValid));
    _map.Add("CompressionTooDeepSetting", typeof(CompressionTooDeepSetting));
    _map.Add("DeviceInfo", typeof(DeviceInfo));
    _map.Add("DrugEventType", typeof(DrugEventType));
    _map.Add("EvaluationType", typeof(EvaluationType));
    // Keys are case-sensitive and must match the XML name exactly as written. That is why
    // lowercase names such as eventList, evt, param, scale and waveForm map to PascalCase classes.
    _map.Add("eventList", typeof(EventList));
    _map.Add("EventType", typeof(EventType));
    _map.Add("evt", typeof(Evt));
    _map.Add("externalFile", typeof(ExternalFile));
    _map.Add("FastForwardStartType", typeof(FastForwardStartType));
    _map.Add("FastForwardStopType", typeof(FastForwardStopType));
    _map.Add("GradeableLogItemType", typeof(GradeableLogItemType));
    _map.Add("GuideLineSettings", typeof(GuideLineSettings));
    _map.Add("GuidelinesID", typeof(GuidelinesID));
    _map.Add("InstructorFeedbackType", typeof(InstructorFeedbackType));
    _map.Add("InstructorSystem", typeof(InstructorSystem));
    _map.Add("IsOfficial", typeof(IsOfficial));
    _map.Add("LifeTimeInfo", typeof(LifeTimeInfo));
    _map.Add("Log", typeof(Log));
    _map.Add("LogElementsType", typeof(LogElementsType));
    _map.Add("LogElementType", typeof(LogElementType));
    _map.Add("Manikin", typeof(Manikin));
    _map.Add("MinimumAcceptedFlowtimePercentageCompressionsOnly", typeof(MinimumAcceptedFlowtimePercentageCompressionsOnly));
    _map.Add("MinimumAcceptedFlowtimePercentageSingleRescuerCPR", typeof(MinimumAcceptedFlowtimePercentageSingleRescuerCPR));
    _map.Add("MinimumAcceptedFlowtimePercentageTwoRescuerCPR", typeof(MinimumAcceptedFlowtimePercentageTwoRescuerCPR));
    _map.Add("NameValuesType", typeof(NameValuesType));
    _map.Add("NameValueType", typeof(NameValueType));
    _map.Add("NumPreVentilations", typeof(NumPreVentilations));
    _map.Add("param", typeof(Param));
    _map.Add("ParameterValuesType", typeof(ParameterValuesType));
    _map.Add("ParameterValueType", typeof(ParameterValueType));
    _map.Add("ParticipantsType", typeof(ParticipantsType));
    _map.Add("ParticipantType", typeof(ParticipantType));
    _map.Add("PreVentilationsMax", typeof(PreVentilationsMax));
    _map.Add("PreVentilationsMin", typeof(PreVentilationsMin));
    _map.Add("PreVentilationsUsage", typeof(PreVentilationsUsage));
    _map.Add("scale", typeof(Scale));
    _map.Add("TranslatableStringType", typeof(TranslatableStringType));
    _map.Add("UseAbsoluteDepth", typeof(UseAbsoluteDepth));
    _map.Add("UserDefinedVariablesType", typeof(UserDefinedVariablesType));
    _map.Add("UserDefinedVariableType", typeof(UserDefinedVariableType));
    _map.Add("UsingDefaultValues", typeof(UsingDefaultValues));
    _map.Add("UsingHandPosForScore", typeof(UsingHandPosForScore));
    _map.Add("ValueTimeType", typeof(ValueTimeType));
    _map.Add("waveForm", typeof(WaveForm));
    _map.Add("waveFormList", typeof(WaveFormList));
    _map.Add("VentilationDetectVolume", typeof(VentilationDetectVolume));
    _map.Add("VentilationInactivityTimeout", typeof(VentilationInactivityTimeout));
    _map.Add("VentilationInflationTimeMax", typeof(VentilationInflationTimeMax));
    _map.Add("VentilationInflationTimeMin", typeof(VentilationInflationTimeMin));
    _map.Add("VentilationRateMaxDuringCPR", typeof(VentilationRateMaxDuringCPR));
    _map.Add("VentilationRateMaxDuringTwoRescuerCPR", typeof(VentilationRateMaxDuringTwoRescuerCPR));
    _map.Add("VentilationRateMaxForVentilationsOnly", typeof(VentilationRateMaxForVentilationsOnly));
    _map.Add("VentilationRateMinDuringCPR", typeof(VentilationRateMinDuringCPR));
    _map.Add("VentilationRateMinDuringTwoRescuerCPR", typeof(VentilationRateMinDuringTwoRescuerCPR));
    _map.Add("VentilationRateMinForVentilationsOnly", typeof(VentilationRateMinForVentilationsOnly));
    _map.Add("VentilationRateTargetDuringCPR", typeof(VentilationRateTargetDuringCPR));
    _map.Add("VentilationRateTargetDuringTwoRescuerCPR", typeof(VentilationRateTargetDuringTwoRescuerCPR));
    _map.Add("VentilationRateTargetForVentilationsOnly", typeof(VentilationRateTargetForVentilationsOnly));
    _map.Add("VentilationsBetweenCompressions", typeof(VentilationsBetweenCompressions));
    _map.Add("VentilationVolumeMax", typeof(VentilationVolumeMax));
    _map.Add("VentilationVolumeMin", typeof(VentilationVolumeMin));
    _map.Add("VitalSigns", typeof(VitalSigns));
    _map.Add("VitalSignType", typeof(VitalSignType));
    // The empty key pairs this table with elements or types whose namespace URI is empty.
    _nsMap.Add("", _map);
    _IGradeableLogItemTypeMap = new Dictionary<string, Dictionary<string, Type>>();
    // A fresh dictionary is assigned to the same variable, so the table already stored under
    // _nsMap is left unchanged.
    _map = new Dictionary<string, Type>();
    _map.Add("GradeableLogItemType", typeof(GradeableLogItemType));
    _map.Add("EventType", typeof(EventType));
    _map.Add("UserDefinedVariableType", typeof(UserDefinedVariableType));
    _map.Add("DrugEventType", typeof(DrugEventType));
    _map.Add("ParameterValueType", typeof(ParameterValueType));
    _map.Add("CommentType", typeof(CommentType));
    _IGradeableLogItemTypeMap.Add("", _map);
  }

  /// <summary>
  /// Each overload without a context forwards with XmlSerializationContext.Default, so both forms
  /// behave the same apart from that argument.
  /// </summary>
  static public XmlObjectBase FromXml(String xmlIn)
  {
    return FromXml(xmlIn, XmlSerializationContext.Default);
  }

  static public XmlObjectBase FromXml(String xmlIn, XmlSerializationContext context)
  {
    // Only the document's root element is turned into an object; the root's children are read by
    // that object's own FromXmlElement.
    XmlDocument xmlDoc = XmlObjectBase.LoadXmlDocument(xmlIn, context);
    return FromXmlElement(xmlDoc.DocumentElement, context);
  }

  static public XmlObjectBase FromXmlFile(String FileName)
  {
    return FromXmlFile(FileName, XmlSerializationContext.Default);
  }

  static public XmlObjectBase FromXmlFile(String FileName, XmlSerializationContext context)
  {
    // FileMode.Open throws if the file does not exist. FileShare.Read lets other readers keep the
    // file open. The using block closes the stream once FromXmlStream returns or throws.
    using (Stream instr = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
      return FromXmlStream(instr, context);
  }

  static public XmlObjectBase FromXmlStream(Stream stream)
  {
    return FromXmlStream(stream, XmlSerializationContext.Default);
  }

  static public XmlObjectBase FromXmlStream(Stream stream, XmlSerializationContext context)
  {
    // The stream is not closed here, so it stays owned by the caller.
    XmlDocument xmlDoc = XmlObjectBase.LoadXmlDocument(stream, context);
    return FromXmlElement(xmlDoc.DocumentElement, context);
  }

  static public XmlObjectBase FromXmlElement(XmlElement xmlParent)
  {
    return FromXmlElement(xmlParent, XmlSerializationContext.Default);
  }

  static public XmlObjectBase FromXmlElement(XmlElement xmlParent, XmlSerializationContext context)
  {
    XmlObjectBase obj = null;
    String type;
    String ns;
    // An empty reported type means the element's own local name and namespace choose the class.
    // For example, <evt> in no namespace looks up "evt" under "" and yields Evt. Otherwise the
    // reported type name and its namespace URI are used, so the element name itself is ignored.
    if (ClassFactoryHelper.GetElementType(xmlParent) == "")
    {
      type = xmlParent.LocalName;
      ns = xmlParent.NamespaceURI;
    }
    else
    {
      type = ClassFactoryHelper.GetElementType(xmlParent);
      ns = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
    }
    // Only _nsMap is searched here; the six-entry table is reserved for
    // IGradeableLogItemTypeCreateObject.
    obj = ClassFactoryHelper.CreateObject(_nsMap, type, ns, context);
    // A null result means no class matched the chosen name and namespace pair. The exception
    // reports both values so the mismatch can be traced.
    if (obj == null)
      throw new LtException(String.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", type, ns));
    // The object is created empty first and then fills its own fields from the element, using the
    // same context.
    obj.FromXmlElement(xmlParent, context);
    return obj;
  }

  /// <summary>
  /// Unlike FromXmlElement, this method only creates the object and does not read the element's
  /// content into it; the caller must do that.
  /// </summary>
  static public IGradeableLogItemType IGradeableLogItemTypeCreateObject(XmlElement xmlParent, XmlSerializationContext context)
  {
    IGradeableLogItemType handler = null;
    String type = ClassFactoryHelper.GetElementType(xmlParent);
    // With no reported type the default GradeableLogItemType is returned directly, without any
    // table lookup.
    if (type == "") 
      return new GradeableLogItemType();
    // Uses the same namespace rule as FromXmlElement, but only against the six-entry table. For
    // example, a reported type of "DrugEventType" yields a DrugEventType instance. The as cast
    // returns null when the created object is not an IGradeableLogItemType, so callers must be
    // ready for a null handler.
    if (handler == null) handler = ClassFactoryHelper.CreateObject(_IGradeableLogItemTypeMap, type, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IGradeableLogItemType;
    return handler;
  }

}

}
