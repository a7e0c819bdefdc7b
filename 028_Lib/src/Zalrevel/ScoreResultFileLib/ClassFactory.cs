using System;
using System.Collections.Generic;
using System.IO;

using System.Xml.Linq;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.ScoreResultFileLib {
   

	public static class ClassFactory {
		private static Dictionary<string, Dictionary<string, Type>> _nsMap;

		static ClassFactory() {
			_nsMap = new Dictionary<string, Dictionary<string, Type>>();
			Dictionary<string, Type> nsClassMap = null;

			nsClassMap = new Dictionary<string, Type>();
			nsClassMap.Add("CommentCategoryType", typeof(CommentCategoryType));
			nsClassMap.Add("CommentGroupType", typeof(CommentGroupType));
			nsClassMap.Add("CommentItemType", typeof(CommentItemType));
			nsClassMap.Add("InstructorOverrideType", typeof(InstructorOverrideType));
			nsClassMap.Add("MetricPerformanceType", typeof(MetricPerformanceType));
			nsClassMap.Add("ScoreCategoryResultType", typeof(ScoreCategoryResultType));
			nsClassMap.Add("ScoreCommentType", typeof(ScoreCommentType));
			nsClassMap.Add("ScoreInfoType", typeof(ScoreInfoType));
			nsClassMap.Add("ScoreResultFile", typeof(ScoreResultFile));
			nsClassMap.Add("ScoreResultType", typeof(ScoreResultType));
			_nsMap.Add("", nsClassMap);
		}

		/// <summary>
		/// Converts an XML string to an object tree.
		/// </summary>
		/// <param name="xmlIn">The XML one wishes to convert</param>
		/// <returns>The object tree model of the specified document</returns>
		public static XmlObjectBase FromXml(string xmlIn) {
			return FromXml(xmlIn, XmlSerializationContext.Default);
		}

		/// <summary>
		/// Converts an XML string to an object tree.
		/// </summary>
		/// <param name="xmlIn">The XML one wishes to convert</param>
		/// <param name="context">Context data for loading the XML document</param>
		/// <returns>The object tree model of the specified document</returns>
		public static XmlObjectBase FromXml(string xmlIn, XmlSerializationContext context) {
			return FromXmlElement(XmlObjectBase.LoadXmlDocument(xmlIn, context).Root, context);
		}

		/// <summary>
		/// Creates an object tree from an XML document
		/// </summary>
		/// <param name="stream">A stream containing the XML 'ScoreResultFile' document</param>
		/// <returns>The object tree model of the ScoreResultFile XML document</returns>
		public static XmlObjectBase FromXmlStream(Stream stream) {
			return FromXmlStream(stream, XmlSerializationContext.Default);
		}

		/// <summary>
		/// Creates an object tree from an XML document
		/// </summary>
		/// <param name="stream">A stream containing the XML 'ScoreResultFile' document</param>
		/// <param name="context">Context data for loading the XML document</param>
		/// <returns>The object tree model of the ScoreResultFile XML document</returns>
		public static XmlObjectBase FromXmlStream(Stream stream, XmlSerializationContext context) {
			return FromXmlElement(XmlObjectBase.LoadXmlDocument(stream, context).Root, context);
		}

		/// <summary>
		/// Creates an object tree from an XML document
		/// </summary>
		/// <param name="xmlParent">The XML element containing the 'ScoreResultFile' element</param>
		/// <returns>The object tree model of the ScoreResultFile XML document</returns>
		public static XmlObjectBase FromXmlElement(XElement xmlParent) {
			return FromXmlElement(xmlParent, XmlSerializationContext.Default);
		}

		/// <summary>
		/// Creates an object tree from an XML document
		/// </summary>
		/// <param name="xmlParent">The XML element containing the 'ScoreResultFile' element</param>
		/// <param name="context">Context data for loading the XML document</param>
		/// <returns>The object tree model of the ScoreResultFile XML document</returns>
		public static XmlObjectBase FromXmlElement(XElement xmlParent, XmlSerializationContext context) {
			// get the type and namespace of the root element and load based on these values

			string rootElemName;
			string rootElemNamespace;

			if (ClassFactoryHelper.GetElementType(xmlParent) == System.String.Empty) {
				rootElemName = xmlParent.Name.LocalName;
				rootElemNamespace = xmlParent.Name.NamespaceName;
			}
			else {
				rootElemName = ClassFactoryHelper.GetElementType(xmlParent);
				rootElemNamespace = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
			}

			XmlObjectBase res = ClassFactoryHelper.CreateObject(_nsMap, rootElemName, rootElemNamespace, context);
			if (res == null) {
				throw new LtException(string.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", rootElemName, rootElemNamespace));
			}
			res.FromXmlElement(xmlParent, context);

			return res;
		}
	}
}
