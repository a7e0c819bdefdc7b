namespace Zalrevel.DrugFile
{
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using LiquidTechnologies.Runtime.Net40;
using Zalrevel.DrugFile;
using Zalrevel.DrugFileLib;

	/// <summary>
	/// ClassFactory is a static class which contains methods for creating .Net classes from XML.
	/// </summary>
	public static class ClassFactory
	{
		#region Private Members
		// Create a map of namespaces to an inner map keyed by element type
		private static Dictionary<string, Dictionary<string, Type>> _nsMap;

		#endregion // Private Members

		#region Constuctor
		/// <summary>
		/// Static constructor that is called before ClassFactory is used.
		/// Used to build the map used to create types.
		/// </summary>
		static ClassFactory()
		{
			_nsMap = new Dictionary<String, Dictionary<String, Type>>();

			Dictionary<String, Type> aMap = null;

			aMap = new Dictionary<String, Type>();
			aMap.Add("ColorType", typeof(Zalrevel.DrugFileLib.ColorType));
			aMap.Add("DrugAdminInfosType", typeof(Zalrevel.DrugFileLib.DrugAdminInfosType));
			aMap.Add("DrugAdminInfoType", typeof(Zalrevel.DrugFileLib.DrugAdminInfoType));
			aMap.Add("DrugInfosType", typeof(Zalrevel.DrugFileLib.DrugInfosType));
			aMap.Add("DrugInfoType", typeof(Zalrevel.DrugFileLib.DrugInfoType));
			aMap.Add("DrugLib", typeof(Zalrevel.DrugFileLib.DrugLib));
			aMap.Add("TemperatureUnitType", typeof(Zalrevel.DrugFileLib.TemperatureUnitType));
			aMap.Add("Unit", typeof(Zalrevel.DrugFileLib.Unit));
			aMap.Add("UnitElementType", typeof(Zalrevel.DrugFileLib.UnitElementType));
			aMap.Add("UnitValueType", typeof(Zalrevel.DrugFileLib.UnitValueType));
			_nsMap.Add("http://www.zalrevel.com/DrugFile", aMap);
		}
		#endregion //Constructor
		
		/// <summary>
		/// Create a Silverlight 5.0 class from an XML string
		/// </summary>
		/// <param name="xmlIn">The input XML</param>
		/// <returns>An instance of a Silverlight 5.0 class generated using ClassFactory</returns>
		public static XmlObjectBase FromXml(string xmlIn)
		{
			return FromXml(xmlIn, XmlSerializationContext.Default);
		}

		/// <summary>
		/// Create a Silverlight 5.0 class from an XML string, with serialization context supplied.
		/// </summary>
		/// <param name="xmlIn">The input Xml</param>
		/// <param name="context">The serialization context to use when deserializing. (e.g. SchemaType, encoding)</param>
		/// <returns>An instance of a Silverlight 5.0 class generated using ClassFactory</returns>
		public static XmlObjectBase FromXml(string xmlIn, XmlSerializationContext context)
		{
			return FromXmlElement(XmlObjectBase.LoadXmlDocument(xmlIn, context).Root, context);
		}

		/// <summary>
		/// Create a Silverlight 5.0 class from an XML stream.
		/// </summary>
		/// <param name="stream">The input data stream.</param>
		/// <returns>An instance of a Silverlight 5.0 class generated using ClassFactory</returns>
		public static XmlObjectBase FromXmlStream(Stream stream)
		{
			return FromXmlStream(stream, XmlSerializationContext.Default);
		}

		/// <summary>
		/// Create a Silverlight 5.0 class from an XML stream, with serialization context supplied.
		/// </summary>
		/// <param name="stream">The input data stream.</param>
		/// <param name="context">The serialization context to use when deserializing. (e.g. SchemaType, encoding)</param>
		/// <returns>An instance of a Silverlight 5.0 class generated using ClassFactory</returns>
		public static XmlObjectBase FromXmlStream(Stream stream, XmlSerializationContext context)
		{
			return FromXmlElement(XmlObjectBase.LoadXmlDocument(stream, context).Root, context);
		}

		/// <summary>
		/// Create a Silverlight 5.0 class from an XML Element
		/// </summary>
		/// <param name="xmlParent">The parent element of the N3 to create.</param>
		/// <returns>An instance of a Silverlight 5.0 class generated using ClassFactory</returns>
		public static XmlObjectBase FromXmlElement(System.Xml.Linq.XElement xmlParent)
		{
			return FromXmlElement(xmlParent, XmlSerializationContext.Default);
		}

		/// <summary>
		/// Create a Silverlight 5.0 class from an XML Element, with serialization context supplied.
		/// </summary>
		/// <param name="xmlParent">The parent element of the N3 to create.</param>
		/// <param name="context">The serialization context to use when deserializing. (e.g. SchemaType, encoding)</param>
		/// <returns>An instance of a Silverlight 5.0 class generated using ClassFactory</returns>
		public static XmlObjectBase FromXmlElement(XElement xmlParent, XmlSerializationContext context)
		{
			String strName, strNamespace;

			if (ClassFactoryHelper.GetElementType(xmlParent) == "")
			{
				strName = xmlParent.Name.LocalName;
				strNamespace = xmlParent.Name.NamespaceName;
			}
			else
			{
				strName = ClassFactoryHelper.GetElementType(xmlParent);
				strNamespace = ClassFactoryHelper.GetElementTypeNamespaceUri(xmlParent);
			}

			XmlObjectBase obj = ClassFactoryHelper.CreateObject(_nsMap, strName, strNamespace, context);

			if (obj == null)
			{
				throw new LtException(String.Format("Failed load the element {0}:{1}. No appropriate class exists to load the data into. Ensure that the XML document complies with the schema.", strName, strNamespace));
			}

			obj.FromXmlElement(xmlParent, context);
			return obj;
		}
	}
}
