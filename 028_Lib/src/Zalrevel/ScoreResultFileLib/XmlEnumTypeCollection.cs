using System;


namespace Zalrevel.ScoreResultFileLib {
	/// <summary>
	/// A collection of T elements (that implement the XmlObjectInterface)
	/// </summary>
	/// <typeparam name="T">The type of element that must comply with 
	/// the XmlObjectInterface</typeparam>
	public class XmlEnumTypeCollection<T> : LiquidTechnologies.Runtime.Net40.XmlEnumCollection<T> {
		/// <summary>
		/// Create an XML collection of 'enum' types
		/// </summary>
		/// <param name="elementName">The name to use for the elements held in the collection</param>
		/// <param name="targetNamespace">The namespace to use for the elements held in this collection</param>
		/// <param name="minOccurs">The minimum number of elements</param>
		/// <param name="maxOccurs">The maximum number of elements (-1 implies no maximum number of elements)</param>
		/// <param name="enumClass">The type of the enum serialisation class to pass to the create method. Must be either an 'Enumerations' class</param>
		/// <param name="fromStringMethod">The name of the static method in the serialisation class to convert from a string. 
		/// Must have the signature <c>T Convert(string)</c></param>
		/// <param name="toStringMethod">The name of the static method in the serialisation class to convert to a string. 
		/// Must have the signature <c>string Convert(T)</c></param>
		public XmlEnumTypeCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type enumClass, string fromStringMethod, string toStringMethod) : 
			base(elementName, targetNamespace, minOccurs, maxOccurs, enumClass, fromStringMethod, toStringMethod) {
		}
	
	}
}
