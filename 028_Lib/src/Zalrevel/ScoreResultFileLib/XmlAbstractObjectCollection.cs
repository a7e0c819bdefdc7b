using System;
using LiquidTechnologies.Runtime.Net40;


namespace Zalrevel.ScoreResultFileLib {
	/// <summary>
	/// A collection of T elements (that implement the XmlObjectInterface)
	/// </summary>
	/// <typeparam name="T">The type of element that must comply with 
	/// the XmlObjectInterface</typeparam>
	public class XmlAbstractObjectCollection<T> : XmlAbstractCollection<T>
		where T : XmlObjectInterface {
		/// <summary>
		/// Create an XML collection
		/// </summary>
		/// <param name="elementName">The name to use for the elements held in the collection</param>
		/// <param name="targetNamespace">The namespace to use for the elements held in this collection</param>
		/// <param name="minOccurs">The minimum number of elements</param>
		/// <param name="maxOccurs">The maximum number of elements (-1 implies no maximum number of elements)</param>
		/// <param name="classFactoryType">The type of the class responsible for creating derived types using a static method</param>
		/// <param name="createObjectMethod">The static method name of the method to call to create the object from XML.
		/// The method passed must have the signature <c>T CreateObject(string rootElemName, string rootElemNamespace, BaseClassInterface baseClassObj)</c>.</param>
		public XmlAbstractObjectCollection(string elementName, string targetNamespace, int minOccurs, int maxOccurs, Type classFactoryType, string createObjectMethod) :
			base(elementName, targetNamespace, minOccurs, maxOccurs, classFactoryType, createObjectMethod) {
		}
	}

}
