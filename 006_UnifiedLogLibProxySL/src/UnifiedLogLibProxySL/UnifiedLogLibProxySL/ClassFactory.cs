/*
 * Turns XML text, streams or elements into typed objects by choosing a concrete class from the
 * element's name or declared type. Two static tables built once in the static constructor map XML
 * names to classes. Every string and stream entry point loads a document and passes its root to
 * FromXmlElement. That method resolves a name and namespace, gets an instance from
 * ClassFactoryHelper.CreateObject using the table, and has the instance read its own content.
 * IGradeableLogItemTypeCreateObject resolves against the smaller table but leaves filling the
 * object to the caller.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Xml.Linq;
using LiquidTechnologies.Runtime.Silverlight50;

namespace Zalrevel.UnifiedLogLib
{
	public static class ClassFactory
	{
		/// <summary>
		/// Outer key is a namespace URI, inner key an XML type name; holds only the six types
		/// accepted where an IGradeableLogItemType is expected.
		/// </summary>
		private static Dictionary<string, Dictionary<string, Type>> _IGradeableLogItemTypeMap;
		/// <summary>
		/// Same shape as the table above but covers every loadable class; FromXmlElement consults
		/// it. Neither table is changed after the static constructor in this code.
		/// </summary>
		private static Dictionary<string, Dictionary<string, Type>> _nsMap;
		
		/// <summary>
		/// Runs once before the first use of the class. Dictionary.Add throws on a repeated key, so
		/// a name added twice would fail type initialisation and make every later call throw.
		/// </summary>
		static ClassFactory()
		{
			_nsMap = new Dictionary<string, Dictionary<string, Type>>();
			Dictionary<string, Type> map = null;
			
			// Keys are XML names and are compared case-sensitively by the default comparer, so the
			// element name "evt" produces Evt while "Evt" would match nothing here.
			map = new Dictionary<string, Type>();
			map.Add("AedEvaluationType", typeof(AedEvaluationType));
			map.Add("AedTimeFirstCompression", typeof(AedTimeFirstCompression));
			map.Add("AedTimePads", typeof(AedTimePads));
			map.Add("AedTimeShock", typeof(AedTimeShock));
			map.Add("AnyLogItemType", typeof(AnyLogItemType));
			map.Add("CommentType", typeof(CommentType));
			map.Add("CompositeEventStartType", typeof(CompositeEventStartType));
			map.Add("CompressionAcceptableReleaseDepth", typeof(CompressionAcceptableReleaseDepth));
			map.Add("CompressionAcceptableReleaseForce", typeof(CompressionAcceptableReleaseForce));
			map.Add("CompressionDepthMax", typeof(CompressionDepthMax));
			map.Add("CompressionDepthMin", typeof(CompressionDepthMin));
			map.Add("CompressionDetectDepth", typeof(CompressionDetectDepth));
			map.Add("CompressionDetectForce", typeof(CompressionDetectForce));
			map.Add("CompressionInactivityLevel0TimeoutCPR", typeof(CompressionInactivityLevel0TimeoutCPR));
			map.Add("CompressionInactivityLevel0TimeoutVentilationsOnly", typeof(CompressionInactivityLevel0TimeoutVentilationsOnly));
			map.Add("CompressionInactivityLevel1Timeout", typeof(CompressionInactivityLevel1Timeout));
			map.Add("CompressionInactivityLevel2Timeout", typeof(CompressionInactivityLevel2Timeout));
			map.Add("CompressionInactivityLevel3Timeout", typeof(CompressionInactivityLevel3Timeout));
			map.Add("CompressionRateMax", typeof(CompressionRateMax));
			map.Add("CompressionRateMin", typeof(CompressionRateMin));
			map.Add("CompressionRateTarget", typeof(CompressionRateTarget));
			map.Add("CompressionsBetweenVentilations", typeof(CompressionsBetweenVentilations));
			map.Add("CompressionsBetweenVentilationsTwoRescuer", typeof(CompressionsBetweenVentilationsTwoRescuer));
			map.Add("CompressionTooDeepIsValid", typeof(CompressionTooDeepIsValid));
			map.Add("CompressionTooDeepSetting", typeof(CompressionTooDeepSetting));
			map.Add("DeviceInfo", typeof(DeviceInfo));
			map.Add("DrugEventType", typeof(DrugEventType));
			map.Add("EvaluationType", typeof(EvaluationType));
			map.Add("eventList", typeof(EventList));
			map.Add("EventType", typeof(EventType));
			map.Add("evt", typeof(Evt));
			map.Add("externalFile", typeof(ExternalFile));
			map.Add("FastForwardStartType", typeof(FastForwardStartType));
			map.Add("FastForwardStopType", typeof(FastForwardStopType));
			map.Add("GradeableLogItemType", typeof(GradeableLogItemType));
			map.Add("GuideLineSettings", typeof(GuideLineSettings));
			map.Add("GuidelinesID", typeof(GuidelinesID));
			map.Add("InstructorFeedbackType", typeof(InstructorFeedbackType));
			map.Add("InstructorSystem", typeof(InstructorSystem));
			map.Add("IsOfficial", typeof(IsOfficial));
			map.Add("LifeTimeInfo", typeof(LifeTimeInfo));
			map.Add("Log", typeof(Log));
			map.Add("LogElementsType", typeof(LogElementsType));
			map.Add("LogElementType", typeof(LogElementType));
			map.Add("Manikin", typeof(Manikin));
			map.Add("MinimumAcceptedFlowtimePercentageCompressionsOnly", typeof(MinimumAcceptedFlowtimePercentageCompressionsOnly));
			map.Add("MinimumAcceptedFlowtimePercentageSingleRescuerCPR", typeof(MinimumAcceptedFlowtimePercentageSingleRescuerCPR));
			map.Add("MinimumAcceptedFlowtimePercentageTwoRescuerCPR", typeof(MinimumAcceptedFlowtimePercentageTwoRescuerCPR));
			map.Add("NameValuesType", typeof(NameValuesType));
			map.Add("NameValueType", typeof(NameValueType));
			map.Add("NumPreVentilations", typeof(NumPreVentilations));
			map.Add("param", typeof(Param));
			map.Add("ParameterValuesType", typeof(ParameterValuesType));
			map.Add("ParameterValueType", typeof(ParameterValueType));
			map.Add("ParticipantsType", typeof(ParticipantsType));
			map.Add("ParticipantType", typeof(ParticipantType));
			map.Add("PreVentilationsMax", typeof(PreVentilationsMax));
			map.Add("PreVentilationsMin", typeof(PreVentilationsMin));
			map.Add("PreVentilationsUsage", typeof(PreVentilationsUsage));
			map.Add("scale", typeof(Scale));
			map.Add("TranslatableStringType", typeof(TranslatableStringType));
			map.Add("UseAbsoluteDepth", typeof(UseAbsoluteDepth));
			map.Add("UserDefinedVariablesType", typeof(UserDefinedVariablesType));
			map.Add("UserDefinedVariableType", typeof(UserDefinedVariableType));
			map.Add("UsingDefaultValues", typeof(UsingDefaultValues));
			map.Add("UsingHandPosForScore", typeof(UsingHandPosForScore));
			map.Add("ValueTimeType", typeof(ValueTimeType));
			map.Add("waveForm", typeof(WaveForm));
			map.Add("waveFormList", typeof(WaveFormList));
			map.Add("VentilationDetectVolume", typeof(VentilationDetectVolume));
			map.Add("VentilationInactivityTimeout", typeof(VentilationInactivityTimeout));
			map.Add("VentilationInflationTimeMax", typeof(VentilationInflationTimeMax));
			map.Add("VentilationInflationTimeMin", typeof(VentilationInflationTimeMin));
			map.Add("VentilationRateMaxDuringCPR", typeof(VentilationRateMaxDuringCPR));
			map.Add("VentilationRateMaxDuringTwoRescuerCPR", typeof(VentilationRateMaxDuringTwoRescuerCPR));
			map.Add("VentilationRateMaxForVentilationsOnly", typeof(VentilationRateMaxForVentilationsOnly));
			map.Add("VentilationRateMinDuringCPR", typeof(VentilationRateMinDuringCPR));
			map.Add("VentilationRateMinDuringTwoRescuerCPR", typeof(VentilationRateMinDuringTwoRescuerCPR));
			map.Add("VentilationRateMinForVentilationsOnly", typeof(VentilationRateMinForVentilationsOnly));
			map.Add("VentilationRateTargetDuringCPR", typeof(VentilationRateTargetDuringCPR));
			map.Add("VentilationRateTargetDuringTwoRescuerCPR", typeof(VentilationRateTargetDuringTwoRescuerCPR));
			map.Add("VentilationRateTargetForVentilationsOnly", typeof(VentilationRateTargetForVentilationsOnly));
			map.Add("VentilationsBetweenCompressions", typeof(VentilationsBetweenCompressions));
			map.Add("VentilationVolumeMax", typeof(VentilationVolumeMax));
			map.Add("VentilationVolumeMin", typeof(VentilationVolumeMin));
			map.Add("VitalSigns", typeof(VitalSigns));
			map.Add("VitalSignType", typeof(VitalSignType));
			// The whole table sits under the empty key, so the outer dictionary holds exactly one
			// namespace entry.
			_nsMap.Add("", map);

			_IGradeableLogItemTypeMap = new Dictionary<string, Dictionary<string, Type>>();

			// A fresh dictionary is created rather than reusing the one above, because that
			// instance is now owned by _nsMap and adding to it would change both tables.
			map = new Dictionary<string, Type>();
			map.Add("GradeableLogItemType", typeof(GradeableLogItemType));
			map.Add("EventType", typeof(EventType));
			map.Add("UserDefinedVariableType", typeof(UserDefinedVariableType));
			map.Add("DrugEventType", typeof(DrugEventType));
			map.Add("ParameterValueType", typeof(ParameterValueType));
			map.Add("CommentType", typeof(CommentType));
			_IGradeableLogItemTypeMap.Add("", map);
		}

		/// <summary>
		/// Convenience overloads below pass XmlSerializationContext.Default and otherwise behave
		/// like their two-argument forms.
		/// </summary>
		public static XmlObjectBase FromXml(string xmlIn)
		{
			return FromXml(xmlIn, XmlSerializationContext.Default);
		}

		public static XmlObjectBase FromXml(string xmlIn, XmlSerializationContext context)
		{
			// Only the document's root element is handed on; loading and the choice of class both
			// use the same context.
			return FromXmlElement(XmlObjectBase.LoadXmlDocument(xmlIn, context).Root, context);
		}

		public static XmlObjectBase FromXmlStream(System.IO.Stream stream)
		{
			return FromXmlStream(stream, XmlSerializationContext.Default);
		}

		public static XmlObjectBase FromXmlStream(System.IO.Stream stream, XmlSerializationContext context)
		{
			return FromXmlElement(XmlObjectBase.LoadXmlDocument(stream, context).Root, context);
		}
		
		public static XmlObjectBase FromXmlElement(XElement xmlParent)
		{
			return FromXmlElement(xmlParent, XmlSerializationContext.Default);
		}
		
		public static XmlObjectBase FromXmlElement(XElement xmlParent, XmlSerializationContext context)
		{
			string localName, nsName;
			// An empty declared type means the element is identified by its own tag name and
			// namespace; otherwise the declared type name and that type's namespace URI take over.
			if (ClassFactoryHelper.GetElementType(xmlParent) == "")
			{
				// For an element <evt> with no declared type, localName becomes "evt" and nsName
				// "", and that pair is passed with _nsMap to CreateObject below.
				localName = xmlParent.Name.LocalName;
				nsName = xmlParent.Name.NamespaceName;
			}
			else
			{
				localName = ClassFactoryHelper.GetElementType(xmlParent);
				nsName = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
			}

			// The choice of class depends on the table passed in; for this method it is always the
			// full _nsMap.
			XmlObjectBase obj = ClassFactoryHelper.CreateObject(_nsMap, localName, nsName, context);
			
			// A null result means no class could be produced for the name pair, so the load stops
			// with an LtException instead of returning null.
			if (obj == null)
			{
				throw new LtException(string.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", localName, nsName));
			}
			// The new object reads its own content from the same element, so the returned object
			// is filled, not just constructed.
			obj.FromXmlElement(xmlParent, context);
			
			return obj;
		}
		
		/// <summary>
		/// Unlike FromXmlElement, the object returned here is not filled from xmlParent, so the
		/// caller must load its content. The result can be null, and no exception is thrown for an
		/// unknown type.
		/// </summary>
		public static IGradeableLogItemType IGradeableLogItemTypeCreateObject(XElement xmlParent, XmlSerializationContext context)
		{
			IGradeableLogItemType objRet = null;
			string elementType = ClassFactoryHelper.GetElementType(xmlParent);
			// With no declared type the element is treated as the base GradeableLogItemType, and
			// the table is not consulted.
			if (elementType == "")
			{
				// Return the base class
				return new GradeableLogItemType();
			}
			
			// Only the six names in _IGradeableLogItemTypeMap are candidates. The 'as' cast gives
			// null when CreateObject returns null or returns an object that does not implement
			// IGradeableLogItemType.
			if (objRet == null)
     			objRet = ClassFactoryHelper.CreateObject(_IGradeableLogItemTypeMap, elementType, ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent), context) as IGradeableLogItemType;

			return objRet;
		}
		
	}
}
