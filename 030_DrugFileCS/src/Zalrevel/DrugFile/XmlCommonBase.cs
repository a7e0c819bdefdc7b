using System;
using LiquidTechnologies.Runtime.Net40;

namespace Zalrevel.DrugFile
{
	public abstract class XmlCommonBase : XmlGeneratedClass
	{
		/// <summary>
		/// Initializes a new instance of the XmlCommonBase class.
		/// </summary>
		protected XmlCommonBase()
		{
		}
	} // public abstract class XmlCommonBase:

#region Ancestors

	/// <summary>This class is a specific implmentation of an XmlCollection.
	/// </summary>
	///
	public class XmlObjectCollection<T> : XmlCollection<T> where T : XmlObjectBase, new()
	{
		/// <summary>
		/// Initializes a new instance of the XmlObjectCollection class.
		/// </summary>
		/// <param name="elementName">The name of the XML element that will be serialized.</param>
		/// <param name="targetNamespace">The namespace of the element being serialized.</param>
		/// <param name="minOccurs">The minimum number of occurrences.</param>
		/// <param name="maxOccurs">The maximum number of occurrences.</param>
		/// <param name="isPseudoElement">Whether the element is a pseudo element.</param>
		public XmlObjectCollection(string elementName, string targetNamespace,
			int minOccurs, int maxOccurs, bool isPseudoElement)
			: base(elementName, targetNamespace, minOccurs, maxOccurs, isPseudoElement)
		{
		}
	}


	/// <summary>This class is a specific implmentation of an XmlAbstractCollection. The items stored in the list must implement XmlObjectInterface.
	/// </summary>
	///
	public class XmlAbstractObjectCollection<T> : XmlAbstractCollection<T> where T : XmlObjectInterface
	{
		/// <summary>
		/// Initializes a new instance of the XmlAbstractObjectCollection class.
		/// </summary>
		/// <param name="maxOccurs">The maximum number of occurrences.</param>
		/// <param name="minOccurs">The minimum number of occurrences.</param>
		/// <param name="classFactoryType">The class that will act as the ClassFactory for creating objects </param>
		/// <param name="createObjectMethod">The method that will be called on the ClassFactory to create the objects</param>
		/// <param name="elementName">The name of the XML element that will be serialized.</param>
		/// <param name="targetNamespace">The namespace of the element being serialized.</param>
		public XmlAbstractObjectCollection(
			string elementName,
			string targetNamespace,
			int minOccurs,
			int maxOccurs,
			Type classFactoryType,
			string createObjectMethod)
			: base(elementName, targetNamespace, minOccurs, maxOccurs, classFactoryType, createObjectMethod)
		{
		}
	}

	/// <summary>This class is a specific implmentation of an XmlEnumCollection. The collection is of the specified enum type.
	/// </summary>
	public class XmlEnumTypeCollection<T> : XmlEnumCollection<T>
	{
		/// <summary>
		/// Initializes a new instance of the XmlEnumTypeCollection class.
		/// </summary>
		/// <param name="elementName">The name of the XML element that will be serialized.</param>
		/// <param name="targetNamespace">The namespace of the element being serialized.</param>
		/// <param name="minOccurs">The minimum number of occurrences.</param>
		/// <param name="maxOccurs">The maximum number of occurrences.</param>
		/// <param name="enumClass">The enumeration class that this collection represents</param>
		/// <param name="fromStringMethod">The static method on enumClass that corresponds to a string to enum conversion. May be null </param>
		/// <param name="toStringMethod">The extension method that corresponds to an enum to string conversion</param>
		public XmlEnumTypeCollection(
			string elementName,
			string targetNamespace,
			int minOccurs,
			int maxOccurs,
			Type enumClass,
			string fromStringMethod,
			string toStringMethod)
			: base(elementName, targetNamespace, minOccurs, maxOccurs, enumClass, fromStringMethod, toStringMethod)
		{
		}
	}
	
	/// <summary>This class is a specific implmentation of an XmlTypeCollection.
	/// </summary>
	public class XmlSimpleTypeCollection<T> : XmlTypeCollection<T>
	{
		/// <summary>
		/// Initializes a new instance of the XmlSimpleTypeCollection class.
		/// </summary>
		/// <param name="primValues">The restriction information</param>
		/// <param name="wsRule">The pre-parse whitespace manipulation rule to apply</param>
		/// <param name="formatOverride">This overrides any format information that is contained in the schema</param>
		/// <param name="elementName">The name of the XML element that will be serialized.</param>
		/// <param name="targetNamespace">The namespace of the element being serialized.</param>
		/// <param name="dataType">The data type, as specified by Conversions.ConversionType</param>
		/// <param name="minOccurs">The minimum number of occurrences.</param>
		/// <param name="maxOccurs">The maximum number of occurrences.</param>
		public XmlSimpleTypeCollection(
			string elementName,
			string targetNamespace,
			Conversions.ConversionType dataType,
			int minOccurs,
			int maxOccurs,
			string formatOverride,
			WhitespaceUtils.WhitespaceRule wsRule,
			PrimitiveRestrictions primValues)
			: base(elementName, targetNamespace, dataType, minOccurs, maxOccurs, formatOverride, wsRule, primValues)
		{
		}
	}
#endregion
} // namespace Zalrevel.DrugFile
